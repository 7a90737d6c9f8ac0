/*
 * Adds a nullable ServiceBOId column of up to 250 characters to Services. Existing rows get NULL,
 * and Down does nothing.
 */
using System.Data.Entity.Migrations;
    
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class AddColumn_Services_ServiceBOId : DbMigration
    {
        public override void Up()
        {
            Sql("ALTER TABLE Services ADD ServiceBOId NVARCHAR(250)");
        }
        
        public override void Down()
        {
        }
    }
}
