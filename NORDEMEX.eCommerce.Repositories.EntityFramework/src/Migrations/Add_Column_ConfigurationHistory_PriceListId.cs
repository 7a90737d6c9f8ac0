/*
 * Adds a required integer PriceListId column to Configuration_History, then empties that table.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Add_Column_ConfigurationHistory_PriceListId : DbMigration
    {
        public override void Up()
        {
            AddColumn("Configuration_History", "PriceListId", c => c.Int(nullable: false));
            // Runs after the column exists and deletes every row with no filter, so the table is
            // left empty.
            Sql(@"Delete from Configuration_History");
        }
        
        public override void Down()
        {
        }
    }
}
