/*
 * Gives dbo.User_Order_History_Line_Details the same three pricing columns, with the same types,
 * that the basket line table receives, and removes them on rollback.
 */
using System;
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class UserOrderHistoryLineDetails1 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.User_Order_History_Line_Details", "GrossPrice", c => c.Decimal(nullable: false, precision: 28, scale: 2, defaultValue: 0m));
            // Precision 20, scale 6 leaves 14 integer digits, for example 15 is stored as
            // 15.000000. Existing rows receive 0.
            AddColumn("dbo.User_Order_History_Line_Details", "DiscountPerc", c => c.Decimal(nullable: false, precision: 20, scale: 6, defaultValue: 0m));
            AddColumn("dbo.User_Order_History_Line_Details", "DiscountAmnt", c => c.Decimal(nullable: false, precision: 28, scale: 2, defaultValue: 0m));
        }
        
        /// <summary>
        /// Reverses Up column for column, and any values written to these columns are lost.
        /// </summary>
        public override void Down()
        {
            DropColumn("dbo.User_Order_History_Line_Details", "GrossPrice");
            DropColumn("dbo.User_Order_History_Line_Details", "DiscountPerc");
            DropColumn("dbo.User_Order_History_Line_Details", "DiscountAmnt");
        }
    }
}
