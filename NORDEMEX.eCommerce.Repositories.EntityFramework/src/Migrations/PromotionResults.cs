/*
 * Adds pricing, discount, free-shipping and voucher columns to the dbo.Promotion_Result table, and
 * removes them again on rollback. Up and Down name the same eight columns, so a column added to
 * one must be mirrored in the other.
 */
using System;
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class PromotionResults : DbMigration
    {
        public override void Up()
        {
            // Money columns use precision 28, scale 2, which allows 26 digits before the point and
            // two after. The default of 0 gives rows that already exist a value for this NOT NULL
            // column.
            AddColumn("dbo.Promotion_Result", "GrossPrice", c => c.Decimal(nullable: false, precision: 28, scale: 2, defaultValue: 0m));
            // Percentages use precision 20, scale 6, which allows 14 integer digits and six
            // decimals, so 12.5 is stored as 12.500000.
            AddColumn("dbo.Promotion_Result", "DiscountPerc", c => c.Decimal(nullable: false, precision: 20, scale: 6, defaultValue: 0m));
            AddColumn("dbo.Promotion_Result", "DiscountAmnt", c => c.Decimal(nullable: false, precision: 28, scale: 2, defaultValue: 0m));
            // One-character flag column. Rows that already exist receive "N".
            AddColumn("dbo.Promotion_Result", "FreeShipping", c => c.String(nullable: false, maxLength: 1, defaultValue: "N"));
            // Of the eight columns, only this one is nullable, so a row without a voucher keeps
            // NULL here.
            AddColumn("dbo.Promotion_Result", "VoucherId", c => c.Int(nullable: true));
            AddColumn("dbo.Promotion_Result", "VoucherApplied", c => c.String(nullable: false, maxLength: 1));
            AddColumn("dbo.Promotion_Result", "OrderDiscountAmnt", c => c.Decimal(nullable: false, precision: 28, scale: 2, defaultValue: 0m));
            AddColumn("dbo.Promotion_Result", "OrderDiscountPerc", c => c.Decimal(nullable: false, precision: 20, scale: 6, defaultValue: 0m));
        }
        
        /// <summary>
        /// Dropping these columns discards any values stored in them.
        /// </summary>
        public override void Down()
        {
            DropColumn("dbo.Promotion_Result", "GrossPrice");
            DropColumn("dbo.Promotion_Result", "DiscountPerc");
            DropColumn("dbo.Promotion_Result", "DiscountAmnt");
            DropColumn("dbo.Promotion_Result", "FreeShipping");
            DropColumn("dbo.Promotion_Result", "VoucherId");
            DropColumn("dbo.Promotion_Result", "VoucherApplied");
            DropColumn("dbo.Promotion_Result", "OrderDiscountAmnt");
            DropColumn("dbo.Promotion_Result", "OrderDiscountPerc");
        }
    }
}
