namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Update_SystemConfig_SaveOrder : DbMigration
    {
        public override void Up()
        {
            Sql(@"IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'SaveOrderConfiguration')
                BEGIN
	                INSERT INTO System_Configuration(
		                MainCategory, 
		                SubCategory, 
		                SystemConfigType,
		                SystemConfigColumn1,
		                SystemConfigColumn2,
                        SystemConfigColumn3,
                        SystemConfigColumn4,
		                ReleaseVersion,
		                SetupOnSite,
		                Notes,
		                RoleId,
		                DateTimeStamp)
                VALUES ('Order Settings',
		                'Configuration',
		                'SaveOrderConfiguration',
		                (SELECT SystemConfigColumn2 FROM System_Configuration WHERE SystemConfigType = 'BasketPage'),
		                'false',
                        'false',
                        'false',
		                '6.6.0', 
                        0,
                        N'1 - DisplaySaveOrderButton (true/false) 2 - DisplayCustomerOrderRef (true/false) 3 - CustomerOrderRef Mandatory (true/false) 4 - Clear basket (true,false)',
		                (SELECT TOP 1 RoleId FROM aspnet_Roles WHERE RoleName='Administrator'),
		                GETDATE())
                END");
            Sql(@"  UPDATE System_Configuration SET
	                SystemConfigColumn2 = SystemConfigColumn3,
                    SystemConfigColumn3 = SystemConfigColumn4,
                    SystemConfigColumn4 = SystemConfigColumn5,
                    SystemConfigColumn5 = SystemConfigColumn6,
                    SystemConfigColumn6 = SystemConfigColumn7,
                    SystemConfigColumn7 = SystemConfigColumn8,
                    SystemConfigColumn8 = SystemConfigColumn9,
                    SystemConfigColumn9 = SystemConfigColumn10,
                    SystemConfigColumn10 = '',
	                DateTimeStamp = GETDATE(),
	                ReleaseVersion = '6.6.0',
	                SetupOnSite = 0,
	                Notes = '1 - DisplayTotalItemsOrQuantity (TotalItems/TotalQuantity) 2 - DisplayEstimatedDeliveryOption (true/false)  3 - DisplayCustomStockLabel(true/false)  4 - DisplayCancelOrderButton (true/false)  5 - DisplayDiscountCodeOption (true/false)  6 - DisplayLowStockMessage (true/false) 7 - Display You May Also Like Products (true/false) 8 - Display Recently View Product (true/false) 9 - DisplayEstimatedDeliveryAddressLine (AddressLine1/AddressLine2/AddressLine3)'
                WHERE SystemConfigType = 'BasketPage'");
            Sql(@"UPDATE System_Configuration SET
                  SystemConfigColumn6 = 'EmailAddress',
	              DateTimeStamp = GETDATE(),
	              ReleaseVersion = '6.6.0',
	              SetupOnSite = 0,
	              Notes = '1 - WebSite URL 2 - API Password 3 - Send mail for every order (true/false) 4 - Send mail for every failed order (true/false) 5 - Send mail for out of stock order (true/false) 6 - Send mail for every order to EmailAddress - Keep blank if no need'
                WHERE MainCategory='3rd Party Integrations' AND
				SubCategory='LorviVia Order API' AND
				SystemConfigType = 'Configuration'");
            Sql(@"UPDATE System_Configuration SET
                  SystemConfigColumn12 = 'false',
	              DateTimeStamp = GETDATE(),
	              ReleaseVersion = '6.6.0',
	              SetupOnSite = 0,
	              Notes = '1 - Customer Order Ref B2C (Display,Required) (true,false)  2 - Hide delivery date (true/false)  3 - Hide Delivery Option (true/false)  4 - true,true,true,true  Display as Shipping address  (true/false)  Billing Address  Shipping Address  Collection Address  Alternative Address  5 - Delivery instructions length  6 - Display You May Also Like Products (true/false)  7-Display Recently View Product (true/false)  8 - Customer Order Ref B2B (Display,Required) (true,false)  9 - Ship to telephone number Required (true,false)  10 - Decoration Order Selection(B2B Display,B2B Required,B2C Display,B2C Required)(false,false,false,false)  11 - Display Save Location Checkbox (true/false) 12 - Display Future Delivery Week (true/false)'
                  WHERE SystemConfigType = 'CheckoutPage'");
            Sql(@"IF EXISTS (SELECT 1 FROM
		                    INFORMATION_SCHEMA.COLUMNS WHERE  TABLE_NAME = 'API_Traffic'
                            AND COLUMN_NAME = 'UserId'
                            AND TABLE_SCHEMA='DBO')
                BEGIN
                    ALTER TABLE API_Traffic
                    DROP COLUMN UserId
                END");

            Sql(@" ALTER TABLE API_Traffic
                   ADD UserId int");
        }
        
        public override void Down()
        {
        }
    }
}
