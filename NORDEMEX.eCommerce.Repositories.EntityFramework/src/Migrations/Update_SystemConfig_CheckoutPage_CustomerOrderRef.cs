namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Update_SystemConfig_CheckoutPage_CustomerOrderRef : DbMigration
    {
        public override void Up()
        {
            Sql(@"IF EXISTS(SELECT 1 FROM System_Configuration Where SystemConfigType = 'CheckoutPage')
                BEGIN
                UPDATE System_Configuration SET 
		                SystemConfigColumn1 = 'true,true',
		                SystemConfigColumn12 = 'true,true',
		                Notes = '1 - Customer Order Ref B2C (Display,Required) (true,false)' + CHAR(13) + '2 - Hide delivery date (true/false)'+ CHAR(13) +'3 - Hide Delivery Option (true/false)'+ CHAR(13) +'4 - true,true,true,true  Display as Shipping address  (true/false)  Billing Address  Shipping Address  Collection Address  Alternative Address'+ CHAR(13) +'5 - Delivery instructions length'+ CHAR(13) +'6 - Hide Shipping Fields (ShipToContact,ShipToCompany,ShipToTelephone) (true/false)'+ CHAR(13) +'7 - Default ShipToContact based on priority, Set both to false for empty (First - UserAddresses.ShipToContact (true/false), Second - Users.UserFullName (true/false)'+ CHAR(13) +'8 - Default ShipToCompany based on priority, Set both to false for empty (First - UserAddresses.ShipToCompany (true/false), Second - Users.UserCompanyName (true/false)'+ CHAR(13) +'9 - Default ShipToTelephone based on priority, Set both to false for empty (First - UserAddresses.ShipToTelephone (true/false), Second - Users.UserTelephone (true/false)'+ CHAR(13) +'10 - Display You May Also Like Products (true/false)'+ CHAR(13) +'11-Display Recently View Product (true/false)'+ CHAR(13) +'12 - Customer Order Ref B2B (Display,Required) (true,false)',
		                DateTimeStamp = GETDATE(),
		                ReleaseVersion = '6.5.0_DEV',
		                SetupOnSite = 0
                WHERE SystemConfigType = 'CheckoutPage'
                END");
        }
        
        public override void Down()
        {
        }
    }
}
