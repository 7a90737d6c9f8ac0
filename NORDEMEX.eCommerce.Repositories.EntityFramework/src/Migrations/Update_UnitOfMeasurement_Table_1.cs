/*
 * Makes sure unit of measure data exists and fills it in wherever products, prices, basket lines,
 * order history lines, customer prices, promotion results and promotion lines have none. It seeds
 * an EA group, an EA unit and a detail row linking them with quantity 1, each only when its table
 * is empty. Every NULL UnitOfMeasurementGroupId or UnitOfMeasurementId is then set to the first
 * group or unit found. Seeding comes first because the updates read the ids it creates.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class Update_UnitOfMeasurement_Table_1 : DbMigration
    {
        public override void Up()
        {
            // Each seed checks only whether its table has any row at all, so a table that already
            // holds other units is left alone. The updates then use whichever row TOP 1 returns,
            // since no ORDER BY is given. For example, in an empty database the EA group, unit and
            // detail are inserted, and a product with NULL ids gets the EA group and the EA unit.
            // Basket and order history lines also get QuantityUOM set to 1. Only NULL ids are
            // touched, so a rerun changes nothing already set. The statements are separated by GO,
            // and the NOLOCK hints read without taking shared locks.
            Sql(@"  IF NOT EXISTS (SELECT 1 FROM [UnitOfMeasurement_Group] (NOLOCK)) 
                    BEGIN 
                    INSERT [dbo].[UnitOfMeasurement_Group]  
                    ([Name], [Description]) VALUES (N'EA', N'EA') 
                    END

                    GO

                    IF NOT EXISTS (SELECT 1 FROM [UnitOfMeasurement] (NOLOCK)) 
                    BEGIN 
                    INSERT [dbo].[UnitOfMeasurement]  
                    ([Code], [Name]) VALUES (N'EA', N'EA') 
                    END

                    GO

                    IF NOT EXISTS (SELECT 1 FROM [UnitOfMeasurement_Group_Detail] (NOLOCK)) 
                    BEGIN 
                    INSERT 
                    [dbo].[UnitOfMeasurement_Group_Detail]  ([UnitOfMeasurementGroupId], [UnitOfMeasurementId], [Qty])  
                    VALUES ((SELECT TOP 1 UnitOfMeasurementGroupId from [UnitOfMeasurement_Group] (NOLOCK)), (SELECT TOP 1 
                    UnitOfMeasurementId from [UnitOfMeasurement] (NOLOCK)), CAST(1.00 AS Decimal(28, 2))) 
                    END

                    GO

                    UPDATE Product_Detail SET UnitOfMeasurementGroupId = 
                    (SELECT TOP 1 UnitOfMeasurementGroupId  FROM 
                    [UnitOfMeasurement_Group] (NOLOCK)) WHERE UnitOfMeasurementGroupId IS NULL

                    GO

                    UPDATE Product_Detail SET UnitOfMeasurementId = (SELECT TOP 1 UnitOfMeasurementId  FROM 
                    [UnitOfMeasurement](NOLOCK)) WHERE UnitOfMeasurementId IS NULL

                    GO

                    UPDATE Price_Detail SET UnitOfMeasurementId = (SELECT TOP 1 UnitOfMeasurementId  FROM 
                    [UnitOfMeasurement](NOLOCK)) WHERE UnitOfMeasurementId IS NULL

                    GO

                    UPDATE User_Order_Basket_Line_Details SET QuantityUOM =1, UnitOfMeasurementId = (SELECT TOP 1 UnitOfMeasurementId  
                    FROM [UnitOfMeasurement](NOLOCK)) WHERE UnitOfMeasurementId IS NULL

                    GO

                    UPDATE User_Order_History_Line_Details SET QuantityUOM =1,UnitOfMeasurementId = (SELECT TOP 1 UnitOfMeasurementId  
                    FROM [UnitOfMeasurement](NOLOCK)) WHERE UnitOfMeasurementId IS NULL

                    GO

                    UPDATE Product_Customer_Price SET UnitOfMeasurementId = (SELECT TOP 1 UnitOfMeasurementId  FROM 
                    [UnitOfMeasurement](NOLOCK)) WHERE UnitOfMeasurementId IS NULL

                    GO

                    UPDATE Promotion_Result SET UnitOfMeasurementId = (SELECT TOP 1 UnitOfMeasurementId  FROM 
                    [UnitOfMeasurement](NOLOCK)) WHERE UnitOfMeasurementId IS NULL

                    GO

                    UPDATE Promotion_Line SET UnitOfMeasurementId = (SELECT TOP 1 UnitOfMeasurementId  FROM 
                    [UnitOfMeasurement](NOLOCK)) WHERE UnitOfMeasurementId IS NULL

                    GO");
        }
        
        public override void Down()
        {
        }
    }
}
