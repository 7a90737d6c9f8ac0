/*
 * Widens DeliveryContactName to nvarchar(250) in both the basket and the history order header
 * tables.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Alter_TableColumn_Size_User_Order_Tables : DbMigration
    {
        public override void Up()
        {
            Sql(@"ALTER TABLE User_Order_Basket_Header_Details
                  ALTER COLUMN DeliveryContactName nvarchar(250)");

            // The history table gets the same length as the basket table, so a name that fits one
            // also fits the other.
            Sql(@"ALTER TABLE User_Order_History_Header_Details
                  ALTER COLUMN DeliveryContactName nvarchar(250)");
        }
        
        public override void Down()
        {
        }
    }
}
