namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Update_System_Configuration_Checkout_Shipping_Fields : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_System_Configuration_Checkout_Shipping_Fields));
        
        string IMigrationMetadata.Id
        {
            get { return "201906271200091_Update_System_Configuration_Checkout_Shipping_Fields"; }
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
                  SystemConfigColumn7 = 'false,false',
				  SystemConfigColumn8 = 'false,false',
				  SystemConfigColumn9 = 'false,false',
	              Notes = '1 = Checkout CustomerOrderRef Mandatory  (true/false)' + CHAR(13) +
                          '2 = Hide delivery date (true/false)' + CHAR(13) + 
                          '3 = Hide Delivery Option (true/false)' + CHAR(13) + 
                          '4 = true,true,true,true  Display as Shipping address  (true/false)  Billing Address  Shipping Address  Collection Address  Alternative Address' + CHAR(13) +
                          '5 = Delivery instructions length' + CHAR(13) +
                          '6 = Hide Shipping Fields (ShipToContact,ShipToCompany,ShipToTelephone) (true/false)' + CHAR(13) +
                          '7 = Default ShipToContact based on priority, Set both to false for empty (First - UserAddresses.ShipToContact (true/false), Second - Users.UserFullName (true/false)' + CHAR(13) +
                          '8 = Default ShipToCompany based on priority, Set both to false for empty (First - UserAddresses.ShipToCompany (true/false), Second - Users.UserCompanyName (true/false)' + CHAR(13) +
                          '9 = Default ShipToTelephone based on priority, Set both to false for empty (First - UserAddresses.ShipToTelephone (true/false), Second - Users.UserTelephone (true/false)'
                  WHERE MainCategory = 'Page Settings' AND SubCategory = 'Checkout Page' And SystemConfigType = 'CheckoutPage'");

            Sql(@"UPDATE System_Configuration SET
                  SystemConfigColumn5 = 'false,false',
				  SystemConfigColumn6 = 'false,false',
				  SystemConfigColumn7 = 'false,false',
                  Notes = '1 = Item code of cancelled order line (amend order)' + CHAR(13) + 
                          '2 = Send Order Confirmation Email(True/False)' + CHAR(13) +
                          '3 = Delivery instructions length' + CHAR(13) +
                          '4 = Hide Shipping Fields (ShipToContact,ShipToCompany,ShipToTelephone) (true/false)' + CHAR(13) +
                          '5 = Default ShipToContact based on priority, Set both to false for empty (First - UserAddresses.ShipToContact (true/false), Second - Users.UserFullName (true/false)' + CHAR(13) +
                          '6 = Default ShipToCompany based on priority, Set both to false for empty (First - UserAddresses.ShipToCompany (true/false), Second - Users.UserCompanyName (true/false)' + CHAR(13) +
                          '7 = Default ShipToTelephone based on priority, Set both to false for empty (First - UserAddresses.ShipToTelephone (true/false), Second - Users.UserTelephone (true/false)'
                  WHERE MainCategory = 'Tele Sales' AND SubCategory = 'Configuration' And SystemConfigType = 'TeleSalesConfiguration'");
        }
        
        public override void Down()
        {
        }
    }
}
