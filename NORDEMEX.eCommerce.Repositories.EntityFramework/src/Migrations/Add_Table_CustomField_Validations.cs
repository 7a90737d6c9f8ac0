/*
 * Creates two settings tables, one row per custom-field validation and one per custom column, then
 * adds a heading WebContent row. The tables are created without existence checks. The WebContent
 * insert has no guard either, so each run of Up adds one more heading row.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Add_Table_CustomField_Validations : DbMigration
    {
        public override void Up()
        {
            // The identity key numbers rows automatically under a named primary-key constraint.
            // CreatedOn falls back to the server's GetDate() when an insert omits it. Note has no
            // maxLength and so is unbounded, while DataType here allows only 10 characters.
            CreateTable(
                "[dbo].CustomField_Validations",
                c => new
                    {
                        CustomFieldValidationId = c.Int(nullable: false, identity: true),
                        CustomFieldTypeId = c.String(nullable: false, maxLength: 50),
                        DataType = c.String(nullable: false, maxLength: 10),
                        EnableDebug = c.Boolean(nullable: false),
                        Note = c.String(),
                        CreatedOn = c.DateTime(nullable: false, defaultValueSql: "GetDate()"),
                    })
                .PrimaryKey(t => t.CustomFieldValidationId, name:"PK_CustomFieldValidationId");
            
            // Required and ReadOnly are non-nullable with no default, so every insert must supply
            // them. DataType here allows 50 characters, unlike the 10 in the validations table.
            CreateTable(
                "[dbo].CustomColumn_Settings",
                c => new
                    {
                        CustomColumnSettingId = c.Int(nullable: false, identity: true),
                        CustomColumnName = c.String(nullable: false, maxLength: 50),
                        DataType = c.String(nullable: false, maxLength: 50),
                        Required = c.Boolean(nullable: false),
                        ReadOnly = c.Boolean(nullable: false),
                        CreatedOn = c.DateTime(nullable: false, defaultValueSql: "GetDate()"),
                    })
                .PrimaryKey(t => t.CustomColumnSettingId, name:"PK_CustomColumnSettingId");

            // Values map positionally: ContentType 46, Area 1, ItemId 0, the heading HTML, Active
            // 1, BranchNumber 1 and ItemType 'E'. The N prefixes make the literals Unicode.
            Sql(@"INSERT [dbo].[WebContent] (
	                    [ContentType], 
	                    [Area], 
	                    [ItemId], 
	                    [Content], 
	                    [Active], 
	                    [BranchNumber], 
	                    [ItemDescription], 
	                    [ItemType], 
	                    [SortOrder], 
	                    [DocumentName], 
	                    [CustomerTypeId], 
	                    [PageAccess])
                    VALUES (46, 
		                    1, 
		                    0,
		                    N'<h3>Custom Fields</h3><br><p>These are user defined fields</p>', 
		                    1, 
		                    1, 
		                    N'Custom Fields Heading', 
		                    N'E', 
		                    0, 
		                    N'Custom Fields Heading', 
		                    0, 
		                    N'All')");
        }
        
        public override void Down()
        {        
        }
    }
}
