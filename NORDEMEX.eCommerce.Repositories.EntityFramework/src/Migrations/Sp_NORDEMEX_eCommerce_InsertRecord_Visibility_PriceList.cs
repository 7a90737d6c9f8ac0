/*
 * Creates a stored procedure that adds product/customer pairs from current price data to
 * Visibility_PriceList and skips pairs already present. It removes nothing, so it can be rerun to
 * top up the table.
 */
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
using System.Data.Entity.Infrastructure.Annotations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Sp_NORDEMEX_eCommerce_InsertRecord_Visibility_PriceList : DbMigration
    {
        public override void Up()
        {
            // A pair qualifies when the customer points at a type 'M' price list whose
            // FromDate–ToDate range includes now and which has a 'P' detail for a product code in
            // Product_BackOffice_Links. Existing pairs are matched as strings, for example '12_7'
            // for product 12 and customer 7. The underscore keeps 1_23 apart from 12_3.
            Sql(@"CREATE PROCEDURE Sp_NORDEMEX_eCommerce_InsertRecord_Visibility_PriceList	
                AS
                BEGIN
		                Insert into Visibility_PriceList SELECT * FROM
		                (SELECT DISTINCT d.ProductBOId,a.CustomerId
				                FROM Price_Pointer a (NOLOCK)
					                JOIN Price_List b (NOLOCK) ON b.PriceListId = a.PriceListId 
					                JOIN Price_Detail c (NOLOCK) ON c.PriceListId = b.PriceListId 
					                JOIN Product_BackOffice_Links d (NOLOCK) on d.ProductBOCode = c.ProductCode
			                WHERE getdate() between b.FromDate and b.ToDate
				                AND (b.PriceType = 'M')
				                AND (c.Indicator = 'P')
		                ) t where CONVERT(varchar,t.ProductBOId) + '_' + CONVERT(varchar,t.CustomerId)  
		                not in (
		                Select CONVERT(varchar,ProductBOId) + '_' + CONVERT(varchar,CustomerId) from Visibility_PriceList 
		                )
                END");
        }
        
        public override void Down()
        {
        }
    }
}
