/*
 * Adds a nullable integer MediaId column to the Users table, leaving every existing user row with
 * null there.
 */
using System.Data.Entity;
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class Add_Columns_Users_MediaId : DbMigration
    {
        public override void Up()
        {
            AddColumn("Users", "MediaId", c => c.Int(nullable: true));
        }
        
        public override void Down()
        {
        }
    }
}
