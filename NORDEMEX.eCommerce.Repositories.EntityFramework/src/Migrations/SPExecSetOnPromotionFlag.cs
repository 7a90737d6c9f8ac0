/*
 * Installs a stored procedure that recomputes Product_Detail.IsOnPromotion across all back-office
 * links, and removes it on rollback.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class SPExecSetOnPromotionFlag : DbMigration
    {
        public override void Up()
        {
            // The procedure first sets IsOnPromotion to null on every product detail, then walks
            // Product_BackOffice_Links with a cursor and calls
            // Sp_NORDEMEX_eCommerce_SetOnPromotionFlag for each ProductBOCode. When that call
            // returns 'Y', active, for-sale details with that ProductBOId get 1, and all others
            // stay null rather than 0. SQL Server resolves the inner procedure name at run time,
            // so it need not exist when this one is created.
            Sql(@"Create PROCEDURE Sp_NORDEMEX_eCommerce_Exec_SetOnPromotionFlag 	
                    AS
                    BEGIN
                    update Product_Detail set IsOnPromotion = null

                    declare	@PromotionPriceFound char(1), @ProductBOCode char(50), @ProductBOId int	

                    declare back_office CURSOR FOR SELECT ProductBOCode, ProductBOId
                    from Product_BackOffice_Links	

                    open back_office
                    fetch next from back_office into @ProductBOCode, @ProductBOId
                    while @@FETCH_STATUS <> -1
                    begin

	                    execute [dbo].[Sp_NORDEMEX_eCommerce_SetOnPromotionFlag]  
	                    @ProductBOCode,	@PromotionPriceFound Output
	                    if @PromotionPriceFound = 'Y'
	                    begin
		                    update Product_Detail
		                    set IsOnPromotion = 1
		                    where ProductBOId = @ProductBOId
		                    and ProductDetailActiveFlag = 'Y'
		                    and ProductDetailAvailableForSaleFlag = 'Y'
	                    end
	
	                    fetch next from back_office into @ProductBOCode, @ProductBOId
                    end
                    deallocate back_office
                    END                   
                    ");
        }
        
        public override void Down()
        {
            Sql(@"Drop PROCEDURE Sp_NORDEMEX_eCommerce_Exec_SetOnPromotionFlag");
        }
    }
}
