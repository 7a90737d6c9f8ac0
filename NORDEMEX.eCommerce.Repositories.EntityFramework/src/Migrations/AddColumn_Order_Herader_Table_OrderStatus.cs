/*
 * Adds a one-character OrderStatus column, defaulting to 'I', to the basket header and order
 * history header tables, and adds two nullable columns to basket lines.
 */
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
using System;
using System.Data.Entity.Infrastructure.Annotations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddColumn_Order_Herader_Table_OrderStatus : DbMigration
    {
        public override void Up()
        {
            AddColumn("User_Order_Basket_Header_Details", "OrderStatus", c => c.String(nullable: false, maxLength: 1, defaultValue: "I"));

            // No default is given, so existing basket lines hold NULL in IsAmendItem and
            // AllocationQty until they are set.
            AddColumn("User_Order_Basket_Line_Details", "IsAmendItem", c => c.Boolean(nullable: true));
            AddColumn("User_Order_Basket_Line_Details", "AllocationQty", c => c.Int(nullable: true));

            AddColumn("User_Order_HIstory_Header_Details", "OrderStatus", c => c.String(nullable: false, maxLength: 1, defaultValue: "I"));
        }
        
        public override void Down()
        {
        }
    }
}
