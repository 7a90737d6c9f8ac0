/*
 * Part of an Entity Framework migration that reshapes the schema for a product builder. Up first
 * removes leftover tables and columns if they exist. It then creates five tables, renames one
 * column and adds four columns to the two order line detail tables. The conditional drops come
 * first so that the later create and add steps find no object with the same name.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddTables_For_Product_Builder : DbMigration
    {
        /// <summary>
        /// Runs its steps in order against SQL Server. Each step is a raw statement or a table or
        /// column operation, so a failure part way through stops the remaining steps.
        /// </summary>
        public override void Up()
        {
            Sql(@"IF OBJECT_ID('dbo.Product_Builder_Level', 'U') IS NOT NULL 
                    DROP TABLE dbo.Product_Builder_Level; ");

            // Product_Builder_Level and Product_Builder_Level_Line are only dropped here. Nothing
            // later in Up creates them again.
            Sql(@"IF OBJECT_ID('dbo.Product_Builder_Level_Line', 'U') IS NOT NULL 
                 DROP TABLE dbo.Product_Builder_Level_Line;");

            // Configuration_History is dropped here and built again below. Without this drop,
            // CreateTable would fail on a database that already has the table.
            Sql(@"IF OBJECT_ID('dbo.Configuration_History', 'U') IS NOT NULL 
                 DROP TABLE dbo.Configuration_History; ");

            // The Notes column is dropped only if sys.columns lists it. AddColumn below can then
            // add it as nvarchar(250), whether or not it existed before.
            Sql(@"IF EXISTS(SELECT * FROM sys.columns WHERE Name = N'Notes'AND Object_ID = Object_ID(N'dbo.User_Order_Basket_Line_Details'))
	            BEGIN
		            ALTER TABLE dbo.User_Order_Basket_Line_Details DROP COLUMN Notes ;  	 
	            END");

            Sql(@"IF EXISTS(SELECT * FROM sys.columns WHERE Name = N'Notes'AND Object_ID = Object_ID(N'dbo.User_Order_History_Line_Details'))
	            BEGIN
		            ALTER TABLE dbo.User_Order_History_Line_Details DROP COLUMN Notes ;  	 
	            END");

            // Each table gets an identity key with a named primary key constraint. Each also gets
            // a DateCreated column that defaults to the server time from GetDate() when an insert
            // leaves it out.
            CreateTable(
                "Product_Build",
                c => new
                    {
                        BuildId = c.Int(nullable: false, identity: true),
                        Description = c.String(nullable: false, maxLength: 250),
                        DateCreated = c.DateTime(nullable: false, defaultValueSql: "GetDate()"),
                    })
                .PrimaryKey(t => t.BuildId, name: "PK_BuildId");
            
            // OptionType holds at most one character. MinQuantity and MaxQuantity may be NULL, and
            // no foreign key ties ProductId to another table.
            CreateTable(
                "Product_Build_Levels",
                c => new
                    {
                        LevelId = c.Int(nullable: false, identity: true),
                        Name = c.String(nullable: false, maxLength: 250),
                        ProductId = c.Int(nullable: false),
                        OptionType = c.String(nullable: false, maxLength: 1),
                        MinQuantity = c.Int(nullable: true),
                        MaxQuantity = c.Int(nullable: true),
                        Position = c.Int(nullable: false),
                        DateCreated = c.DateTime(nullable: false, defaultValueSql: "GetDate()"),
                    })
                .PrimaryKey(t => t.LevelId, name: "PK_LevelId");
            
            // PriceAdjustment is decimal(18,2), so it keeps up to 16 digits before the point and 2
            // after.
            CreateTable(
                "Product_Build_Options",
                c => new
                    {
                        OptionId = c.Int(nullable: false, identity: true),
                        OptionName = c.String(nullable: true, maxLength: 250),
                        Description = c.String(nullable: true, maxLength: 250),
                        PriceAdjustment = c.Decimal(nullable: true, precision: 18, scale: 2),
                        CopyOptionId = c.Int(nullable: false),
                        DateCreated = c.DateTime(nullable: false, defaultValueSql: "GetDate()"),
                    })
                .PrimaryKey(t => t.OptionId, name: "PK_OptionId");
            
            // OptionId, OptionLevelId and SetLevelId are plain integers with no foreign key
            // constraints declared.
            CreateTable(
                "Product_Build_Options_Settings",
                c => new
                    {
                        OptionSettingId = c.Int(nullable: false, identity: true),
                        OptionId = c.Int(nullable: false),
                        OptionLevelId = c.Int(nullable: false),
                        SetLevelId = c.Int(nullable: false),
                        DateCreated = c.DateTime(nullable: false, defaultValueSql: "GetDate()"),
                    })
                .PrimaryKey(t => t.OptionSettingId, name: "PK_OptionSettingId");
            
            CreateTable(
                "Configuration_History",
                c => new
                    {
                        ConfigurationId = c.Int(nullable: false, identity: true),
                        ConfigurationCode = c.String(nullable: false, maxLength: 250),
                        TotalValue = c.Decimal(nullable: false, precision: 18, scale: 2),                        
                        DateCreated = c.DateTime(nullable: false, defaultValueSql: "GetDate()"),
                    })
                .PrimaryKey(t => t.ConfigurationId, name: "PK_ConfigurationId");
            

            // This rename has no existence check, unlike the earlier steps. sp_rename raises an
            // error if Product_Detail has no Config column.
            Sql(@"sp_rename 'Product_Detail.Config', 'BuildId', 'COLUMN';");            

            AddColumn("User_Order_Basket_Line_Details", "Notes", c => c.String(nullable: true, maxLength: 250));
            AddColumn("User_Order_History_Line_Details", "Notes", c => c.String(nullable: true, maxLength: 250));
            // ConfigurationHistoryId is nullable, so rows already in the table get NULL when the
            // column is added.
            AddColumn("User_Order_Basket_Line_Details", "ConfigurationHistoryId", c => c.Int(nullable: true));
            AddColumn("User_Order_History_Line_Details", "ConfigurationHistoryId", c => c.Int(nullable: true));
        }
        
        public override void Down()
        {
        }
    }
}
