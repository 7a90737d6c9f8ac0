/*
 * Makes sure Product_Customer_Price has a nullable DateTimeStamp column, then stamps every row
 * with the current server time.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Add_Column_Product_Customer_Price_DateTimeStamp : DbMigration
    {
        public override void Up()
        {
            // The sys.columns check lets a rerun skip the ALTER when the column already exists.
            Sql(@"IF NOT EXISTS (SELECT * FROM 
		                sys.columns WHERE object_id = OBJECT_ID(N'[dbo].[Product_Customer_Price]') 
		                AND name = 'DateTimeStamp')
                BEGIN
	                 ALTER TABLE Product_Customer_Price
		                ADD DateTimeStamp DATETIME NULL
                END");

            // This applies to all rows, including rows that already had a stamp.
            Sql("UPDATE Product_Customer_Price SET DateTimeStamp = GETDATE()");
        }
        
        public override void Down()
        {
        }
    }
}
