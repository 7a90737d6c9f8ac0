/*
 * Sets DeliveryInstructions to nullable varchar(500) in both the basket and the order history
 * header tables.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Alter_DataType_Column_DeliveryInstructions : DbMigration
    {
        public override void Up()
        {
            Sql("ALTER TABLE User_Order_Basket_Header_Details ALTER COLUMN DeliveryInstructions varchar(500) NULL");

            // Both tables get the same definition. ALTER COLUMN fails if an existing value is
            // longer than 500 characters.
            Sql("ALTER TABLE User_Order_History_Header_Details ALTER COLUMN DeliveryInstructions varchar(500) NULL");
        }
        
        public override void Down()
        {
        }
    }
}
