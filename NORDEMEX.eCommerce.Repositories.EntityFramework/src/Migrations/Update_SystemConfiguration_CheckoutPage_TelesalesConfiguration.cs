/*
 * Turns on the hide-alternative-shipping-fields option in two settings rows, the checkout page and
 * the telesales configuration. It also rewrites each row's Notes to document the option.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Update_SystemConfiguration_CheckoutPage_TelesalesConfiguration : DbMigration
    {
        public override void Up()
        {
            // Each row is matched on main category, subcategory and type together. Column 6
            // becomes 'true' and Notes gains a sixth entry, with CHAR(13) between entries. A rerun
            // writes the same values.
            Sql("UPDATE System_Configuration SET \r\n" +
                        "SystemConfigColumn6 = 'true',\r\n" +
	                    "Notes = '1 - Checkout CustomerOrderRef Mandatory  (true/false)' + CHAR(13) + '2 - Hide delivery date (true/false)' + CHAR(13) + " +
	                        "'3 - Hide Delivery Option (true/false)' + CHAR(13) + " +
	                        "'4 - Allow Delivery address as BillingAddress,ShippingAddress,CollectionAddress,AlternativeAddress (true/false,true/false,true/false,true/false)' " +
	                        "+ CHAR(13) + '5 - Delivery instructions length' + CHAR (13) + '6 - Hide Alternative Shipping Fields(ShipToContact,ShipToCompany,ShipToTelephone) (true/false)'\r\n" +
                        "WHERE MainCategory = 'Page Settings' AND SubCategory = 'Checkout Page' And SystemConfigType = 'CheckoutPage'");

            // In the telesales row the same option sits in column 4, the fourth Notes entry. If
            // that row does not exist, the update changes nothing.
            Sql("UPDATE System_Configuration SET \r\n" +
                        "SystemConfigColumn4 = 'true',\r\n" +
	                    "Notes = '1 - Item code of cancelled order line (amend order)' + CHAR(13) + '2 - Send Order Confirmation Email(true/false)' + CHAR(13) + " +
	                            "'3 - Delivery instructions length' + CHAR(13) + " +
	                            "'4 - Hide Alternative Shipping Fields(ShipToContact,ShipToCompany,ShipToTelephone) (true/false)'\r\n" +
                        "WHERE MainCategory = 'Tele Sales' AND SubCategory = 'Configuration' And SystemConfigType = 'TeleSalesConfiguration'");
        }
        
        public override void Down()
        {
        }
    }
}
