/*
 * Adds five optional-length text columns (nvarchar(250)) and a 30-character GTIN column to the
 * Product_Detail table through raw SQL statements.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddColumn_Product_Detail : DbMigration
    {
        public override void Up()
        {
            // Raw SQL passes the table name and types to the server exactly as written, with no
            // schema prefix; each column is added by its own statement.
            Sql(@"ALTER TABLE Product_Detail ADD TextField1 nvarchar(250)");
            Sql(@"ALTER TABLE Product_Detail ADD TextField2 nvarchar(250)");
            Sql(@"ALTER TABLE Product_Detail ADD TextField3 nvarchar(250)");
            Sql(@"ALTER TABLE Product_Detail ADD TextField4 nvarchar(250)");
            Sql(@"ALTER TABLE Product_Detail ADD TextField5 nvarchar(250)");
            Sql(@"ALTER TABLE Product_Detail ADD GtinNumber nvarchar(30)");
        }

        public override void Down()
        {
        }
    }
}
