namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Update_SystemConfiguration_CheckoutPageNotes : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_SystemConfiguration_CheckoutPageNotes));
        
        string IMigrationMetadata.Id
        {
            get { return "201906221200090_Update_SystemConfiguration_CheckoutPageNotes"; }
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
            Sql(@"UPDATE System_Configuration SET
	Notes = '1 = Checkout CustomerOrderRef Mandatory  (true/false)' + CHAR(13) + '2 = Hide delivery date (true/false)' + CHAR(13) + '3 = Hide Delivery Option (true/false)' + CHAR(13) + '4 = true,true,true,true  Display as Shipping address  (true/false)  Billing Address  Shipping Address  Collection Address  Alternative Address' + CHAR(13) + '5 = Hide Shipping Fields (ShipToContact,ShipToCompany,ShipToTelephone) (true/false)'
WHERE MainCategory = 'Page Settings' AND SubCategory = 'Checkout Page' And SystemConfigType = 'CheckoutPage'");
            Sql(@"UPDATE System_Configuration SET
	Notes = '1 = Item code of cancelled order line (amend order)' + CHAR(13) + '2 = Hide Shipping Fields (ShipToContact,ShipToCompany,ShipToTelephone) (true/false)'
WHERE MainCategory = 'Tele Sales' AND SubCategory = 'Configuration' And SystemConfigType = 'TeleSalesConfiguration'");
        }
        
        public override void Down()
        {
        }
    }
}
