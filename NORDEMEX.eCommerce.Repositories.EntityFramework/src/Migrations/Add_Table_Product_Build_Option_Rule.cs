/*
 * Creates the Product_Build_Option_Rules table with an identity key named PK_RuleId and ties each
 * rule to a product build through BuildId.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Add_Table_Product_Build_Option_Rule : DbMigration
    {
        public override void Up()
        {
            // RuleName is the only required text column, and all three text columns are capped at
            // 250 characters.
            CreateTable(
                "Product_Build_Option_Rules",
                c => new
                    {
                        RuleId = c.Int(nullable: false, identity: true),
                        BuildId = c.Int(nullable: false),
                        RuleName = c.String(nullable: false, maxLength: 250),
                        RuleType = c.String(maxLength: 250),
                        RuleDescription = c.String(maxLength: 250),
                    })
                .PrimaryKey(t => t.RuleId, name: "PK_RuleId");
            
            // The key only succeeds if BuildId is a key of dbo.Product_Build. With cascadeDelete,
            // deleting a build also removes its rules.
            AddForeignKey("dbo.Product_Build_Option_Rules", "BuildId", "dbo.Product_Build", "BuildId", cascadeDelete: true, name: "FK_OptionRules_ProductBuild");
        }
        
        public override void Down()
        {
        }
    }
}
