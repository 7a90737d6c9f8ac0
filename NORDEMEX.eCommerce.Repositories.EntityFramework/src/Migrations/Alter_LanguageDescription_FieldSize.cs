namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Alter_LanguageDescription_FieldSize : DbMigration
    {
        public override void Up()
        {
            Sql(@"ALTER TABLE LanguageDescription
                  ALTER COLUMN TextField1 nvarchar(max)");
            Sql(@"ALTER TABLE LanguageDescription
                  ALTER COLUMN TextField2 nvarchar(max)");
            Sql(@"ALTER TABLE LanguageDescription
                  ALTER COLUMN TextField3 nvarchar(max)");
            Sql(@"ALTER TABLE LanguageDescription
                  ALTER COLUMN TextField4 nvarchar(max)");
            Sql(@"ALTER TABLE LanguageDescription
                  ALTER COLUMN TextField5 nvarchar(max)");
        }
        
        public override void Down()
        {
            
        }
    }
}
