/*
 * Adds delivery charge, weight and volume columns to dbo.User_Order_History_Header_Details with a
 * named foreign key from DeliveryChargeId to dbo.DeliveryCharge; Down reverses it.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class UserOrderHistoryHeaderDetails : DbMigration
    {
        public override void Up()
        {
            // Nullable, so existing rows get null and need no matching DeliveryCharge row.
            AddColumn("dbo.User_Order_History_Header_Details", "DeliveryChargeId", c => c.Int());
            // Nullable, precision 19 and scale 6: up to 13 digits before the point and 6 after;
            // same for the next two.
            AddColumn("dbo.User_Order_History_Header_Details", "DeliveryCharge", c => c.Decimal(precision: 19, scale: 6));
            AddColumn("dbo.User_Order_History_Header_Details", "TotalWeight", c => c.Decimal(precision: 19, scale: 6));
            AddColumn("dbo.User_Order_History_Header_Details", "TotalVolume", c => c.Decimal(precision: 19, scale: 6));
            AddForeignKey("dbo.User_Order_History_Header_Details", "DeliveryChargeId", "dbo.DeliveryCharge", "DeliveryChargeId", name: "FK_UserOrderHistoryHeaderDetails_DeliveryCharge");
        }
        
        public override void Down()
        {
            // Dropped first, since DeliveryChargeId cannot be dropped while this constraint uses
            // it.
            DropForeignKey("dbo.User_Order_History_Header_Details", "FK_UserOrderHistoryHeaderDetails_DeliveryCharge");
            DropColumn("dbo.User_Order_History_Header_Details", "DeliveryChargeId");
            DropColumn("dbo.User_Order_History_Header_Details", "DeliveryCharge");
            DropColumn("dbo.User_Order_History_Header_Details", "TotalWeight");
            DropColumn("dbo.User_Order_History_Header_Details", "TotalVolume");
        }
    }
}
