namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Update_SysConfig_CheckoutPage_HideShowAddressRadio : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_SysConfig_CheckoutPage_HideShowAddressRadio));

        public override void Up()
        {
            Sql(@"Update System_Configuration set SystemConfigColumn4 = 'true,true,true,true',
                    Notes ='1 = Checkout CustomerOrderRef Mandatory  (true/false)'+CHAR(13)+                            
                    '2 = Hide delivery date (true/false)'+CHAR(13)+ 
                    '3 = Hide Delivery Option (true/false)'+CHAR(13)+ 
                    '4 = true,true,true,true'+CHAR(13)+ 
                    'Display as Shipping address  (true/false)'+CHAR(13)+
                    'Billing Address'+CHAR(13)+
                    'Shipping Address'+CHAR(13)+
                    'Collection Address'+CHAR(13)+
                    'Alternative Address'
                    where SystemConfigType ='CheckoutPage' and 
                    MainCategory = 'Page Settings' and  SubCategory = 'Checkout Page'");        
        }
        
        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "201807131200045_Update_SysConfig_CheckoutPage_HideShowAddressRadio"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
