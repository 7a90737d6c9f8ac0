/*
 * Inserts one ProductListingPageSize configuration row with a default page size of 12.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRow_System_Configuration_ProductListingPageSize : DbMigration
    {
        public override void Up()
        {
             // Only column 1 is set; Notes lists the allowed sizes 12, 24, 36, 48 and 100.
             Sql (@"Insert into System_Configuration 
	(SystemConfigType,SystemConfigColumn1,Notes,DateTimeStamp)
	Values
	('ProductListingPageSize','12','1=Page Size 12,24,36,48,100',GetDate())");

        } 
        
        public override void Down()
        {
        }
    }
}
