namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class Update_CompanyDetail_SupportURL : DbMigration
    {
        public override void Up()
        {
            // There is no WHERE clause, so every Company_Details row gets this URL.
            Sql(@"UPDATE Company_Details Set SupportURL = 'https://helpdesk.example/support/home'");
        }
        
        public override void Down()
        {
        }
    }
}
