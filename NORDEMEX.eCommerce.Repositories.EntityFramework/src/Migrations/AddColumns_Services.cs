/*
 * Extends the Services table with two shipping flags and adds a Product_Services link table that
 * joins Product_Detail rows to Services rows, with an index on each of its two foreign key
 * columns. Every schema step checks the catalog first, so Up can be rerun against a database that
 * already has some of these objects. The closing UPDATE has no such check and resets both flags on
 * every run.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddColumns_Services : DbMigration
    {
        public override void Up()
        {
            // COL_LENGTH yields NULL for a missing column. A column added as nullable keeps NULL
            // in existing rows even with DEFAULT 1, which is why the last statement of Up fills
            // both columns.
            Sql(@"IF COL_LENGTH('dbo.Services', 'ShipAnyProduct') IS NULL
                BEGIN
                    ALTER TABLE dbo.Services 
	                ADD ShipAnyProduct BIT DEFAULT 1 NULL
                END

                IF COL_LENGTH('dbo.Services', 'CanShipSetting') IS NULL
                BEGIN
                    ALTER TABLE dbo.Services 
	                ADD CanShipSetting BIT NULL
                END");

            // Product_Detail and Services must already exist, or the foreign key constraints make
            // the CREATE TABLE fail.
            Sql(@"IF OBJECT_ID('dbo.Product_Services') IS NULL
                    BEGIN
                        CREATE TABLE Product_Services(
		                    ProductServiceId INT NOT NULL IDENTITY,
		                    ProductDetailId INT NOT NULL,
		                    ServiceId INT NOT NULL,
		                    DateTimeStamp DATETIME DEFAULT GETDATE(),
		                    CONSTRAINT PK_Product_Services PRIMARY KEY (ProductServiceId),
		                    CONSTRAINT FK_Product_Services_Product_Detail FOREIGN KEY (ProductDetailId) REFERENCES dbo.Product_Detail(ProductDetailId),
		                    CONSTRAINT FK_Product_Services_Services FOREIGN KEY (ServiceId) REFERENCES dbo.[Services](ServiceId)
	                    );
                END");

            // The guard matches the index by name and table, so an index on ServiceId under
            // another name does not stop this one from being created.
            Sql(
                @"IF NOT EXISTS(SELECT * FROM sys.indexes WHERE name='IX_Product_Services_ServiceId' AND object_id = OBJECT_ID('Product_Services'))
                BEGIN
	                CREATE NONCLUSTERED INDEX [IX_Product_Services_ServiceId] ON [dbo].[Product_Services]
	                (
		                [ServiceId] ASC
	                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                END");

            Sql(
                @"IF NOT EXISTS(SELECT * FROM sys.indexes WHERE name='IX_Product_Services_ProductDetailId' AND object_id = OBJECT_ID('Product_Services'))
                BEGIN
	                CREATE NONCLUSTERED INDEX [IX_Product_Services_ProductDetailId] ON [dbo].[Product_Services]
	                (
		                [ProductDetailId] ASC
	                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                END");

            // Runs as its own command after the ALTER TABLE statements, so the new column names
            // resolve. It has no WHERE clause: every Services row gets ShipAnyProduct 1 and
            // CanShipSetting 0, overwriting any values set since.
            Sql("UPDATE Services SET ShipAnyProduct = 1, CanShipSetting = 0");
        }
        
        /// <summary>
        /// Down issues no SQL, so migrating below this migration removes only its history entry;
        /// the columns, table and indexes stay.
        /// </summary>
        public override void Down()
        {
        }
    }
}
