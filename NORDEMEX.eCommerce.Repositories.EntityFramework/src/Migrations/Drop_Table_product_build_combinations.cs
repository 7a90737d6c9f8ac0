/*
 * Removes the Product_Build_Combinations table, with all its rows, when it is present.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Drop_Table_product_build_combinations : DbMigration
    {
        public override void Up()
        {
            // The INFORMATION_SCHEMA check lets the drop run only while the table exists, so a
            // rerun does nothing instead of raising an error.
            Sql("IF (EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'Product_Build_Combinations'))\r\n" +
                        "BEGIN\r\n" +
	                        "DROP TABLE Product_Build_Combinations\r\n" +
                        "END");
        }
        
        public override void Down()
        {
        }
    }
}
