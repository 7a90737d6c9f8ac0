namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Update_SystemConfig_CheckoutPage_SaveLocation : DbMigration
    {
        public override void Up()
        {
            Sql(@"UPDATE System_Configuration SET
	SystemConfigColumn11='false',
	ReleaseVersion = '6.6.0',
	SetupOnSite = 0,
	DateTimeStamp = GETDATE(),
	Notes ='1 - Customer Order Ref B2C (Display,Required) (true,false)' + CHAR(13) + '2 - Hide delivery date (true/false)' + CHAR(13) + '3 - Hide Delivery Option (true/false)' + CHAR(13) + '4 - true,true,true,true  Display as Shipping address  (true/false)  Billing Address  Shipping Address  Collection Address  Alternative Address' + CHAR(13) + '5 - Delivery instructions length' + CHAR(13) + '6 - Display You May Also Like Products (true/false)' + CHAR(13) + '7-Display Recently View Product (true/false)' + CHAR(13) + '8 - Customer Order Ref B2B (Display,Required) (true,false)' + CHAR(13) + '9 - Ship to telephone number Required (true,false)' + CHAR(13) + '10 - Decoration Order Selection(B2B Display,B2B Required,B2C Display,B2C Required)(false,false,false,false)' + CHAR(13) + '11 - Display Save Location Checkbox(true/flase)'
WHERE SystemConfigType ='CheckoutPage'");
            Sql(@"IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'TypeOfGoodPage')
                BEGIN
                INSERT INTO System_Configuration(
	                MainCategory,
	                SubCategory,
	                SystemConfigType,
	                SystemConfigColumn1,
	                ReleaseVersion,
	                SetupOnSite,
	                RoleId,
	                Notes,
	                DateTimeStamp)
                VALUES (
	                'Page Settings',
	                'Type Of Good',
	                'TypeOfGoodPage',
	                'Products',
	                '6.6.0',
	                0,
	                (SELECT TOP 1 RoleId FROM aspnet_Roles WHERE RoleName='Administrator'),
	                '1 - Display (Products/Groups)',
	                GETDATE())
                END");
        }
        
        public override void Down()
        {
        }
    }
}
