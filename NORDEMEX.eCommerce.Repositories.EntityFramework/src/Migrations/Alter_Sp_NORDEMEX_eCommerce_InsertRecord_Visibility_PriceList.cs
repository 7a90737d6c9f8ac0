/*
 * Redefines the procedure that rebuilds Visibility_PriceList: it empties the table, resets its
 * identity, then refills it with each distinct product and customer pair from a currently valid
 * price list.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    /// <summary>
    /// Alter the Stored Procedure to insert Record Visibility_PriceList
    /// </summary>
    public partial class Alter_Sp_NORDEMEX_eCommerce_InsertRecord_Visibility_PriceList : DbMigration
    {
        public override void Up()
        {
            // ALTER needs the procedure to exist already. Rows are kept only when today lies
            // between FromDate and ToDate, PriceType is 'M' and Indicator is 'P'; product codes
            // map to ProductBOId via Product_BackOffice_Links. The insert has no column list, so
            // the table's non-identity columns must be ProductBOId then CustomerId, in that order.
            Sql(@"ALTER PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_InsertRecord_Visibility_PriceList]	
	                AS
	                BEGIN		
		                --Delete All Recored	
		                Delete from Visibility_PriceList

		                --Set Indentity again at 1
		                DBCC CHECKIDENT('Visibility_PriceList', RESEED, 0)

		                -- Insert Record
		                Insert into Visibility_PriceList SELECT DISTINCT d.ProductBOId,a.CustomerId
								FROM Price_Pointer a (NOLOCK)
								JOIN Price_List b (NOLOCK) ON b.PriceListId = a.PriceListId 
								JOIN Price_Detail c (NOLOCK) ON c.PriceListId = b.PriceListId 
								JOIN Product_BackOffice_Links d (NOLOCK) on d.ProductBOCode = c.ProductCode
			                    WHERE getdate() between b.FromDate and b.ToDate
							    AND (b.PriceType = 'M')
							    AND (c.Indicator = 'P')
							    ORDER BY a.CustomerId DESC,  d.ProductBOId DESC
                END");
        }
        
        public override void Down()
        {
        }
    }
}
