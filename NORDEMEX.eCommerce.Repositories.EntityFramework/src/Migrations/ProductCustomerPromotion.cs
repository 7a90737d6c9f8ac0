/*
 * Adds a dbo.ProductCustomerPromotion table that links a product and a customer through a
 * one-character AllowSale value. Down drops the table again.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ProductCustomerPromotion : DbMigration
    {
        public override void Up()
        {
            // ProductId and CustomerId are nullable. The key column is a non-identity int, so
            // every insert has to supply ProductCustomerPromotionId itself.
            CreateTable(
                "dbo.ProductCustomerPromotion",
                c => new
                    {
                        ProductCustomerPromotionId = c.Int(nullable: false),
                        ProductId = c.Int(),
                        CustomerId = c.Int(),
                        AllowSale = c.String(maxLength: 1),
                    })
                .PrimaryKey(t => t.ProductCustomerPromotionId, name: "PK_Product_Customer_Promotion");
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ProductCustomerPromotion");
        }
    }
}
