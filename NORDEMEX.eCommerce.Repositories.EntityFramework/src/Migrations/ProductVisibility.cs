/*
 * Creates dbo.Product_Visibility, which pairs a product detail with a customer type. It then
 * backfills one row for each existing product detail. Down drops the two foreign keys first, then
 * the table.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ProductVisibility : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.Product_Visibility",
                c => new
                    {
                        ProductVisibilityId = c.Int(nullable: false, identity: true),
                        ProductDetailId = c.Int(nullable: true),
                        CustomerTypeId = c.Int(nullable: true),
                        DateTimeStamp = c.DateTime(nullable: true),
                    })
                .PrimaryKey(t => t.ProductVisibilityId, "PK_Product_Visibility", true);
            // Both keys pass false for cascade delete, so a product detail or customer type that
            // is still referenced here cannot be deleted.
            AddForeignKey("dbo.Product_Visibility", "ProductDetailId", "dbo.Product_detail", "ProductDetailId", false, "FK_ProductVisibility_ProductDetail", null);
            AddForeignKey("dbo.Product_Visibility", "CustomerTypeId", "dbo.Customer_Type", "CustomerTypeId", false, "FK_ProductVisibility_CustomerType", null);
            // The backfill runs after the keys exist, so each row must point at a real product
            // detail. The customer type comes from the row whose Code is '2'; if none exists, the
            // subquery yields null, which the nullable column accepts.
            Sql("Insert Into Product_Visibility (ProductDetailId,CustomerTypeId,DateTimeStamp) (Select ProductDetailId,(Select CustomerTypeId from Customer_Type where Code='2'),'2015-07-17' as DateTimeStamp  from Product_Detail)");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.Product_Visibility", "FK_ProductVisibility_ProductDetail");
            DropForeignKey("dbo.Product_Visibility", "FK_ProductVisibility_CustomerType");
            DropTable("dbo.Product_Visibility");
        }
    }
}
