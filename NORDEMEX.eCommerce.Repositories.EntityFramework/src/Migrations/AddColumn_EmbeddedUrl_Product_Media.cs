/*
 * Adds a nullable EmbeddedUrl column to Product_Media, holding up to 500 Unicode characters.
 * Existing media rows start with NULL, and nothing here fills them.
 */
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class AddColumn_EmbeddedUrl_Product_Media : DbMigration
    {
        public override void Up()
        {
            //Add spare column EmbeddedUrl NVARCHAR(500) on [Product_Media].
            Sql(@"ALTER TABLE dbo.Product_Media ADD EmbeddedUrl NVARCHAR(500)");
        }

        public override void Down()
        {
        }
    }
}
