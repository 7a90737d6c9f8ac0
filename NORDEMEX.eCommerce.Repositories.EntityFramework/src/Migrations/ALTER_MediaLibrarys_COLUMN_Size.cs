/*
 * Widens the FileTitle, FileAlt and FileCaption columns of MediaLibrarys to nvarchar(max) using
 * raw SQL, one ALTER per column, and leaves Down empty.
 */
using System.Data.Entity.Migrations;
    
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class ALTER_MediaLibrarys_COLUMN_Size : DbMigration
    {
        public override void Up()
        {
           Sql("ALTER TABLE MediaLibrarys ALTER COLUMN FileTitle nvarchar(max)");
            Sql("ALTER TABLE MediaLibrarys ALTER COLUMN FileAlt nvarchar(max)");
            Sql("ALTER TABLE MediaLibrarys ALTER COLUMN FileCaption nvarchar(max)");
        }
        
        public override void Down()
        {
        }
    }
}
