/*
 * Adds a nullable PackagingId column to Product_Detail and points every existing row at the 'No
 * Packaging' group.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    /// <summary>
    /// This Migration class add a column on Product_Detail table
    /// </summary>
    public partial class Add_Columns_Product_Detail_PackagingId : DbMigration
    {
        public override void Up()
        {
            AddColumn("Product_Detail", "PackagingId", c => c.Int());
            // If no such row exists every PackagingId stays null; if several match, the scalar
            // subquery makes the update fail.
            Sql("Update Product_Detail Set PackagingId = (Select PackagingId from PackagingGroups where PackagingDesc='No Packaging')");
        }
        
        public override void Down()
        {
        }
    }
}
