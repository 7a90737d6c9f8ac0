/*
 * Adds an NVARCHAR(max) column named Description2 to dbo.LanguageDescription by running a raw
 * ALTER TABLE statement when the migration is applied.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddColumn_LanguageDescription_Description2 : DbMigration
    {
        public override void Up()
        {
            Sql("ALTER TABLE dbo.LanguageDescription ADD Description2 NVARCHAR(max)");
        }
        
        public override void Down()
        {
        }
    }
}
