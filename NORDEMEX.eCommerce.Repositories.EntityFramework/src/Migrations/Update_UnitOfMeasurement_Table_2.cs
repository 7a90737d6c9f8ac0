/*
 * Makes ten unit-of-measurement columns across eight tables NOT NULL, rebuilds their nonclustered
 * indexes, then adds two lookup indexes. SQL Server rejects ALTER COLUMN on an int column that an
 * index uses. Up therefore first drops each index if it is present, then alters the columns, then
 * recreates the same indexes under the same names. Changing the order of these three phases would
 * make the ALTER statements fail or leave indexes missing.
 */
using System.Data.Entity.Migrations;
    
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class Update_UnitOfMeasurement_Table_2 : DbMigration
    {
        /// <summary>
        /// Only the drop phase and the last two new indexes check whether the index exists. The
        /// ALTER and recreate statements run without any check.
        /// </summary>
        public override void Up()
        {

            // Each drop is guarded by a sys.indexes lookup tied to the table through OBJECT_ID. A
            // database that lacks the index, or has one of that name on another table, skips the
            // drop instead of raising an error.
            Sql(@"IF EXISTS (SELECT * FROM sys.indexes WHERE name='IX_UnitOfMeasurement_Group_Detail_UnitOfMeasurementGroupId' 
	                AND object_id = OBJECT_ID('[dbo].[UnitOfMeasurement_Group_Detail]'))
                BEGIN
	               DROP INDEX IX_UnitOfMeasurement_Group_Detail_UnitOfMeasurementGroupId ON UnitOfMeasurement_Group_Detail;
                END");

            // Both UnitOfMeasurement_Group_Detail columns are altered below, so both of its
            // indexes must be gone first.
            Sql(@"IF EXISTS (SELECT * FROM sys.indexes WHERE name='IX_UnitOfMeasurement_Group_Detail_UnitOfMeasurementId' 
	                AND object_id = OBJECT_ID('[dbo].[UnitOfMeasurement_Group_Detail]'))
                BEGIN
	                DROP INDEX IX_UnitOfMeasurement_Group_Detail_UnitOfMeasurementId ON UnitOfMeasurement_Group_Detail;
                END");

            Sql(@"IF EXISTS (SELECT * FROM sys.indexes WHERE name='IX_Price_Detail_UnitOfMeasurementId' 
	                AND object_id = OBJECT_ID('[dbo].[Price_Detail]'))
                BEGIN
	               DROP INDEX IX_Price_Detail_UnitOfMeasurementId ON Price_Detail;
                END");

            // Product_Detail likewise has two indexed columns that are changed below.
            Sql(@"IF EXISTS (SELECT * FROM sys.indexes WHERE name='IX_Product_Detail_UnitOfMeasurementGroupId' 
	                AND object_id = OBJECT_ID('[dbo].[Product_Detail]'))
                BEGIN
	                DROP INDEX IX_Product_Detail_UnitOfMeasurementGroupId ON Product_Detail;
                END");

            Sql(@"IF EXISTS (SELECT * FROM sys.indexes WHERE name='IX_Product_Detail_UnitOfMeasurementId' 
	                AND object_id = OBJECT_ID('[dbo].[Product_Detail]'))
                BEGIN
	                DROP INDEX IX_Product_Detail_UnitOfMeasurementId ON Product_Detail;
                END");

            Sql(@"IF EXISTS (SELECT * FROM sys.indexes WHERE name='IX_User_Order_Basket_Line_Details_UnitOfMeasurementId' 
	                AND object_id = OBJECT_ID('[dbo].[User_Order_Basket_Line_Details]'))
                BEGIN
	                DROP INDEX IX_User_Order_Basket_Line_Details_UnitOfMeasurementId ON User_Order_Basket_Line_Details;
                END");

            Sql(@"IF EXISTS (SELECT * FROM sys.indexes WHERE name='IX_User_Order_History_Line_Details_UnitOfMeasurementId' 
	                AND object_id = OBJECT_ID('[dbo].[User_Order_History_Line_Details]'))
                BEGIN
	                DROP INDEX IX_User_Order_History_Line_Details_UnitOfMeasurementId ON User_Order_History_Line_Details;
                END");

            Sql(@"IF EXISTS (SELECT * FROM sys.indexes WHERE name='IX_Product_Customer_Price_UnitOfMeasurementId' 
	                AND object_id = OBJECT_ID('[dbo].[Product_Customer_Price]'))
                BEGIN
                    DROP INDEX IX_Product_Customer_Price_UnitOfMeasurementId ON Product_Customer_Price;
                END");

            Sql(@"IF EXISTS (SELECT * FROM sys.indexes WHERE name='IX_Promotion_Line_UnitOfMeasurementId' 
	                AND object_id = OBJECT_ID('[dbo].[Promotion_Line]'))
                BEGIN
	                 DROP INDEX IX_Promotion_Line_UnitOfMeasurementId ON Promotion_Line;
                END");

            Sql(@"IF EXISTS (SELECT * FROM sys.indexes WHERE name='IX_Promotion_Result_UnitOfMeasurementId' 
	                AND object_id = OBJECT_ID('[dbo].[Promotion_Result]'))
                BEGIN
	                  DROP INDEX IX_Promotion_Result_UnitOfMeasurementId ON Promotion_Result;
                END");

            // With the indexes gone, each column can be changed to NOT NULL. This step fails if
            // any existing row still holds NULL in that column, so such rows must be filled in
            // before it runs.
            Sql(@"ALTER TABLE [User_Order_History_Line_Details]
                ALTER COLUMN [UnitOfMeasurementId] int NOT NULL");

            Sql(@"ALTER TABLE [User_Order_Basket_Line_Details]
                ALTER COLUMN [UnitOfMeasurementId] int NOT NULL");


            // Promotion_Line is set NOT NULL here. Update_Alter_Column_In_Promotion_Line_table,
            // whose Id timestamp is later, relaxes it back to NULL.
            Sql(@"ALTER TABLE [Promotion_Line]
                ALTER COLUMN [UnitOfMeasurementId] int NOT NULL");


            Sql(@"ALTER TABLE [Promotion_Result]
                ALTER COLUMN [UnitOfMeasurementId] int NOT NULL");


            Sql(@"ALTER TABLE [Product_Customer_Price]
                ALTER COLUMN [UnitOfMeasurementId] int NOT NULL");



            Sql(@"ALTER TABLE [UnitOfMeasurement_Group_Detail]
                ALTER COLUMN [UnitOfMeasurementGroupId] int NOT NULL");


            Sql(@"ALTER TABLE [UnitOfMeasurement_Group_Detail]
                ALTER COLUMN [UnitOfMeasurementId] int NOT NULL");


            // Product_Detail has both its group and unit columns tightened; these are the two
            // whose indexes were dropped earlier.
            Sql(@"ALTER TABLE [Product_Detail]
                ALTER COLUMN [UnitOfMeasurementGroupId] int NOT NULL");

            Sql(@"ALTER TABLE [Product_Detail]
                ALTER COLUMN [UnitOfMeasurementId] int NOT NULL");


            Sql(@"ALTER TABLE [Price_Detail]
                ALTER COLUMN [UnitOfMeasurementId] int NOT NULL");


            // The recreate phase uses plain CREATE with no existence check. It relies on the drop
            // phase having removed every index of the same name, so running it while such an index
            // still exists fails. The WITH options are SQL Server defaults written out in full.
            // ONLINE = OFF locks the table while each index builds.
            Sql(@"CREATE NONCLUSTERED INDEX [IX_Promotion_Line_UnitOfMeasurementId] ON [dbo].[Promotion_Line]
	                (
		                [UnitOfMeasurementId] ASC
	                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");


            Sql(@"CREATE NONCLUSTERED INDEX [IX_Promotion_Result_UnitOfMeasurementId] ON [dbo].[Promotion_Result]
	                (
		                [UnitOfMeasurementId] ASC
	                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");


            Sql(@"CREATE NONCLUSTERED INDEX [IX_Product_Customer_Price_UnitOfMeasurementId] ON [dbo].[Product_Customer_Price]
	                (
		                [UnitOfMeasurementId] ASC
	                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");


            Sql(@"CREATE NONCLUSTERED INDEX [IX_User_Order_Basket_Line_Details_UnitOfMeasurementId] ON [dbo].[User_Order_Basket_Line_Details]
	                (
		                [UnitOfMeasurementId] ASC
	                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");


            Sql(@"CREATE NONCLUSTERED INDEX [IX_User_Order_History_Line_Details_UnitOfMeasurementId] ON [dbo].[User_Order_History_Line_Details]
	                (
		                [UnitOfMeasurementId] ASC
	                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");



            Sql(@"CREATE NONCLUSTERED INDEX [IX_UnitOfMeasurement_Group_Detail_UnitOfMeasurementId] ON [dbo].[UnitOfMeasurement_Group_Detail]
	                (
		                [UnitOfMeasurementId] ASC
	                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");


            // This index and the one above replace the two dropped from
            // UnitOfMeasurement_Group_Detail, one for each altered column.
            Sql(@"CREATE NONCLUSTERED INDEX [IX_UnitOfMeasurement_Group_Detail_UnitOfMeasurementGroupId] ON [dbo].[UnitOfMeasurement_Group_Detail]
	                (
		                [UnitOfMeasurementGroupId] ASC
	                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");


            Sql(@"CREATE NONCLUSTERED INDEX [IX_Price_Detail_UnitOfMeasurementId] ON [dbo].[Price_Detail]
                (
	                [UnitOfMeasurementId] ASC
                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");

            Sql(@"CREATE NONCLUSTERED INDEX [IX_Product_Detail_UnitOfMeasurementGroupId] ON [dbo].[Product_Detail]
	                (
		                [UnitOfMeasurementGroupId] ASC
	                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");

            // This is the last of the ten recreated indexes. After it runs, every index dropped at
            // the start exists again under its old name.
            Sql(@"CREATE NONCLUSTERED INDEX [IX_Product_Detail_UnitOfMeasurementId] ON [dbo].[Product_Detail]
	                (
		                [UnitOfMeasurementId] ASC
	                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");

            // These two indexes are not among those dropped, so they are created only when absent.
            // Rerunning this part does nothing once they exist.
            Sql(@"IF NOT EXISTS (SELECT * FROM sys.indexes WHERE name='Product_BackOffice_Links_ProductBOGroupId' 
	                AND object_id = OBJECT_ID('[dbo].[Product_BackOffice_Links]'))
                BEGIN
	              CREATE NONCLUSTERED INDEX [Product_BackOffice_Links_ProductBOGroupId]
                    ON [dbo].[Product_BackOffice_Links] ([ProductBOGroupId])
                END");

            // The composite key is BreakQuantity then Value, and PriceDetailId is stored as an
            // included column. A search on break quantity can then return the owning price detail
            // from the index alone, without a key lookup into the table.
            Sql(@"IF NOT EXISTS (SELECT * FROM sys.indexes WHERE name='Price_Break_Value_BreakQuantity' 
	                AND object_id = OBJECT_ID('[dbo].[Price_Break]'))
                BEGIN
	              CREATE NONCLUSTERED INDEX [Price_Break_Value_BreakQuantity]
                  ON [dbo].[Price_Break] ([BreakQuantity],[Value])
                  INCLUDE ([PriceDetailId])
                END");
                        
                    
        }
        
        /// <summary>
        /// Down is empty, so rolling this migration back leaves the columns NOT NULL and every
        /// index in place.
        /// </summary>
        public override void Down()
        {
        }
    }
}
