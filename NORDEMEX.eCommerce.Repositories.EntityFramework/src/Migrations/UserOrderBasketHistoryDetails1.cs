/*
 * Adds the same free-shipping, voucher and discount columns as the basket-header migration to
 * dbo.User_Order_History_Header_Details, with matching types and defaults, and drops them on
 * rollback.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class UserOrderBasketHistoryDetails1 : DbMigration
    {
        public override void Up()
        {
            // Existing history rows are filled with "N" so the non-null rule holds.
            AddColumn("dbo.User_Order_History_Header_Details", "FreeShipping", c => c.String(nullable: false, maxLength: 1, defaultValue: "N"));
            AddColumn("dbo.User_Order_History_Header_Details", "VoucherId", c => c.Int(nullable: true));
            AddColumn("dbo.User_Order_History_Header_Details", "DiscountAmnt", c => c.Decimal(nullable: false, precision: 28, scale: 2, defaultValue: 0.00m));
            // Precision 20 with scale 6 leaves 14 digits before the point, so 12.5 is held as
            // 12.500000. Existing rows get zero.
            AddColumn("dbo.User_Order_History_Header_Details", "DiscountPerc", c => c.Decimal(nullable: false, precision: 20, scale: 6, defaultValue: 0.000000m));
        }
        
        public override void Down()
        {
            DropColumn("dbo.User_Order_History_Header_Details", "FreeShipping");
            DropColumn("dbo.User_Order_History_Header_Details", "VoucherId");
            DropColumn("dbo.User_Order_History_Header_Details", "DiscountAmnt");
            DropColumn("dbo.User_Order_History_Header_Details", "DiscountPerc");
        }
    }
}
