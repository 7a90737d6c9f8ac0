/*
 * Creates the RecentlyViewedProduct table, which links a user to a product detail, with an
 * identity key and a timestamp the server fills in when an insert omits it; Down removes the table
 * again.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class RecentlyViewedProduct : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.RecentlyViewedProduct",
                c => new
                    {
                        RecentlyViewedProductId = c.Int(nullable: false, identity: true),
                        UserId = c.Int(nullable: false),
                        ProductDetailId = c.Int(nullable: false),
                        DateTimeStamp = c.DateTime(nullable: false, defaultValueSql: "GetDate()"),
                    })
                .PrimaryKey(t => t.RecentlyViewedProductId, name: "Pk_RecentlyViewedProductId");
            
            // Without cascade delete, a user or product detail that still has rows here cannot be
            // deleted until those rows are removed.
            AddForeignKey("dbo.RecentlyViewedProduct", "UserId", "dbo.Users", "UserId", cascadeDelete: false);
            AddForeignKey("dbo.RecentlyViewedProduct", "ProductDetailId", "dbo.Product_Detail", "ProductDetailId", cascadeDelete: false);
        }
        
        public override void Down()
        {
            DropTable("dbo.RecentlyViewedProduct");
        }
    }
}
