namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class AddRow_System_Configuration_HideEstimatedDeliveryOption : DbMigration
    {
        public override void Up()
        {
            Sql(@"Insert into System_Configuration 
	(SystemConfigType,SystemConfigColumn1,DateTimeStamp,Notes) 
Values ('HideEstimatedDeliveryOption', 'false', GetDate(), 'SystemConfiguration1 : true/false')");
            
        }
        
        public override void Down()
        {
            
        }
    }
}
