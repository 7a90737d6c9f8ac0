/*
 * Clears the second column of the LicencedNumberOfLines setting and rewrites its notes so only
 * column 1, the order limit, is described.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class UpdateRow_System_Configuration_LicencedNumberOfLines : DbMigration
    {
        public override void Up()
        {
            // Column 1 keeps its value. If there is no such row, nothing is updated.
            Sql(@"UPDATE System_Configuration set SystemConfigColumn2 = null, Notes='1 = Order Limit'
where SystemConfigType='LicencedNumberOfLines'");
        }
        
        public override void Down()
        {
        }
    }
}
