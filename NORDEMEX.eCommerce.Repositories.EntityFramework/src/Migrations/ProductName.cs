/*
 * Migration that widens the product detail and generic name columns from varchar(50) to
 * varchar(250); Down narrows them back.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class ProductName : DbMigration
    {
        public override void Up()
        {
            Sql("ALTER TABLE Product_Detail ALTER COLUMN ProductDetailName varchar(250)");       
			Sql("ALTER TABLE Product_Generic  ALTER COLUMN ProductGenericName varchar(250)");
		}
        
        public override void Down()
        {
			// Narrowing the column fails if any stored name is now longer than 50 characters.
			Sql("ALTER TABLE Product_Detail ALTER COLUMN ProductDetailName varchar(50)");
			Sql("ALTER TABLE Product_Generic  ALTER COLUMN ProductGenericName varchar(50)");
		}
    }
}
