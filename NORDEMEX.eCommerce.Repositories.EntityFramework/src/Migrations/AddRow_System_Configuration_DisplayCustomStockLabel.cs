/*
 * Adds one System_Configuration row that turns the DisplayCustomStockLabel setting on, with Notes
 * giving true/false as its allowed values.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRow_System_Configuration_DisplayCustomStockLabel : DbMigration
    {
        public override void Up()
        {
            // Only four columns are named; DateTimeStamp takes the database server's clock through
            // GetDate().
            Sql(@"Insert into System_Configuration(SystemConfigType,SystemConfigColumn1,Notes,DateTimeStamp)
                Values ('DisplayCustomStockLabel','true','true/false',GetDate())");
        }
        
        public override void Down()
        {
        }
    }
}
