/*
 * Adds a nullable integer PatternImage column to dbo.All_Colours, and existing rows get NULL
 * because no default is set.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddColumnAll_Colour_PatternImage : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.All_Colours", "PatternImage", c => c.Int(nullable: true));
        }
        
        public override void Down()
        {
        }
    }
}
