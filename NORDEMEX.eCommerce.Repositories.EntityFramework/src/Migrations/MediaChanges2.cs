/*
 * Adds nullable int media reference columns to Product_Media and Product_Documents, resets
 * existing media references to 0 in product, brand, category, group and subgroup tables, and then
 * drops a Product_Images key constraint.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class MediaChanges2 : DbMigration
    {
        public override void Up()
        {
            // Each new column is a nullable int, so existing rows hold NULL until the updates
            // below run.
            AddColumn("dbo.Product_Media", "MediaId", c => c.Int());
            AddColumn("dbo.Product_Media", "ProductMediasequence", c => c.Int());
            AddColumn("dbo.Product_Media", "ProductMediaType", c => c.Int());
            AddColumn("dbo.Product_Documents", "SpecificationMediaId", c => c.Int());
            AddColumn("dbo.Product_Documents", "ManualMediaId", c => c.Int());
            AddColumn("dbo.Product_Documents", "OtherMediaId", c => c.Int());
            AddColumn("dbo.Product_Documents", "VideoMediaId", c => c.Int());
            AddColumn("dbo.Product_Documents", "MediaId", c => c.Int());
            // Runs after the AddColumn calls because it writes the new columns; existing rows end
            // with MediaId 0 and a NULL sequence, while ProductMediaType stays NULL.
            Sql(@"update dbo.Product_Media
                set ProductMediasequence = null,MediaId = 0");
            // These brand, category, group and subgroup columns are not added here, so the updates
            // need them to exist already.
            Sql(@"update dbo.All_Brands
                set BrandMediaId = 0, BrandDefaultFolderMediaID = 0");
            Sql(@"update dbo.All_Type_of_Goods_Categories
                set TypeofGoodsDefaultFolderMediaId = 0, TypeofGoodsMediaId = 0");
            Sql(@"update dbo.All_Groups
                set GroupMediaId = 0, GroupDefaultFolderMediaId = 0");
            Sql(@"update dbo.All_SubGroups
                set SubGroupDefaultFolderMediaId = 0, SubGroupMediaId = 0");
            Sql(@"update dbo.Product_Documents set MediaId=0");
            // Runs last; the statement fails, aborting the migration, if no constraint of this
            // name exists on Product_Media.
            Sql(@"ALTER TABLE dbo.Product_Media DROP CONSTRAINT XAK1Product_Images");
        }
        
        public override void Down()
        {
            // Drops the eight columns Up added, along with any values written to them.
            DropColumn("dbo.Product_Media", "MediaId");
            DropColumn("dbo.Product_Media", "ProductMediasequence");
            DropColumn("dbo.Product_Media", "ProductMediaType");
            DropColumn("dbo.Product_Documents", "SpecificationMediaId");
            DropColumn("dbo.Product_Documents", "ManualMediaId");
            DropColumn("dbo.Product_Documents", "OtherMediaId");
            DropColumn("dbo.Product_Documents", "VideoMediaId");
            DropColumn("dbo.Product_Documents", "MediaId");
        }
    }
}
