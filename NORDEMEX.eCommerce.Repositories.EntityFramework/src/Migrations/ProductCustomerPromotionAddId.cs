/*
 * Adds a nullable int PromotionHeaderId column with default 0 to ProductCustomerPromotion, and
 * drops that column on rollback.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class ProductCustomerPromotionAddId : DbMigration
    {
        public override void Up()
        {
            // Inserts that leave this column out of their column list get 0 from the default.
            AddColumn("dbo.ProductCustomerPromotion", "PromotionHeaderId", c => c.Int(nullable: true, defaultValue: 0));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ProductCustomerPromotion", "PromotionHeaderId");
        }
    }
}
