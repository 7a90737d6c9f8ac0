/*
 * Installs a procedure that rebuilds promotion state for the whole catalogue. It empties
 * ProductCustomerPromotion and sets every Product_Detail.IsOnPromotion to null. It then walks
 * Product_BackOffice_Links and calls Sp_NORDEMEX_eCommerce_SetOnPromotionFlag for each back-office
 * code, which refills ProductCustomerPromotion and reports through its output flag whether that
 * product is on promotion.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Exec_SetOnPromotionFlagv01 : DbMigration
    {
        public override void Up()
        {
            // CREATE PROCEDURE cannot replace an existing procedure and must start its own batch,
            // so any earlier copy is dropped in a separate Sql call; the existence check lets a
            // first run succeed.
            Sql("IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[Sp_NORDEMEX_eCommerce_Exec_SetOnPromotionFlag]') AND type in (N'P', N'PC'))\r\n\t                DROP PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_Exec_SetOnPromotionFlag]");

            // @PromotionPriceFound is declared once but needs no reset per row, because the called
            // procedure sets it to 'N' before searching. Only details flagged active and available
            // for sale get IsOnPromotion = 1; the others stay null.
            Sql(@"
CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_Exec_SetOnPromotionFlag] 	
                    AS
                    BEGIN

					delete ProductCustomerPromotion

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
        
        /// <summary>
        /// Down makes no changes, so rolling back leaves the procedure installed.
        /// </summary>
        public override void Down()
        {
        }
    }
}
