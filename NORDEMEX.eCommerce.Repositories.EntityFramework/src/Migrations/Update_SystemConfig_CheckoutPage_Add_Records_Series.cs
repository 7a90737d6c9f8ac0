using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Update_SystemConfig_CheckoutPage_Add_Records_Series : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_SystemConfig_CheckoutPage_Add_Records_Series));

        string IMigrationMetadata.Id
        {
            get { return "202011121200122_Update_SystemConfig_CheckoutPage_Add_Records_Series"; }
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
            Sql(
                @"IF EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'CheckoutPage')
                BEGIN
                UPDATE System_Configuration SET 
	                SystemConfigColumn14 = 'false,false,false,false',
	                ReleaseVersion = '6.4.0_DEV',
	                SetupOnSite = 0,
	                Notes = '1 - Customer Order Ref B2C (Display,Required) (true,false)  2 - Hide delivery date (true/false)  3 - Hide Delivery Option (true/false)  4 - true,true,true,true  Display as Shipping address  (true/false)  Billing Address  Shipping Address  Collection Address  Alternative Address  5 - Delivery instructions length  6 - Hide Shipping Fields (ShipToContact,ShipToCompany,ShipToTelephone) (true/false)  7 - Default ShipToContact based on priority, Set both to false for empty (First - UserAddresses.ShipToContact (true/false), Second - Users.UserFullName (true/false)  8 - Default ShipToCompany based on priority, Set both to false for empty (First - UserAddresses.ShipToCompany (true/false), Second - Users.UserCompanyName (true/false)  9 - Default ShipToTelephone based on priority, Set both to false for empty (First - UserAddresses.ShipToTelephone (true/false), Second - Users.UserTelephone (true/false)  10 - Display You May Also Like Products (true/false)  11-Display Recently View Product (true/false)  12 - Customer Order Ref B2B (Display,Required) (true,false) 13 - Ship to telephone number Required (true,false) 14 - Decoration Order Type (B2B Display,B2B Required,B2C Display,B2C Required)(false,false,false,false)',
	                DateTimeStamp = GETDATE()
                WHERE SystemConfigType = 'CheckoutPage'
                END");

            Sql(
                @"IF NOT EXISTS (SELECT 1 FROM Order_Series WHERE OrderType = 8)
                    BEGIN
	                    INSERT INTO Order_Series (
		                    OrderType,
		                    SeriesNumber,
		                    DateTimeStamp,
                            Description) 
	                    VALUES(
		                    8, 65, GETDATE(),'Promo Purchase Order')
                    END

                    IF NOT EXISTS (SELECT 1 FROM Order_Series WHERE OrderType = 9)
                    BEGIN
	                    INSERT INTO Order_Series (
		                    OrderType,
		                    SeriesNumber,
		                    DateTimeStamp,
                            Description) 
	                    VALUES(
		                    9, 59, GETDATE(),'Decoration Order')
                    END");
        }
        
        public override void Down()
        {
        }
    }
}
