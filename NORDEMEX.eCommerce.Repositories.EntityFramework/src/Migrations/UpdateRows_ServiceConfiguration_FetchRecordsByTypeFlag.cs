namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class UpdateRows_ServiceConfiguration_FetchRecordsByTypeFlag : DbMigration
    {
        public override void Up()
        {
            Sql(@"UPDATE dbo.Service_Configuration SET FetchRecordsByTypeFlag='D'");
        }
        
        public override void Down()
        {
            
        }
    }
}
