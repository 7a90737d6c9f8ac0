/*
 * Creates the dbo.WebContent table, in which each row points at a Product_Detail row, and Down
 * removes it.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class WebContent : DbMigration
    {
        public override void Up()
        {
            // ProductDetailId and TabFieldId are required, while LanguageId, TennantId and the
            // text may be NULL. Because cascadeDelete is false, deleting a Product_Detail row that
            // still has WebContent rows fails instead of removing them.
            CreateTable(
                "dbo.WebContent",
                c => new
                    {
                        WebContentId = c.Int(nullable: false, identity: true),
                        ProductDetailId = c.Int(nullable: false),
                        TabFieldId = c.Int(nullable: false),
                        LanguageId = c.Int(),
                        TennantId = c.Int(),
                        WebContentText = c.String(),
                    })
                .PrimaryKey(t => t.WebContentId)
                .ForeignKey("dbo.Product_Detail", t => t.ProductDetailId, cascadeDelete: false)
                .Index(t => t.ProductDetailId);
            
        }
        
        public override void Down()
        {
            // Down undoes Up in reverse order: first the foreign key, then its index, then the
            // table.
            DropForeignKey("dbo.WebContent", "ProductDetailId", "dbo.Product_Detail");
            DropIndex("dbo.WebContent", new[] { "ProductDetailId" });
            DropTable("dbo.WebContent");
        }
    }
}
