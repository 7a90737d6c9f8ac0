/*
 * Cleans up ProductPage configuration rows, then resets the Product Detail Page Settings row to
 * fixed defaults. The delete runs first and spares that row by its categories, so the update that
 * follows still finds it if it existed.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Update_Sys_Config_ProductPage : DbMigration
    {
        public override void Up()
        {
            // Removes ProductPage rows that have neither column 2 nor column 3, counting NULL and
            // empty the same, except the Product Detail Page Settings row, which gets the defaults below.
            Sql(@"DELETE FROM System_Configuration 
            WHERE SystemConfigType = 'ProductPage'
            AND ISNULL(SystemConfigColumn2, '') = ''
            AND ISNULL(SystemConfigColumn3, '') = ''
            AND NOT (ISNULL(MainCategory, '') = 'Page Settings' AND ISNULL(SubCategory, '') = 'Product Detail Page Settings')");

            // Every slot is overwritten, not only empty ones, so earlier values in this row are
            // replaced. Slot 3 becomes 15 as the recently-viewed count. Slot 7 holds two flags,
            // 'false,false', one for B2B and one for B2C per the Notes. If the row is absent,
            // nothing is inserted.
            Sql(@"IF EXISTS (SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'ProductPage' AND MainCategory = 'Page Settings' AND SubCategory = 'Product Detail Page Settings')
                BEGIN
	                UPDATE System_Configuration SET
	                SystemConfigColumn1 = 'true',
	                SystemConfigColumn2 = 'true',
	                SystemConfigColumn3 = '15',
	                SystemConfigColumn4 = 'false',
	                SystemConfigColumn5 = 'false',
	                SystemConfigColumn6 = 'false',
	                SystemConfigColumn7 = 'false,false',
	                SystemConfigColumn8 = 'false',
	                DateTimeStamp=GETDATE(),
	                Notes = '1 - Display Recently View Product(true/false)' + CHAR(13) + ' 2 - Display Best Selling Brand Product(true/false)' + CHAR(13) + '3 - RecentlyViewProductCount' + CHAR(13) + ' 4 - Single product variation active quantity set to one(true/false)' + CHAR(13) + '5 - Display Upsell Product(true/false)' + CHAR(13) + '6 - Display You may also like(true/false)' + CHAR(13) + '7 - Display Product Code B2B,B2C (true/false)' + CHAR(13) + '8 - Display BuildCode and BuildPrice(true/false)'
	                WHERE systemconfigtype = 'ProductPage' 
	                AND MainCategory = 'Page Settings'
	                AND SubCategory = 'Product Detail Page Settings'
                END");
        }
        
        public override void Down()
        {        
        }
    }
}
