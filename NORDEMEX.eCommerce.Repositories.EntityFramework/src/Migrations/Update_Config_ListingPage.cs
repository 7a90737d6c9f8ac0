namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class Update_Config_ListingPage : DbMigration
    {
        public override void Up()
        {
            // This sets columns 11 and 12 to 'false' and replaces Notes whole. It applies to every
            // ProductListing row, whatever its category, so any Notes edits made since are lost.
            Sql(@"UPDATE System_Configuration SET ReleaseVersion='6.4.0', SystemConfigColumn11='false',SystemConfigColumn12='false',
                Notes='1-ListingPageView (List/Narrow/Grid)  2-GenericProductsOnly (true/false)  3-Search_DisplayAllFilters (true/false)  4-Display Product Generic Code B2B,B2C (comma seprated value - true/false)  5-Display Brand Name B2B,B2C (comma seprated value - true/false)  6-Display Product Generic Description(true/false)  7-Display Collapsible Filter Options(true/false)  8-Display Colour Variation (true/false)  9-Teeth,Grade comma seprated FilterTypeDescription 10-Display You May Also Like Products (true/false) 11-Display Recently View Product (true/false) '
                where SystemConfigType='ProductListing'");

            // Columns 9 and 10 back the last two entries listed in Notes, and both start as
            // 'false'.
            Sql(@"UPDATE System_Configuration SET ReleaseVersion='6.4.0', SystemConfigColumn9='false',SystemConfigColumn10='false',
                Notes='1 - DisplayTotalItemsOrQuantity (TotalItems/TotalQuantity)  2 - DisplaySaveOrderButton (true/false)  3 - DisplayEstimatedDeliveryOption (true/false)  4 - DisplayCustomStockLabel(true/false)  5 - DisplayCancelOrderButton (true/false)  6 - DisplayDiscountCodeOption (true/false)  7 - DisplayLowStockMessage (true/false)  8 - DisplayFutureStockDetails (true/false) 9-Display You May Also Like Products (true/false) 10-Display Recently View Product (true/false) '
                where SystemConfigType='BasketPage'");

            // Here Notes is one line with entries separated only by spaces. The later migrations
            // separate entries with CHAR(13) instead.
            Sql(@"UPDATE System_Configuration SET ReleaseVersion='6.4.0', SystemConfigColumn10 = 'false', SystemConfigColumn11 = 'false',
                  Notes = '1 = Checkout CustomerOrderRef Mandatory  (true/false)  2 = Hide delivery date (true/false)  3 = Hide Delivery Option (true/false)  4 = true,true,true,true  Display as Shipping address  (true/false)  Billing Address  Shipping Address  Collection Address  Alternative Address  5 = Delivery instructions length  6 = Hide Shipping Fields (ShipToContact,ShipToCompany,ShipToTelephone) (true/false)  7 = Default ShipToContact based on priority, Set both to false for empty (First - UserAddresses.ShipToContact (true/false), Second - Users.UserFullName (true/false)  8 = Default ShipToCompany based on priority, Set both to false for empty (First - UserAddresses.ShipToCompany (true/false), Second - Users.UserCompanyName (true/false)  9 = Default ShipToTelephone based on priority, Set both to false for empty (First - UserAddresses.ShipToTelephone (true/false), Second - Users.UserTelephone (true/false) 10-Display You May Also Like Products (true/false) 11-Display Recently View Product (true/false) '
                  where SystemConfigType = 'CheckoutPage'
            ");
        }
        
        /// <summary>
        /// Empty, so rolling back leaves the new column values and the replaced Notes in place.
        /// </summary>
        public override void Down()
        {
        }
    }
}
