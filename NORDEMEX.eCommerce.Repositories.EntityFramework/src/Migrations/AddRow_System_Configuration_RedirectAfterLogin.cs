namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class AddRow_System_Configuration_RedirectAfterLogin : DbMigration
    {
        public override void Up()
        {
            Sql(@"Insert Into System_Configuration
                (SystemConfigType,SystemConfigColumn1,Notes,DateTimeStamp)
                Values
                ('RedirectAfterLogin','HomeBasket',
                    '1 -  Home = Always redirect to home page
      HomeBasket = 
               Redirect to basket (basket exists),
               Redirect to last visited page (no basket, last visited page exists), 
               Redirect to home page (no basket, no last visited page).
      LastVisited = Always redirect to last visited page before login.
      MyAccount = Always redirect to my account page.',
                     GETDATE())");
            
        }
        
        public override void Down()
        {
            
        }
    }
}
