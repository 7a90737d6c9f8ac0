/*
 * Reshapes WebContent so that a row can refer to more than product details. Up renames two
 * columns, adds seven, backfills them and drops the product foreign key; Down reverses the
 * renames, restores the key and drops the added columns.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class WebContentActiveFlag : DbMigration
    {
        public override void Up()
        {
            // The renames must run first, because the backfill queries below refer to ItemId.
            this.RenameColumn(table: "WebContent", name: "Ordinal", newName: "Area");
            this.RenameColumn(table: "dbo.WebContent", name: "ProductDetailId", newName: "ItemId");
            AddColumn("dbo.WebContent", "Active", c => c.Boolean(nullable: false, defaultValue: true));
            AddColumn("dbo.WebContent", "BranchNumber", c => c.Int(nullable: false));
            AddColumn("dbo.WebContent", "ItemDescription", c => c.String(nullable: false, maxLength: 250));
            AddColumn("dbo.WebContent", "ItemType", c => c.String(nullable: false, maxLength: 1));
            AddColumn("dbo.WebContent", "SortOrder", c => c.Int(nullable: false));
            AddColumn("dbo.WebContent", "DocumentName", c => c.String(nullable: false, maxLength: 250));
            AddColumn("dbo.WebContent", "CustomerTypeId", c => c.Int());
            Sql("UPDATE dbo.WebContent set Active = 'true'");
            Sql("UPDATE dbo.WebContent set BranchNumber = 1");
            // Copies each product's name by ItemId. A row with no matching product would get NULL
            // in this non-nullable column, and the update would fail.
            Sql("UPDATE dbo.WebContent set ItemDescription = (select ProductDetailName from dbo.Product_Detail where Product_Detail.ProductDetailId = ItemId)");
            // Marks with 'P' only the rows whose ItemId matches a product.
            Sql("UPDATE dbo.WebContent set ItemType ='P' where (select count(*) from dbo.Product_Detail where Product_Detail.ProductDetailId = ItemId) > 0");
            Sql("UPDATE dbo.WebContent set SortOrder = 0");
            Sql("UPDATE dbo.WebContent set Documentname = ''");
            // Remaps ContentType value 1 to 10.
            Sql("UPDATE dbo.WebContent set ContentType = 10 where ContentType = 1");
            // Left null here; the later CustomerTypeFlag migration assigns these rows its HomePage
            // customer type.
            Sql("UPDATE dbo.WebContent set CustomerTypeId = null");
            // With this key gone, ItemId can hold values that are not Product_Detail ids.
            Sql("ALTER TABLE [dbo].[WebContent] DROP CONSTRAINT [FK_WebContent_Product_Detail]");
        }
        
        public override void Down()
        {
            this.RenameColumn(table: "dbo.WebContent", name: "Area", newName: "Ordinal");
            this.RenameColumn(table: "dbo.WebContent", name: "ItemId", newName: "ProductDetailId");
            // Must follow the rename back to ProductDetailId, the column the key references; WITH
            // NOCHECK skips checking existing rows.
            Sql("ALTER TABLE [dbo].[WebContent] WITH NOCHECK ADD CONSTRAINT [FK_WebContent_Product_Detail] FOREIGN KEY ([ProductDetailId]) REFERENCES [dbo].[Product_Detail] ([ProductDetailId])");
            DropColumn("dbo.WebContent", "Active");
            DropColumn("dbo.WebContent", "BranchNumber");
            DropColumn("dbo.WebContent", "ItemDescription");
            DropColumn("dbo.WebContent", "ItemType");
            DropColumn("dbo.WebContent", "SortOrder");
            DropColumn("dbo.WebContent", "DocumentName");
            DropColumn("dbo.WebContent", "CustomerTypeId");
        }
    }
}
