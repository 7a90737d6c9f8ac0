/*
 * Adds a nullable integer MediaId column to WebContent; existing rows receive null, so no backfill
 * step is needed.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddColumn_MediaId_WebContent : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.WebContent", "MediaId", c => c.Int(nullable: true));
        }
        
        public override void Down()
        {
        }
    }
}
