/*
 * Sets up a change flag for the pricing cache and the SQL Server triggers that raise it. Up
 * removes any ClearPricingCache row of DictionaryType 'Y' from dbo.Dictionary_Lookup and makes
 * sure one exists under DictionaryType 'System', starting at 'N'. It then drops and recreates
 * AFTER INSERT, DELETE, UPDATE triggers on thirteen promotion and price tables, and each trigger
 * sets that row's DictionaryColumn2 to 'Y'. Down drops the same thirteen triggers. The triggers
 * only ever write 'Y', so the flag stays 'Y' until some other code writes a different value.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class ClearPricingCacheCreateTriggerNew1 : DbMigration
    {
        /// <summary>
        /// The steps run in this order: fix the Dictionary_Lookup row, drop all thirteen triggers,
        /// then create all thirteen. Every drop comes before any create because CREATE TRIGGER
        /// fails if a trigger with that name already exists. The row setup and the triggers work on
        /// different tables, so their order against each other does not change the result.
        /// </summary>
        public override void Up()
        {
            // The 'Y' and 'System' rows have different DictionaryType values, so this delete never
            // touches the row that the next statement checks or inserts. If there are several
            // matching 'Y' rows, all of them are deleted.
            Sql(@"IF EXISTS (SELECT * FROM dbo.Dictionary_Lookup WHERE DictionaryType='Y' AND DictionaryColumn1='ClearPricingCache')
                BEGIN
	                Delete FROM dbo.Dictionary_Lookup WHERE DictionaryType='Y' AND DictionaryColumn1='ClearPricingCache'
                END");
            // The insert runs only when no 'System' ClearPricingCache row exists. An existing row
            // keeps its current value: if it already holds 'Y', it is not reset to 'N'. A new row
            // gets 'N' and a DateTimeStamp from GETDATE(), which is the database server's local
            // time.
            Sql(@"IF Not EXISTS (SELECT * FROM dbo.Dictionary_Lookup WHERE DictionaryType='System' AND DictionaryColumn1='ClearPricingCache')
                    BEGIN
	                    INSERT INTO dbo.Dictionary_Lookup (DictionaryType,DictionaryColumn1,DictionaryColumn2,DateTimeStamp) VALUES  ('System','ClearPricingCache','N',GETDATE())
                    END");
            // Each block like this drops a trigger only if sys.objects lists a trigger ('TR') with
            // that name. This lets Up run on databases that already have these triggers and on
            // databases that don't, without the CREATE statements below failing on a name clash.
            Sql(@"IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Promotion_Group_Link')
                BEGIN
	                DROP TRIGGER TR_Promotion_Group_Link
                END");
            Sql(@"IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Promotion_Line')
                BEGIN
	                DROP TRIGGER TR_Promotion_Line
                END");
            Sql(@"IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Promotion_Header')
                BEGIN
	                DROP TRIGGER TR_Promotion_Header
                END	");
            Sql(@"
                IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Promotion_Group')
                BEGIN
	                DROP TRIGGER TR_Promotion_Group
                END");
            Sql(@"IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Promotion')
                BEGIN
	                DROP TRIGGER TR_Promotion
                END
                ");
            Sql(@" IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Promotion_List_Line')
                    BEGIN
	                    DROP TRIGGER TR_Promotion_List_Line
                    END");
            Sql(@"IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Promotion_List_Header')
                BEGIN
	                DROP TRIGGER TR_Promotion_List_Header
                END
                ");
            Sql(@"IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Promotion_List')
                BEGIN
	                DROP TRIGGER TR_Promotion_List
                END");
            // The drops from here on cover the price tables. They use the same exists-then-drop
            // pattern as the promotion triggers above.
            Sql(@"IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Price_Pointer')
                BEGIN
	                DROP TRIGGER TR_Price_Pointer
                END
                ");
            Sql(@"IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Price_Break')
                BEGIN
	                DROP TRIGGER TR_Price_Break
                END
                ");
            Sql(@"IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Price_Detail')
                BEGIN
	                DROP TRIGGER TR_Price_Detail
                END
                ");
            Sql(@"
                IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Price_List')
                BEGIN
	                DROP TRIGGER TR_Price_List
                END");
            // This is the last drop. By the time the first CREATE below runs, none of the thirteen
            // trigger names is in use.
            Sql(@"IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Product_Prices')
                BEGIN
	                DROP TRIGGER TR_Product_Prices
                END");
            // Each CREATE TRIGGER is sent in its own Sql call because SQL Server requires CREATE
            // TRIGGER to be the first statement in its batch. The trigger fires once per statement
            // on the table, whatever the row count, so a DELETE that matches no rows still sets
            // the flag. If the 'System' row is missing, the trigger does nothing. If it already
            // holds 'Y', writing 'Y' again changes nothing. The UPDATE hits every matching
            // 'System' row, so duplicate rows would all be flagged.
            Sql(@"CREATE TRIGGER TR_Promotion_Group_Link
                   ON  [dbo].[Promotion_Group_Link]
                   AFTER INSERT,DELETE,UPDATE
                AS 
                BEGIN	   
	                IF EXISTS (SELECT TOP 1 * FROM dbo.Dictionary_Lookup WHERE DictionaryType='System' AND DictionaryColumn1='ClearPricingCache')
	                BEGIN
		                UPDATE dbo.Dictionary_Lookup SET DictionaryColumn2='Y' WHERE DictionaryType='System' AND DictionaryColumn1='ClearPricingCache'		
                    END
                END");
            Sql(@"CREATE TRIGGER TR_Promotion_Line
                   ON  [dbo].Promotion_Line
                   AFTER INSERT,DELETE,UPDATE
                AS 
                BEGIN	   
	                IF EXISTS (SELECT TOP 1 * FROM dbo.Dictionary_Lookup WHERE DictionaryType='System' AND DictionaryColumn1='ClearPricingCache')
	                BEGIN
		                UPDATE dbo.Dictionary_Lookup SET DictionaryColumn2='Y' WHERE DictionaryType='System' AND DictionaryColumn1='ClearPricingCache'		
                    END
                END");
            Sql(@"CREATE TRIGGER TR_Promotion_Header
                   ON  [dbo].Promotion_Header
                   AFTER INSERT,DELETE,UPDATE
                AS 
                BEGIN	   
	                IF EXISTS (SELECT TOP 1 * FROM dbo.Dictionary_Lookup WHERE DictionaryType='System' AND DictionaryColumn1='ClearPricingCache')
	                BEGIN
		                UPDATE dbo.Dictionary_Lookup SET DictionaryColumn2='Y' WHERE DictionaryType='System' AND DictionaryColumn1='ClearPricingCache'		
                    END
                END");
            Sql(@"CREATE TRIGGER TR_Promotion_Group
                   ON  [dbo].Promotion_Group
                   AFTER INSERT,DELETE,UPDATE
                AS 
                BEGIN	   
	                IF EXISTS (SELECT TOP 1 * FROM dbo.Dictionary_Lookup WHERE DictionaryType='System' AND DictionaryColumn1='ClearPricingCache')
	                BEGIN
		                UPDATE dbo.Dictionary_Lookup SET DictionaryColumn2='Y' WHERE DictionaryType='System' AND DictionaryColumn1='ClearPricingCache'		
                    END
                END");
            // This trigger body is the same as the others. Changes to dbo.Promotion itself raise
            // the same single flag as changes to its child tables, so nothing tells which table
            // changed.
            Sql(@"CREATE TRIGGER TR_Promotion
                   ON  [dbo].Promotion
                   AFTER INSERT,DELETE,UPDATE
                AS 
                BEGIN	   
	                IF EXISTS (SELECT TOP 1 * FROM dbo.Dictionary_Lookup WHERE DictionaryType='System' AND DictionaryColumn1='ClearPricingCache')
	                BEGIN
		                UPDATE dbo.Dictionary_Lookup SET DictionaryColumn2='Y' WHERE DictionaryType='System' AND DictionaryColumn1='ClearPricingCache'		
                    END
                END");
            Sql(@"CREATE TRIGGER TR_Promotion_List_Line
                   ON  [dbo].Promotion_List_Line
                   AFTER INSERT,DELETE,UPDATE
                AS 
                BEGIN	   
	                IF EXISTS (SELECT TOP 1 * FROM dbo.Dictionary_Lookup WHERE DictionaryType='System' AND DictionaryColumn1='ClearPricingCache')
	                BEGIN
		                UPDATE dbo.Dictionary_Lookup SET DictionaryColumn2='Y' WHERE DictionaryType='System' AND DictionaryColumn1='ClearPricingCache'		
                    END
                END");
            Sql(@"CREATE TRIGGER TR_Promotion_List_Header
                   ON  [dbo].Promotion_List_Header
                   AFTER INSERT,DELETE,UPDATE
                AS 
                BEGIN	   
	                IF EXISTS (SELECT TOP 1 * FROM dbo.Dictionary_Lookup WHERE DictionaryType='System' AND DictionaryColumn1='ClearPricingCache')
	                BEGIN
		                UPDATE dbo.Dictionary_Lookup SET DictionaryColumn2='Y' WHERE DictionaryType='System' AND DictionaryColumn1='ClearPricingCache'		
                    END
                END");
            Sql(@"CREATE TRIGGER TR_Promotion_List
                    ON  [dbo].Promotion_List
                    AFTER INSERT,DELETE,UPDATE
                AS 
                BEGIN	   
	                IF EXISTS (SELECT TOP 1 * FROM dbo.Dictionary_Lookup WHERE DictionaryType='System' AND DictionaryColumn1='ClearPricingCache')
	                BEGIN
		                UPDATE dbo.Dictionary_Lookup SET DictionaryColumn2='Y' WHERE DictionaryType='System' AND DictionaryColumn1='ClearPricingCache'		
                    END
                END");
            // The price-side triggers start here. They write to the same Dictionary_Lookup row as
            // the promotion triggers, so a price edit and a promotion edit look the same to
            // anything reading the flag.
            Sql(@"CREATE TRIGGER TR_Price_Pointer
                   ON  [dbo].Price_Pointer
                   AFTER INSERT,DELETE,UPDATE
                AS 
                BEGIN	   
	                IF EXISTS (SELECT TOP 1 * FROM dbo.Dictionary_Lookup WHERE DictionaryType='System' AND DictionaryColumn1='ClearPricingCache')
	                BEGIN
		                UPDATE dbo.Dictionary_Lookup SET DictionaryColumn2='Y' WHERE DictionaryType='System' AND DictionaryColumn1='ClearPricingCache'		
                    END
                END");
            Sql(@"CREATE TRIGGER TR_Price_Break
               ON  [dbo].Price_Break
               AFTER INSERT,DELETE,UPDATE
            AS 
            BEGIN	   
	            IF EXISTS (SELECT TOP 1 * FROM dbo.Dictionary_Lookup WHERE DictionaryType='System' AND DictionaryColumn1='ClearPricingCache')
	            BEGIN
		            UPDATE dbo.Dictionary_Lookup SET DictionaryColumn2='Y' WHERE DictionaryType='System' AND DictionaryColumn1='ClearPricingCache'		
                END
            END");
            Sql(@"CREATE TRIGGER TR_Price_Detail
                   ON  [dbo].Price_Detail
                   AFTER INSERT,DELETE,UPDATE
                AS 
                BEGIN	   
	                IF EXISTS (SELECT TOP 1 * FROM dbo.Dictionary_Lookup WHERE DictionaryType='System' AND DictionaryColumn1='ClearPricingCache')
	                BEGIN
		                UPDATE dbo.Dictionary_Lookup SET DictionaryColumn2='Y' WHERE DictionaryType='System' AND DictionaryColumn1='ClearPricingCache'		
                    END
                END");
            Sql(@"CREATE TRIGGER TR_Price_List
                   ON  [dbo].Price_List
                   AFTER INSERT,DELETE,UPDATE
                AS 
                BEGIN	   
	                IF EXISTS (SELECT TOP 1 * FROM dbo.Dictionary_Lookup WHERE DictionaryType='System' AND DictionaryColumn1='ClearPricingCache')
	                BEGIN
		                UPDATE dbo.Dictionary_Lookup SET DictionaryColumn2='Y' WHERE DictionaryType='System' AND DictionaryColumn1='ClearPricingCache'		
                    END
                END");
            // This is the last of the thirteen triggers. Once Up finishes, inserts, updates and
            // deletes on dbo.Product_Prices also set DictionaryColumn2 to 'Y'.
            Sql(@"CREATE TRIGGER TR_Product_Prices 
                   ON  [dbo].Product_Prices 
                   AFTER INSERT,DELETE,UPDATE
                AS 
                BEGIN	   
	                IF EXISTS (SELECT TOP 1 * FROM dbo.Dictionary_Lookup WHERE DictionaryType='System' AND DictionaryColumn1='ClearPricingCache')
	                BEGIN
		                UPDATE dbo.Dictionary_Lookup SET DictionaryColumn2='Y' WHERE DictionaryType='System' AND DictionaryColumn1='ClearPricingCache'		
                    END
                END");
        }
        
        /// <summary>
        /// Down removes only the thirteen triggers and leaves the Dictionary_Lookup rows as Up left
        /// them. Every drop is guarded, so Down also succeeds when some triggers are already gone.
        /// </summary>
        public override void Down()
        {
            // These drops use the same sys.objects check as the ones in Up. A missing trigger is
            // skipped and does not raise an error.
            Sql(@"IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Promotion_Group_Link')
                BEGIN
	                DROP TRIGGER TR_Promotion_Group_Link
                END");
            Sql(@"IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Promotion_Line')
                BEGIN
	                DROP TRIGGER TR_Promotion_Line
                END");
            Sql(@"IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Promotion_Header')
                BEGIN
	                DROP TRIGGER TR_Promotion_Header
                END	");
            Sql(@"
                IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Promotion_Group')
                BEGIN
	                DROP TRIGGER TR_Promotion_Group
                END");
            Sql(@"IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Promotion')
                BEGIN
	                DROP TRIGGER TR_Promotion
                END
                ");
            Sql(@" IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Promotion_List_Line')
                    BEGIN
	                    DROP TRIGGER TR_Promotion_List_Line
                    END");
            Sql(@"IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Promotion_List_Header')
                BEGIN
	                DROP TRIGGER TR_Promotion_List_Header
                END
                ");
            Sql(@"IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Promotion_List')
                BEGIN
	                DROP TRIGGER TR_Promotion_List
                END");
            Sql(@"IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Price_Pointer')
                BEGIN
	                DROP TRIGGER TR_Price_Pointer
                END
                ");
            Sql(@"IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Price_Break')
                BEGIN
	                DROP TRIGGER TR_Price_Break
                END
                ");
            Sql(@"IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Price_Detail')
                BEGIN
	                DROP TRIGGER TR_Price_Detail
                END
                ");
            Sql(@"
                IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Price_List')
                BEGIN
	                DROP TRIGGER TR_Price_List
                END");
            // After this drop, changes to the pricing and promotion tables no longer touch
            // DictionaryColumn2.
            Sql(@"IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Product_Prices')
                BEGIN
	                DROP TRIGGER TR_Product_Prices
                END");
        }
    }
}
