/*
 * Adds a nullable int Config column to Product_Detail and a nullable int OrderType column to both
 * order header detail tables, then sets OrderType to 1 on every existing order row.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddColumns_Product_DetailAndOrderTables : DbMigration
    {
        public override void Up()
        {
            AddColumn("Product_Detail", "Config", c => c.Int());
            // Checking sys.columns first skips the ALTER when OrderType already exists, so this
            // step does not fail on such a table.
            Sql(@"IF NOT EXISTS(SELECT 1 FROM sys.columns 
                                WHERE Name = N'OrderType' AND Object_ID = Object_ID(N'User_Order_Basket_Header_Details'))
                BEGIN
	                ALTER TABLE User_Order_Basket_Header_Details
	                ADD OrderType int NULL
                END");
            Sql(@"IF NOT EXISTS(SELECT 1 FROM sys.columns 
                                WHERE Name = N'OrderType' AND Object_ID = Object_ID(N'User_Order_History_Header_Details'))
                BEGIN
	                ALTER TABLE User_Order_History_Header_Details
	                ADD OrderType int NULL
                END");
            // Runs after both ALTERs and overwrites every row, including any OrderType value that
            // was already set.
            Sql("Update User_Order_Basket_Header_Details set OrderType=1 ");
            Sql("Update User_Order_History_Header_Details set OrderType=1 ");
        }
        
        public override void Down()
        {
        }
    }
}
