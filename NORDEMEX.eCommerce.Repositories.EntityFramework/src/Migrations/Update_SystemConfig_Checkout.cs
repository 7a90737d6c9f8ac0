/*
 * Gives the CheckoutPage setting a thirteenth position, whether a ship-to telephone number is
 * required. It defaults SystemConfigColumn13 to false and rewrites the notes to describe all
 * thirteen positions.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Update_SystemConfig_Checkout : DbMigration
    {
        public override void Up()
        {
            // The IF EXISTS and the WHERE test the same type, so with no CheckoutPage row nothing
            // changes. The notes describe some positions as lists rather than single values, such
            // as item 1 as a Display,Required pair and item 4 as four true/false flags for address
            // types. DateTimeStamp and SetupOnSite are reset at the same time.
            Sql(@"IF EXISTS(SELECT 1 FROM System_Configuration Where SystemConfigType = 'CheckoutPage')
                BEGIN
                UPDATE System_Configuration SET 
		                SystemConfigColumn13 = 'false',
		                Notes = '1 - Customer Order Ref B2C (Display,Required) (true,false)  2 - Hide delivery date (true/false)  3 - Hide Delivery Option (true/false)  4 - true,true,true,true  Display as Shipping address  (true/false)  Billing Address  Shipping Address  Collection Address  Alternative Address  5 - Delivery instructions length  6 - Hide Shipping Fields (ShipToContact,ShipToCompany,ShipToTelephone) (true/false)  7 - Default ShipToContact based on priority, Set both to false for empty (First - UserAddresses.ShipToContact (true/false), Second - Users.UserFullName (true/false)  8 - Default ShipToCompany based on priority, Set both to false for empty (First - UserAddresses.ShipToCompany (true/false), Second - Users.UserCompanyName (true/false)  9 - Default ShipToTelephone based on priority, Set both to false for empty (First - UserAddresses.ShipToTelephone (true/false), Second - Users.UserTelephone (true/false)  10 - Display You May Also Like Products (true/false)  11-Display Recently View Product (true/false)  12 - Customer Order Ref B2B (Display,Required) (true,false) 13 - Ship to telephone number Required (true,false)',
		                DateTimeStamp = GETDATE(),
		                ReleaseVersion = '6.3.0_DEV',
		                SetupOnSite = 0
                WHERE SystemConfigType = 'CheckoutPage'
                END");
        }
        
        public override void Down()
        {
        }
    }
}
