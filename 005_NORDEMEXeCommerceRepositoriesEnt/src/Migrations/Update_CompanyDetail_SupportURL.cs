namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Update_CompanyDetail_SupportURL : DbMigration
    {
        public override void Up()
        {
            Sql(@"UPDATE Company_Details Set SupportURL = 'https://helpdesk.example/support/home'");
        }
        
        public override void Down()
        {
        }
    }
}
