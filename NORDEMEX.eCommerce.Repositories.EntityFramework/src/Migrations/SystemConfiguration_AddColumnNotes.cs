/*
 * Adds a nullable, unbounded Notes column to System_Configuration, which the later ChannelUtility
 * seed fills with its legend.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class SystemConfiguration_AddColumnNotes : DbMigration
    {
        public override void Up()
        {
            Sql(@"ALTER Table System_Configuration add Notes nvarchar(max)");
        }
        
        public override void Down()
        {
        }
    }
}
