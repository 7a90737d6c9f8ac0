namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class AlterColumn_Code_Promotion : DbMigration
    {
        public override void Up()
        {
            Sql(@"ALTER TABLE Promotion
ALTER COLUMN PromotionCode NVARCHAR(50)");
        }
        
        public override void Down()
        {
        }
    }
}
