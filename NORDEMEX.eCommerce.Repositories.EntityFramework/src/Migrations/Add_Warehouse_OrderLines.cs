namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Add_Warehouse_OrderLines : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.WareHouses",
                c => new
                    {
                        WareHouseId = c.Int(nullable: false, identity: true),
                        WareHouseCode = c.String(nullable: false, maxLength: 100),
                        WareHouseName = c.String(nullable: false, maxLength: 250),
                        WareHouseAddressLine1 = c.String(maxLength: 250),
                        WareHouseAddressLine2 = c.String(maxLength: 250),
                        WareHouseCity = c.String(maxLength: 250),
                        WareHouseState = c.String(maxLength: 250),
                        WareHousePostalCode = c.String(maxLength: 250),
                        CountryId = c.Int(nullable: false),
                        Notes = c.String(),
                    })
                .PrimaryKey(t => t.WareHouseId, name: "PK_WareHouseId");

            Sql(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE Name = N'WareHouseId' AND Object_ID = Object_ID(N'dbo.User_Order_Basket_Line_Details'))
                BEGIN
                    ALTER TABLE User_Order_Basket_Line_Details
                 ADD WareHouseId int
                END");

            Sql(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE Name = N'WareHouseId' AND Object_ID = Object_ID(N'dbo.User_Order_History_Line_Details'))
                BEGIN
                    ALTER TABLE User_Order_History_Line_Details
                 ADD WareHouseId int
                END");

            AddForeignKey("dbo.WareHouses", "CountryId", "dbo.All_Countries", "CountryId", cascadeDelete: false, name: "FK_WareHouses_All_Countries_CountryId");
            AddForeignKey("dbo.User_Order_Basket_Line_Details", "WareHouseId", "dbo.WareHouses", "WareHouseId", cascadeDelete: false, name: "FK_User_Order_Basket_Line_Details_WareHouses");
            AddForeignKey("dbo.User_Order_History_Line_Details", "WareHouseId", "dbo.WareHouses", "WareHouseId", cascadeDelete: false, name: "FK_User_Order_History_Line_Details_WareHouses");

            Sql(@"IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'ShippingWarehouseCalculation')
                BEGIN
                INSERT INTO System_Configuration(
	                MainCategory,
	                SubCategory,
	                SystemConfigType,
                    RoleId,
                    ReleaseVersion,
                    SetupOnSite,
	                SystemConfigColumn1,
	                SystemConfigColumn2,
	                Notes,
	                DateTimeStamp)
                VALUES (
	                'Shipping Settings',
	                'Configuration',
	                'ShippingWarehouseCalculation',
                    (SELECT TOP 1 RoleId FROM aspnet_Roles WHERE RoleName='Administrator'),
                    '6.5.0_DEV',
                     0,
	                'false',
	                '01',
	                '1. Shipping Calculation Warehouse in Use (true/false)' + char(13) + '2. Shipping Warehouse to use when we have multiple Order Lines with Different Warehouses (Warehouse Code)',
	                GETDATE())
                END");

            Sql(@"IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'OrderWarehouseCalculation')
                BEGIN
                INSERT INTO System_Configuration(
	                MainCategory,
	                SubCategory,
	                SystemConfigType,
                    RoleId,
                    ReleaseVersion,
                    SetupOnSite,
	                SystemConfigColumn1,
	                SystemConfigColumn2,
	                SystemConfigColumn3,
	                Notes,
	                DateTimeStamp)
                VALUES (
	                'Order Settings',
	                'Configuration',
	                'OrderWarehouseCalculation',
                    (SELECT TOP 1 RoleId FROM aspnet_Roles WHERE RoleName='Administrator'),
                    '6.5.0_DEV',
                     0,
	                'false',
	                '01',
                    '01',
	                '1. Populate warehouse code in order line (true/false)' + char(13) + '2. Default Warehouse where we have stock in more than one warehouse (Warehouse Code)' + char(13) + '3. Default Warehouse where no stock exists (Warehouse Code)',
	                GETDATE())
                END");
        }
        
        public override void Down()
        {
        }
    }
}
