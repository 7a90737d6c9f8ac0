/*
 * Adds free-shipping, voucher and discount columns to dbo.User_Order_Basket_Header_Details and
 * removes them on rollback. UserOrderBasketHistoryDetails1 adds the same four columns to the
 * history table.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class UserOrderBasketHeaderDetails1 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.User_Order_Basket_Header_Details", "FreeShipping", c => c.String(nullable: false, maxLength: 1, defaultValue: "N"));
            // No foreign key is declared for VoucherId, and existing rows get null.
            AddColumn("dbo.User_Order_Basket_Header_Details", "VoucherId", c => c.Int(nullable: true));
            // Precision 28 with scale 2 keeps 26 digits before the point and 2 after, so 12.345 is
            // stored as 12.35. Existing rows get 0.00.
            AddColumn("dbo.User_Order_Basket_Header_Details", "DiscountAmnt", c => c.Decimal(nullable: false, precision: 28, scale: 2, defaultValue: 0.00m));
            AddColumn("dbo.User_Order_Basket_Header_Details", "DiscountPerc", c => c.Decimal(nullable: false, precision: 20, scale: 6, defaultValue: 0.000000m));
        }
        
        public override void Down()
        {
            DropColumn("dbo.User_Order_Basket_Header_Details", "FreeShipping");
            DropColumn("dbo.User_Order_Basket_Header_Details", "VoucherId");
            DropColumn("dbo.User_Order_Basket_Header_Details", "DiscountAmnt");
            DropColumn("dbo.User_Order_Basket_Header_Details", "DiscountPerc");
        }
    }
}
