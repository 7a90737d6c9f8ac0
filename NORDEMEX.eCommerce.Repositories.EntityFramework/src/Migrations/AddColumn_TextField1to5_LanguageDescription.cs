/*
 * Adds five nullable VARCHAR(50) columns, TextField1 to TextField5, to dbo.LanguageDescription in
 * a single statement.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddColumn_TextField1to5_LanguageDescription : DbMigration
    {
        public override void Up()
        {
            // Precondition: none of the five columns may exist yet, because this one ALTER either
            // adds all of them or, on any duplicate name, adds none.
            Sql(@"ALTER TABLE dbo.LanguageDescription
                    ADD TextField1 VARCHAR(50) NULL,
                    TextField2 VARCHAR(50) NULL,
                    TextField3 VARCHAR(50) NULL,
                    TextField4 VARCHAR(50) NULL,
                    TextField5 VARCHAR(50) NULL");
        }
        
        public override void Down()
        {
        }
    }
}
