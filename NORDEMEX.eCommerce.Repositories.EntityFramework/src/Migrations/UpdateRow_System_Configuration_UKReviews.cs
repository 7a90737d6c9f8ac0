namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class UpdateRow_System_Configuration_UKReviews : DbMigration
    {
        public override void Up()
        {
            Sql(@"Update System_Configuration set 
		Notes ='1-Display Reviews listing page, 2-Display Reviews product page, 3-Display Review on header, 4-Store Name'
		where SystemConfigType ='UKReviews'");
            
        }
        
        public override void Down()
        {
            
        }
    }
}
