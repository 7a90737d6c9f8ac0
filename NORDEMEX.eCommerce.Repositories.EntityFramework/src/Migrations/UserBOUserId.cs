/*
 * Adds a nullable BOUserId column to dbo.Users with a non-unique index on it, and Down removes
 * both.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class UserBOUserId : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Users", "BOUserId", c => c.Int(nullable: true));
            CreateIndex("dbo.Users", "BOUserId", unique: false, name: "IX_Users_BOUserId");
        }
        
        public override void Down()
        {
            // The index must go before the column, because SQL Server will not drop a column that
            // an index still uses.
            DropIndex("dbo.Users", "IX_Users_BOUserId");

            DropColumn("dbo.Users", "BOUserId");
        }
    }
}
