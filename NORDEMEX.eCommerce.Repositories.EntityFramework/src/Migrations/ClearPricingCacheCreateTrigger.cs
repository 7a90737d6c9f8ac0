namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    using System.CodeDom.Compiler;
    
    public sealed partial class ClearPricingCacheCreateTrigger : DbMigration
    {
        /// <summary>
        /// Each trigger is created in its own Sql call because CREATE TRIGGER must be the first
        /// statement in a T-SQL batch. The thirteen triggers below share one body, so a change to
        /// the flag logic has to be made in every one of them.
        /// </summary>
        public override void Up()
        {
            
           // This row must be inserted before the triggers are created. Each trigger first checks
           // that the row exists and does nothing without it. The insert has no existence check,
           // so running it a second time adds a duplicate row, and the triggers then set 'Y' on
           // every copy.
           this.Sql("INSERT INTO dbo.Dictionary_Lookup (DictionaryType,DictionaryColumn1,DictionaryColumn2,DateTimeStamp) " +
                           "VALUES  ('System','ClearPricingCache','N',GETDATE())");
            
            // Any INSERT, UPDATE or DELETE statement on the table sets the flag to 'Y'. AFTER
            // triggers fire once per statement, even when the statement touches zero rows.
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


            // Same body: any write statement on Promotion_Line sets the flag to 'Y'.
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

            // Same body: any write statement on Promotion_Header sets the flag to 'Y'.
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

            // Same body: any write statement on Promotion_Group sets the flag to 'Y'.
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

            // Same body: any write statement on Promotion sets the flag to 'Y'.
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

            // Same body: any write statement on Promotion_List_Line sets the flag to 'Y'.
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

            // Same body: any write statement on Promotion_List_Header sets the flag to 'Y'.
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

            // Same body: any write statement on Promotion_List sets the flag to 'Y'.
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

            // Same body: any write statement on Price_Pointer sets the flag to 'Y'.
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

            // Same body: any write statement on Price_Break sets the flag to 'Y'.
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


            // Same body: any write statement on Price_Detail sets the flag to 'Y'.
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

            // Same body: any write statement on Price_List sets the flag to 'Y'.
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

            // Same body: any write statement on Product_Prices sets the flag to 'Y'.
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
        /// Down drops only the triggers, and the ClearPricingCache row inserted by Up stays. Each
        /// drop is guarded by a lookup in sys.objects, so Down still completes when some triggers
        /// are already gone.
        /// </summary>
        public override void Down()
        {
            // The check matches on trigger name and type 'TR' only, not on the table the trigger
            // belongs to.
            Sql(@"IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Promotion_Group_Link')
                BEGIN
	                DROP TRIGGER TR_Promotion_Group_Link
                END");
            // Guarded drop, as above.
            Sql(@"IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Promotion_Line')
                BEGIN
	                DROP TRIGGER TR_Promotion_Line
                END");

            // Guarded drop, as above.
            Sql(@"IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Promotion_Header')
                BEGIN
	                DROP TRIGGER TR_Promotion_Header
                END	");

            // Guarded drop, as above.
            Sql(@"
                IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Promotion_Group')
                BEGIN
	                DROP TRIGGER TR_Promotion_Group
                END");


            // Guarded drop, as above.
            Sql(@"IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Promotion')
                BEGIN
	                DROP TRIGGER TR_Promotion
                END
                ");


            // Guarded drop, as above.
            Sql(@" IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Promotion_List_Line')
                    BEGIN
	                    DROP TRIGGER TR_Promotion_List_Line
                    END");

            // Guarded drop, as above.
            Sql(@"IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Promotion_List_Header')
                BEGIN
	                DROP TRIGGER TR_Promotion_List_Header
                END
                ");


            // Guarded drop, as above.
            Sql(@"IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Promotion_List')
                BEGIN
	                DROP TRIGGER TR_Promotion_List
                END");


            // Guarded drop, as above.
            Sql(@"IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Price_Pointer')
                BEGIN
	                DROP TRIGGER TR_Price_Pointer
                END
                ");

            // Guarded drop, as above.
            Sql(@"IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Price_Break')
                BEGIN
	                DROP TRIGGER TR_Price_Break
                END
                ");

            // Guarded drop, as above.
            Sql(@"IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Price_Detail')
                BEGIN
	                DROP TRIGGER TR_Price_Detail
                END
                ");

            // Guarded drop, as above.
            Sql(@"
                IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Price_List')
                BEGIN
	                DROP TRIGGER TR_Price_List
                END");

            // Guarded drop, as above.
            Sql(@"IF EXISTS (SELECT * FROM sys.objects WHERE [type] = 'TR' AND [name] = 'TR_Product_Prices')
                BEGIN
	                DROP TRIGGER TR_Product_Prices
                END");

        }
    }
}
