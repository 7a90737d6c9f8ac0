/*
 * Adds three nullable boolean display flags to Promotion_Header and turns all three on for
 * existing promotions that are not vouchers.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Add_Column_Promotion_Header_For_Display_PromotionDescription : DbMigration
    {
        public override void Up()
        {
            AddColumn("Promotion_Header", "DisplayDescriptionOnDetailPage", c => c.Boolean());
            AddColumn("Promotion_Header", "DisplayBannerImageOnListingPage", c => c.Boolean());
            AddColumn("Promotion_Header", "DisplayBannerOnViewBasketPage", c => c.Boolean());
            // Rows with VoucherPromotion = 'Y' keep NULL in all three columns. Rows whose
            // VoucherPromotion is NULL also stay NULL, because != never matches NULL.
            Sql("Update Promotion_Header set DisplayDescriptionOnDetailPage =1,DisplayBannerImageOnListingPage = 1,DisplayBannerOnViewBasketPage = 1 where VoucherPromotion !='Y'");
        }
        
        public override void Down()
        {
        }
    }
}
