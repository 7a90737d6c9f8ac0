/*
 * Extends System_Configuration with ten more text columns, SystemConfigColumn6 through
 * SystemConfigColumn15, each NVARCHAR(250). Add_Series_Table later reads SystemConfigColumn6 from
 * the BackOfficeOrderType row.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddColumns_SystemConfigurations : DbMigration
    {
        public override void Up()
        {
            // These ALTER statements have no existence check, so Up fails at the first column the
            // table already has. The ten Sql calls run one after another in the order written.
            Sql("ALTER TABLE System_Configuration ADD SystemConfigColumn6 NVARCHAR(250)");
            Sql("ALTER TABLE System_Configuration ADD SystemConfigColumn7 NVARCHAR(250)");
            Sql("ALTER TABLE System_Configuration ADD SystemConfigColumn8 NVARCHAR(250)");
            Sql("ALTER TABLE System_Configuration ADD SystemConfigColumn9 NVARCHAR(250)");
            Sql("ALTER TABLE System_Configuration ADD SystemConfigColumn10 NVARCHAR(250)");
            Sql("ALTER TABLE System_Configuration ADD SystemConfigColumn11 NVARCHAR(250)");
            Sql("ALTER TABLE System_Configuration ADD SystemConfigColumn12 NVARCHAR(250)");
            Sql("ALTER TABLE System_Configuration ADD SystemConfigColumn13 NVARCHAR(250)");
            Sql("ALTER TABLE System_Configuration ADD SystemConfigColumn14 NVARCHAR(250)");
            Sql("ALTER TABLE System_Configuration ADD SystemConfigColumn15 NVARCHAR(250)");
        }
        
        public override void Down()
        {
           
        }
    }
}
