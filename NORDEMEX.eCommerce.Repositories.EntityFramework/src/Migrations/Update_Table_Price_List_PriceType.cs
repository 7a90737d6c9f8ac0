/*
 * Makes Price_List.PriceType a non-null nvarchar(2) when that column exists.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Update_Table_Price_List_PriceType : DbMigration
    {
        public override void Up()
        {
            // The existence check does not test the data. The ALTER fails if any row holds NULL or
            // a value longer than two characters.
            Sql("IF EXISTS(SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE COLUMN_NAME = 'PriceType' AND TABLE_NAME = N'Price_List')\r\n" +
                        "BEGIN\r\n" +
	                        "ALTER TABLE Price_List ALTER COLUMN PriceType nvarchar(2) NOT NULL\r\n" +
                        "END");
        }
        
        public override void Down()
        {
        }
    }
}
