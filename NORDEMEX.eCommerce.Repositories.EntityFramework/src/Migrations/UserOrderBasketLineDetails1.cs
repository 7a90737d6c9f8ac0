/*
 * Adds gross price, discount percentage and discount amount columns to
 * dbo.User_Order_Basket_Line_Details, and drops them on rollback.
 */
using System;
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class UserOrderBasketLineDetails1 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.User_Order_Basket_Line_Details", "GrossPrice", c => c.Decimal(nullable: false, precision: 28, scale: 2, defaultValue: 0m));
            // Scale 6 keeps six decimals for the percentage, while the two amount columns keep
            // two. Each default of 0 fills rows that already exist.
            AddColumn("dbo.User_Order_Basket_Line_Details", "DiscountPerc", c => c.Decimal(nullable: false, precision: 20, scale: 6, defaultValue: 0m));
            AddColumn("dbo.User_Order_Basket_Line_Details", "DiscountAmnt", c => c.Decimal(nullable: false, precision: 28, scale: 2, defaultValue: 0m));
        }
        
        /// <summary>
        /// Drops exactly the three columns that Up adds, losing their stored values.
        /// </summary>
        public override void Down()
        {
            DropColumn("dbo.User_Order_Basket_Line_Details", "GrossPrice");
            DropColumn("dbo.User_Order_Basket_Line_Details", "DiscountPerc");
            DropColumn("dbo.User_Order_Basket_Line_Details", "DiscountAmnt");
        }
    }
}
