namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class AddRow_System_Configuration_CheckoutPageConfiguration : DbMigration
    {
        public override void Up()
        {
            Sql(@"Insert into System_Configuration(SystemConfigType,SystemConfigColumn1,Notes,DateTimeStamp)
                Values ('CheckoutPageConfiguration','false','1. Hide delivery date (true/false)',GETDATE())");
            
        }
        
        public override void Down()
        {
            
        }
    }
}
