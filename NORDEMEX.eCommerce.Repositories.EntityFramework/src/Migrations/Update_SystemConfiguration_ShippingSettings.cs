namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Update_SystemConfiguration_ShippingSettings : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_SystemConfiguration_ShippingSettings));
        
        string IMigrationMetadata.Id
        {
            get { return "201903091200077_Update_SystemConfiguration_ShippingSettings"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            Sql(@"UPDATE System_Configuration SET SystemConfigColumn1='1000',
Notes='1 - Quantity Limit of Maximum Order(1000)'  + CHAR(13) + '2 - MultipleShipTo (true/false)' + CHAR(13) +'3 - Calculate DeliveryCharge Based on (' + CHAR(13) + '   3.1 - OrderGoodsValue' + CHAR(13) +'   3.2 - OrderTotalValue = OrderGoodsValue + OrderVatValue'+ CHAR(13) +'   3.3 - PaymentGoodsValue'+ CHAR(13) +'   3.4 - PaymentTotalValue = PaymentGoodsValue + PaymentVatValue)'+ CHAR(13) +'4 - CarrierServiceSelection (radio/dropdown)'+ CHAR(13) +'5 - (true/false) Display customer specific delivery options'
WHERE SystemConfigType = 'ShippingSettings' AND MainCategory='Shipping Settings' AND SubCategory = 'Configuration'");
        }
        
        public override void Down()
        {
        }
    }
}
