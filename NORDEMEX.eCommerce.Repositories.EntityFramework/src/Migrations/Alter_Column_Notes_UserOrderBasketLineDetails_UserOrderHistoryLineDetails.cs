/*
 * Widens the Notes column of the basket and order-history line tables to NVARCHAR(max), so longer
 * notes fit.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Alter_Column_Notes_UserOrderBasketLineDetails_UserOrderHistoryLineDetails : DbMigration
    {
        public override void Up()
        {
            // No guard is needed, since altering a column to the type it already has can be
            // repeated.
            Sql("ALTER TABLE User_Order_Basket_Line_Details ALTER COLUMN Notes NVARCHAR(max);");
            Sql("ALTER TABLE User_Order_History_Line_Details ALTER COLUMN Notes NVARCHAR(max);");
        }
        
        public override void Down()
        {
        }
    }
}
