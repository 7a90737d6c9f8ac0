/*
 * Seeds a product-search settings row for the telesales screen and renames a Product_Detail
 * column. Each step is guarded, so Up can run again on a database that already has the change. The
 * two Sql calls do not depend on each other and run in the order written.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Add_Sys_Config_TeleSales_ProductSearch : DbMigration
    {
        public override void Up()
        {
            // A match on type, main category and subcategory together blocks the insert, so a row
            // of the same type under other categories does not. Columns 1 to 7 follow the Notes
            // text. Column 1 'N,K,M' lists the types the lookup searches, column 4 'N,K,M' lists
            // the types pre-selected when the lookup opens, and column 5 lists the autofill types.
            // The 'false' flags leave non-sale and inactive products out. RoleId takes the first
            // Administrator role found and is NULL when none exists.
            Sql ("IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'ProductSearch' AND MainCategory= 'Tele Sales' AND SubCategory = 'Configuration')\r\n" +
                        "BEGIN\r\n" +
                        "INSERT INTO System_Configuration (\r\n" +
		                    "SystemConfigType,\r\n" +
		                    "SystemConfigColumn1,\r\n" +
		                    "SystemConfigColumn2,\r\n" +
		                    "SystemConfigColumn3,\r\n" +
		                    "SystemConfigColumn4,\r\n" +
		                    "SystemConfigColumn5,\r\n" +
		                    "SystemConfigColumn6,\r\n" +
		                    "SystemConfigColumn7,\r\n" +
                            "MainCategory,\r\n" +
		                    "SubCategory,\r\n" +
		                    "RoleId,\r\n" +
		                    "DateTimeStamp,\r\n" +
		                    "Notes)\r\n" +
                    "VALUES('ProductSearch','N,K,M','false','false','N,K,M','N,K,M','false','false','Tele Sales','Configuration',\r\n" +
                          "(Select top 1 RoleId from aspnet_Roles where RoleName='Administrator'),GetDate(),'\r\n" +
		                    "\t\t                1 = Lookup Search Include ProductTypes - Comma separated product types N,K,C,O,M,D\r\n" +
		                    "\t\t                2 = Lookup Search Include Non-sale products - true/false\r\n" +
		                    "\t\t                3 = Lookup Search Include Non-Active products - true/false\r\n" +
		                    "\t\t                4 = Lookup Selected ProductTypes - Comma separated product types which should be selected when lookup is first loaded\r\n" +
		                    "\t\t                5 = AutoFill Search Include ProductTypes - Comma separated product types N,K,C,O,M,D\r\n" +
		                    "\t\t                6 = AutoFill Search Include Non-sale products - true/false\r\n" +
		                    "\t\t                7 = AutoFill Search Include Non-Active products - true/false')\r\n" +
                    "END");

            // COL_LENGTH is NULL when the old column is absent, so the rename runs once and later
            // runs skip it.
            Sql("IF COL_LENGTH('dbo.Product_Detail', 'ProductDetailKitComponentFlag') IS NOT NULL\r\n" +
                        "BEGIN\t \r\n" +
	                        "EXEC sp_RENAME 'dbo.Product_Detail.ProductDetailKitComponentFlag' , 'ProductType', 'COLUMN'\r\n" +
                        "END");
        }
        
        public override void Down()
        {
        }
    }
}
