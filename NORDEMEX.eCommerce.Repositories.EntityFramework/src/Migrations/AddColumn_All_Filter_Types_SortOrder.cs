/*
 * Adds a required integer column FilterTypeSortOrder to All_Filter_Types when applied; being
 * non-nullable, existing rows need a value when it is added.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    /// <summary>
    /// Add Column In All_Filter_Types
    /// </summary>
    public partial class AddColumn_All_Filter_Types_SortOrder : DbMigration
    {
        public override void Up()
        {
            AddColumn("All_Filter_Types", "FilterTypeSortOrder", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
        }
    }
}
