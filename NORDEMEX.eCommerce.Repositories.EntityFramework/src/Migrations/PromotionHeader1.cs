/*
 * Adds four one-character, non-null columns to dbo.Promotion_Header when applied and drops the
 * same four on rollback. Its Id in the companion partial sorts just before PromotionVouchers, so
 * EF runs it first.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class PromotionHeader1 : DbMigration
    {
        public override void Up()
        {
            // Each column has a default, so rows already in the table get "N" (or "L" for the last
            // column) instead of breaking the non-null rule.
            AddColumn("dbo.Promotion_Header", "OrderLevelOnly", c => c.String(nullable: false, maxLength: 1, defaultValue: "N"));
            AddColumn("dbo.Promotion_Header", "FreeShippingPromotion", c => c.String(nullable: false, maxLength: 1, defaultValue: "N"));
            AddColumn("dbo.Promotion_Header", "VoucherPromotion", c => c.String(nullable: false, maxLength: 1, defaultValue: "N"));
            AddColumn("dbo.Promotion_Header", "CalculateQtysOrderOrLineLevel", c => c.String(nullable: false, maxLength: 1, defaultValue: "L"));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Promotion_Header", "OrderLevelOnly");
            DropColumn("dbo.Promotion_Header", "FreeShippingPromotion");
            DropColumn("dbo.Promotion_Header", "VoucherPromotion");
            DropColumn("dbo.Promotion_Header", "CalculateQtysOrderOrLineLevel");
        }
    }
}
