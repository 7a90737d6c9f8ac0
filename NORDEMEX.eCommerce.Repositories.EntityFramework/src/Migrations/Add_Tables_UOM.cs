/*
 * Adds units of measurement. It creates UnitOfMeasurement, UnitOfMeasurement_Group and a detail
 * table that links groups to units with a quantity. It then adds nullable unit references to
 * product, price, customer price, basket, order history and promotion tables, plus a group
 * reference on Product_Detail. Next it rebuilds three indexes, drops five older unit columns and
 * adds a fourteenth PriceConfiguration setting. Most schema steps check INFORMATION_SCHEMA or
 * sys.indexes first, but the column drops and the final update do not. Tables are created before
 * any foreign key points to them, so the Sql calls must stay in this order.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Add_Tables_UOM : DbMigration
    {
        public override void Up()
        {
            // Each table is created only if it is absent from dbo. The detail table comes last
            // because its two foreign keys need the group and unit tables to exist. Qty is NOT
            // NULL with two decimals, so every group line needs a quantity, and a value like 2.505
            // is stored as 2.51.
            Sql(@"IF (NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES 
			                WHERE TABLE_SCHEMA = 'dbo' 
			                AND  TABLE_NAME = 'UnitOfMeasurement'))
                BEGIN
                     CREATE TABLE [dbo].[UnitOfMeasurement](
	                    UnitOfMeasurementId INT IDENTITY(1,1) NOT NULL,
	                    Code NVARCHAR(20) NOT NULL,
	                    [Name] NVARCHAR(50) NOT NULL,
                        CONSTRAINT [PK_UnitOfMeasurement] PRIMARY KEY ([UnitOfMeasurementId] ASC))
                END

                IF (NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES 
			                WHERE TABLE_SCHEMA = 'dbo' 
			                AND  TABLE_NAME = 'UnitOfMeasurement_Group'))
                BEGIN
                     CREATE TABLE [dbo].[UnitOfMeasurement_Group](
	                    UnitOfMeasurementGroupId INT IDENTITY(1,1) NOT NULL,
	                    [Name] NVARCHAR(20) NOT NULL,
	                    [Description] NVARCHAR(50) NOT NULL,
                        CONSTRAINT [PK_UnitOfMeasurementGroup] PRIMARY KEY ([UnitOfMeasurementGroupId] ASC))
                END

                IF (NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES 
			                WHERE TABLE_SCHEMA = 'dbo' 
			                AND  TABLE_NAME = 'UnitOfMeasurement_Group_Detail'))
                BEGIN
                     CREATE TABLE [dbo].[UnitOfMeasurement_Group_Detail](
	                    UnitOfMeasurementGroupDetailId INT IDENTITY(1,1) NOT NULL,
	                    UnitOfMeasurementGroupId INT NOT NULL,
	                    UnitOfMeasurementId INT NOT NULL,
		                Qty DECIMAL(28, 2) NOT NULL
                        CONSTRAINT [PK_UnitOfMeasurementGroupDetail] PRIMARY KEY ([UnitOfMeasurementGroupDetailId] ASC),
		                CONSTRAINT FK_UOMGroupDetailUOMGroup FOREIGN KEY (UnitOfMeasurementGroupId) REFERENCES UnitOfMeasurement_Group(UnitOfMeasurementGroupId),
		                CONSTRAINT FK_UOMGroupDetailUOM FOREIGN KEY (UnitOfMeasurementId) REFERENCES UnitOfMeasurement(UnitOfMeasurementId))
                END");

            // The Product_Detail guard is skipped if either column exists, so both columns are
            // added together or not at all. WITH CHECK validates existing rows against each new
            // foreign key, and none can fail because the added columns start as NULL. Each later
            // block guards one table and adds its UnitOfMeasurementId with a key to
            // UnitOfMeasurement.
            Sql(@"IF (NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.COLUMNS 
		                WHERE (TABLE_NAME = 'Product_Detail') 
		                AND (COLUMN_NAME = 'UnitOfMeasurementId' 
		                OR COLUMN_NAME = 'UnitOfMeasurementGroupId')))
                BEGIN
                        ALTER TABLE [dbo].[Product_Detail]
		                ADD UnitOfMeasurementGroupId INT NULL,
			                UnitOfMeasurementId INT NULL

		                    ALTER TABLE [dbo].[Product_Detail]  WITH CHECK ADD CONSTRAINT [FK_Product_Detail_UOMGroup] FOREIGN KEY([UnitOfMeasurementGroupId])
                                REFERENCES [dbo].[UnitOfMeasurement_Group] ([UnitOfMeasurementGroupId])

		                    ALTER TABLE [dbo].[Product_Detail]  WITH CHECK ADD CONSTRAINT [FK_Product_Detail_UOM] FOREIGN KEY([UnitOfMeasurementId])
                                REFERENCES [dbo].[UnitOfMeasurement] ([UnitOfMeasurementId])
                END

                IF (NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.COLUMNS 
		                WHERE TABLE_NAME = 'Price_Detail'
		                AND COLUMN_NAME = 'UnitOfMeasurementId'))
                BEGIN
                    ALTER TABLE [dbo].[Price_Detail]
	                ADD UnitOfMeasurementId INT NULL

	                ALTER TABLE [dbo].[Price_Detail]  WITH CHECK ADD CONSTRAINT [FK_Price_Detail_UOM] FOREIGN KEY([UnitOfMeasurementId])
                                REFERENCES [dbo].[UnitOfMeasurement] ([UnitOfMeasurementId])
                END

                IF (NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.COLUMNS 
			                                WHERE TABLE_NAME = 'User_Order_Basket_Line_Details'
							                AND COLUMN_NAME = 'UnitOfMeasurementId'))
                BEGIN
                    ALTER TABLE [dbo].[User_Order_Basket_Line_Details]
	                ADD UnitOfMeasurementId INT NULL

	                    ALTER TABLE [dbo].[User_Order_Basket_Line_Details]  WITH CHECK ADD CONSTRAINT [FK_User_Order_Basket_Line_UOM] FOREIGN KEY([UnitOfMeasurementId])
                                REFERENCES [dbo].[UnitOfMeasurement] ([UnitOfMeasurementId])
                END


                IF (NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.COLUMNS 
			                                WHERE TABLE_NAME = 'User_Order_History_Line_Details'
							                AND COLUMN_NAME = 'UnitOfMeasurementId'))
                BEGIN
                    ALTER TABLE [dbo].[User_Order_History_Line_Details]
	                ADD UnitOfMeasurementId INT NULL

	                ALTER TABLE [dbo].[User_Order_History_Line_Details]  WITH CHECK ADD CONSTRAINT [FK_User_Order_History_Line_UOM] FOREIGN KEY([UnitOfMeasurementId])
                                REFERENCES [dbo].[UnitOfMeasurement] ([UnitOfMeasurementId])
                END");

            // Adds a two-decimal quantity column to order history lines when it is missing;
            // existing lines get NULL.
            Sql(@"IF (NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.COLUMNS 
			                                WHERE TABLE_NAME = 'User_Order_History_Line_Details'
							                AND COLUMN_NAME = 'QuantityUOM'))
                BEGIN
                    ALTER TABLE [dbo].[User_Order_History_Line_Details]
	                ADD QuantityUOM DECIMAL(28, 2) NULL
                END");

            // This is the same addition for basket lines, so basket and history rows carry
            // matching columns.
            Sql(@"IF (NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.COLUMNS 
			                                WHERE TABLE_NAME = 'User_Order_Basket_Line_Details'
							                AND COLUMN_NAME = 'QuantityUOM'))
                BEGIN
                    ALTER TABLE [dbo].[User_Order_Basket_Line_Details]
	                ADD QuantityUOM DECIMAL(28, 2) NULL
                END");

            // The update only fills CarrierServiceCode where it is NULL, so codes already set are
            // kept. A rerun changes only rows whose ServiceCode was also NULL.
            Sql("Update Services set CarrierServiceCode = ServiceCode where CarrierServiceCode IS NULL");

            // Customer prices get a nullable unit reference. Rows added earlier in this file, such
            // as DefaultWebPrice, are unaffected.
            Sql(@"IF(NOT EXISTS(SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Product_Customer_Price'
                         AND COLUMN_NAME = 'UnitOfMeasurementId'))
                BEGIN
                    ALTER TABLE[dbo].[Product_Customer_Price]
                    ADD UnitOfMeasurementId INT NULL

                    ALTER TABLE[dbo].[Product_Customer_Price]  WITH CHECK ADD CONSTRAINT[FK_Product_Customer_Price_UOM] FOREIGN KEY([UnitOfMeasurementId])
                                REFERENCES[dbo].[UnitOfMeasurement]([UnitOfMeasurementId])
                END");

            // Promotion lines get a unit reference here, before the drop step below removes their
            // old UnitCode column.
            Sql(@"IF(NOT EXISTS(SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Promotion_Line'
                           AND COLUMN_NAME = 'UnitOfMeasurementId'))
                BEGIN
                    ALTER TABLE[dbo].[Promotion_Line]
                    ADD UnitOfMeasurementId INT NULL

                    ALTER TABLE[dbo].[Promotion_Line]  WITH CHECK ADD CONSTRAINT[FK_Promotion_Line_UOM] FOREIGN KEY([UnitOfMeasurementId])
                                REFERENCES[dbo].[UnitOfMeasurement]([UnitOfMeasurementId])
                END");

            // Promotion results get a unit reference here, before the drop step below removes
            // PromotionOfferUnit.
            Sql(@"IF(NOT EXISTS(SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Promotion_Result'
                            AND COLUMN_NAME = 'UnitOfMeasurementId'))
                BEGIN
                    ALTER TABLE[dbo].[Promotion_Result]
                    ADD UnitOfMeasurementId INT NULL

                    ALTER TABLE[dbo].[Promotion_Result]  WITH CHECK ADD CONSTRAINT[FK_Promotion_Result_UOM] FOREIGN KEY([UnitOfMeasurementId])
                                REFERENCES[dbo].[UnitOfMeasurement]([UnitOfMeasurementId])
                END");

            // Each index is rebuilt only if it already exists, keyed on ProductBOId and on Style.
            // Neither recreated INCLUDE list names SaleUnit. Running these rebuilds before the
            // column drops means these indexes do not refer to that column when it is removed,
            // since SQL Server refuses to drop a column an index uses.
            Sql(@"IF EXISTS (SELECT * FROM sys.indexes WHERE name='IX_Product_Detail_ProductBOId_INCLUDE_Many_Column' 
	                AND object_id = OBJECT_ID('[dbo].[Product_Detail]'))
                BEGIN
	                DROP INDEX IX_Product_Detail_ProductBOId_INCLUDE_Many_Column ON [dbo].[Product_Detail]

	                CREATE NONCLUSTERED INDEX [IX_Product_Detail_ProductBOId_INCLUDE_Many_Column] ON [dbo].[Product_Detail]
	                (
		                [ProductBOId] ASC
	                )
	                INCLUDE([ProductDetailId],[ProductGenericId],[ProductDetailCode],[ProductDetailName],[ProductDetailDescription],[ProductDetailSKUCode],[ProductDetailStockAvailableFlag],[ProductDetailHyperLink],[ProductDetailTaxCodeLookupId],[ProductType],[ProductDetailAvailableForSaleFlag],[ProductDetailGenericDefaultFlag],[ProductDetailActiveFlag],[ProductDetailBOExistsFlag],[ColourId],[SizeId],[ConfigurationId],[BrandId],[DvpId],[DateTimeStamp],[IsOnPromotion],[CaseSize],[Weight],[WeightUnit],[Volume],[VolumeUnit],[Height],[HeightUnit],[Width],[WidthUnit],[Length],[LengthUnit],[HoldSalesScore],[ProductDetailDescription2],[TextField1],[TextField2],[TextField3],[TextField4],[Style],[GtinNumber],[SizeGroupingId],[YNField1],[DefaultMediaId],[AltImage],[PackagingId]) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                END

                IF EXISTS (SELECT * FROM sys.indexes WHERE name='IX_Product_Detail_Style' 
	                AND object_id = OBJECT_ID('[dbo].[Product_Detail]'))
                BEGIN
	                DROP INDEX IX_Product_Detail_Style ON [dbo].[Product_Detail]

	                CREATE NONCLUSTERED INDEX [IX_Product_Detail_Style] ON [dbo].[Product_Detail]
	                (
		                [Style] ASC
	                )
	                INCLUDE([ProductDetailId],[ProductGenericId],[ProductDetailCode],[ProductDetailName],[ProductDetailDescription],[ProductDetailSKUCode],[ProductDetailStockAvailableFlag],[ProductDetailHyperLink],[ProductDetailTaxCodeLookupId],[ProductType],[ProductDetailAvailableForSaleFlag],[ProductDetailGenericDefaultFlag],[ProductDetailActiveFlag],[ProductDetailBOExistsFlag],[ColourId],[SizeId],[ConfigurationId],[BrandId],[DvpId],[DateTimeStamp],[IsOnPromotion],[ProductBOId],[CaseSize],[Weight],[WeightUnit],[Volume],[VolumeUnit],[Height],[HeightUnit],[Width],[WidthUnit],[Length],[LengthUnit],[HoldSalesScore],[ProductDetailDescription2],[TextField1],[TextField2],[TextField3],[TextField4],[GtinNumber],[SizeGroupingId],[YNField1],[DefaultMediaId],[AltImage],[PackagingId]) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                END");

            // The rebuilt unique key is ProductDetailId, CurrencyId, UnitType and WarehouseCode,
            // without UnitCode, which is dropped below. Creation fails if existing rows repeat
            // that combination. With IGNORE_DUP_KEY OFF, later duplicate inserts raise an error
            // instead of being skipped.
            Sql(@"IF EXISTS (SELECT * FROM sys.indexes WHERE name='XAK1Product_Prices' 
	                AND object_id = OBJECT_ID('[dbo].[Product_Prices]'))
                BEGIN
	                DROP INDEX XAK1Product_Prices ON [dbo].[Product_Prices]

	                CREATE UNIQUE NONCLUSTERED INDEX [XAK1Product_Prices] ON [dbo].[Product_Prices]
	                (
		                [ProductDetailId] ASC,
		                [CurrencyId] ASC,
		                [UnitType] ASC,
		                [WarehouseCode] ASC
	                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                END");

            // There is no guard here, so each of the five columns must still exist when this batch
            // runs. Nothing in this migration copies their values into the new UnitOfMeasurementId
            // columns. This step must follow the index rebuilds above.
            Sql(@"ALTER TABLE Product_Detail
	            DROP COLUMN SaleUnit;

                ALTER TABLE Promotion_Line
                DROP COLUMN UnitCode;
                
                ALTER TABLE Product_Prices
                DROP COLUMN UnitCode;

                ALTER TABLE Price_Detail
                DROP COLUMN UnitCode;

                ALTER TABLE Promotion_Result
                DROP COLUMN PromotionOfferUnit;");

            // Sets column 14 to false and rewrites the notes with fourteen items. Items 1 to 13
            // match the text written by AddDefaultPriceBuildProduct. With no PriceConfiguration
            // row, the update simply changes nothing.
            Sql(@"UPDATE System_Configuration SET 
		                SystemConfigColumn14 = 'false',
		                Notes = '1-Show Retail Price Without AddtoBasket (true/false) 2-Replace Zero Prices (true/false) 3-Display PriceList and Sales Price labels (true/false) 4-PriceList Price Label 5-Sales Price Label 6-Show RRP Price (true/false - applied for login/logout both) 7-RRP Price Label 8-Show POR Percentage (true/false - applied for login/logout both) 9-POR Percentage Label 10-Trade price list name 11-Cost price list name 12-Retail price list name 13-Build Product Default Price list code (keep empty if not want to use) 14-Display Unit Of Measurement (true,false)',
		                DateTimeStamp = GETDATE(),
		                ReleaseVersion = '6.6.0',
		                SetupOnSite = 0
                WHERE SystemConfigType = 'PriceConfiguration'
                ");
        }
        
        public override void Down()
        {
        }
    }
}
