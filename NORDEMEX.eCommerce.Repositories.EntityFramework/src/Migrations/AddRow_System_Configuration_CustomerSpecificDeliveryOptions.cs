namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class AddRow_System_Configuration_CustomerSpecificDeliveryOptions : DbMigration
    {
        public override void Up()
        {
            Sql(@"Insert Into System_Configuration (SystemConfigType, SystemConfigColumn1,Notes,DateTimeStamp)
                    Values('CustomerSpecificDeliveryOptions','true','1- (true/false) Display customer specific delivery options ',GETDATE())");
            
        }
        
        public override void Down()
        {
            
        }
    }
}
