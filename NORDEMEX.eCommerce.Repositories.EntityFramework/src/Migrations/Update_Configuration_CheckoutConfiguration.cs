/*
 * Sets the CheckoutPage delivery instructions length (column 5) to 40, assigns the row to the
 * Administrator role and rewrites Notes for five columns.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Update_Configuration_CheckoutConfiguration : DbMigration
    {
        public override void Up()
        {
            // More than one Administrator row in aspnet_Roles makes this subquery raise an error.
            // The line breaks inside the literal are stored in Notes as written.
            Sql(@"Update System_Configuration set SystemConfigColumn5 = '40', 
                  RoleId = (SELECT RoleId from aspnet_Roles where rolename = 'Administrator'),
                  Notes = N'1 - Checkout CustomerOrderRef Mandatory  (true/false) 
2 - Hide delivery date (true/false)
3 - Hide Delivery Option (true/false) 
4 - Allow Delivery address as BillingAddress,ShippingAddress,CollectionAddress,AlternativeAddress (true/false,true/false,true/false,true/false)
5 - Delivery instructions length'
		        where SystemConfigType ='CheckoutPage'");
        }
        
        public override void Down()
        {

        }
    }
}
