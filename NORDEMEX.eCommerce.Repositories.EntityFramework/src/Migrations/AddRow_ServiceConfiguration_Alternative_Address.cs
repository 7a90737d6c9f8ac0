/*
 * Adds an AlternativeAddress row to System_Configuration with column 1 set to the text true, which
 * its note describes as a false/true show switch.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRow_ServiceConfiguration_Alternative_Address : DbMigration
    {
        public override void Up()
        {
            // No existence check guards this insert, so running it twice leaves two
            // AlternativeAddress rows.
            Sql(@"Insert Into System_Configuration (SystemConfigType,SystemConfigColumn1,Notes,DateTimeStamp)
values ('AlternativeAddress','true','1= Show(false/true)',GETDATE())");
        }
        
        public override void Down()
        {
        }
    }
}
