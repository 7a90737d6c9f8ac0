namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class UpdateRow_System_Configuration_HideEstimatedDeliveryOption : DbMigration
    {
        public override void Up()
        {
            Sql(@"update System_Configuration set Notes='SystemConfiguration1 : true/false' where SystemConfigType='HideEstimatedDeliveryOption'");
            
        }
        
        public override void Down()
        {
            
        }
    }
}
