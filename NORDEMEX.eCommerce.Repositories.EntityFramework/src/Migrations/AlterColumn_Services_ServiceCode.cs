/*
 * Changes Services.ServiceCode to NVARCHAR(15).
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AlterColumn_Services_ServiceCode : DbMigration
    {
        public override void Up()
        {
            // No NULL or NOT NULL is given, so SQL Server applies its session default nullability.
            Sql(@"ALTER TABLE Services
                ALTER COLUMN ServiceCode NVARCHAR(15)");
        }
        
        public override void Down()
        {
        }
    }
}
