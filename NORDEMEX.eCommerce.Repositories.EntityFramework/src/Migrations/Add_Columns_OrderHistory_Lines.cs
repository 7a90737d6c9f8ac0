/*
 * Adds nullable BODocumentId and BODocNumber columns to the basket header details table and a
 * BODocNumber column to the line details table.
 */
using System.Data.Entity;
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class Add_Columns_OrderHistory_Lines : DbMigration
    {
        public override void Up()
        {
            // Holds up to ten characters and is nullable, so existing header rows need no value.
            AddColumn("User_Order_Basket_Header_Details", "BODocumentId", c => c.String(nullable: true, maxLength: 10));
            AddColumn("User_Order_Basket_Header_Details", "BODocNumber", c => c.Int(nullable: true));
            // Nullable like the header column, so existing line rows are left null.
            AddColumn("User_Order_Basket_Line_Details", "BODocNumber", c => c.Int(nullable: true));
        }
        
        public override void Down()
        {
        }
    }
}
