/*
 * Widens or narrows Price_List.Code to NVARCHAR(50) in place with a raw ALTER statement.
 */
using System.Data.Entity;
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class AlterColumn_Code_Price_List : DbMigration
    {
        public override void Up()
        {
            // If any existing Code value is longer than 50 characters, SQL Server rejects the
            // change.
            Sql(@"ALTER TABLE Price_List
ALTER COLUMN Code NVARCHAR(50)");
        }
        
        public override void Down()
        {
        }
    }
}
