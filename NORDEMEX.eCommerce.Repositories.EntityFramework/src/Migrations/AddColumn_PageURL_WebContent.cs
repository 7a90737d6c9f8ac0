namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class AddColumn_PageURL_WebContent : DbMigration
    {
        public override void Up()
        {
            Sql("ALTER TABLE WebContent ADD PageURL nvarchar(250)");
        }
        
        public override void Down()
        {
        }
    }
}
