/*
 * Adds four single-column nonclustered indexes, one each on Product_Visibility, Price_Pointer,
 * RecentlyViewedProduct and Url_Lookup, and Down drops the same four by name.
 */
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class NonClusteredIndexes : DbMigration
    {
        /// <summary>
        /// The CREATE statements have no existence check, so Up expects none of these index names
        /// to exist on the tables yet.
        /// </summary>
        public override void Up()
        {
            //Create non-clustered index
            Sql(@"CREATE NONCLUSTERED INDEX [IX_Product_Visibility_NonClustered] ON [dbo].[Product_Visibility] ( ProductDetailId ASC )");
            // Price_Pointer is the only table keyed on ProductBOId; the other three use
            // ProductDetailId.
            Sql(@"CREATE NONCLUSTERED INDEX [IX_Price_Pointer_NonClustered] ON [dbo].[Price_Pointer] ( ProductBOId ASC )");
            Sql(@"CREATE NONCLUSTERED INDEX [IX_RecentlyViewedProduct_NonClustered] ON [dbo].[RecentlyViewedProduct] (  ProductDetailId ASC )");
            Sql(@"CREATE NONCLUSTERED INDEX [IX_Url_Lookup_NonClustered] ON [dbo].[Url_Lookup] (  ProductDetailId ASC )");         
        }
        
        /// <summary>
        /// Each drop sits behind an IF EXISTS check on sys.indexes for that name and table, so Down
        /// still succeeds when an index is already gone. The names must match those created in Up.
        /// </summary>
        public override void Down()
        {
            //Drop non-clustered indexes
            Sql(@"IF EXISTS(SELECT * FROM sys.indexes WHERE name='IX_Product_Visibility_NonClustered' AND object_id = OBJECT_ID('Product_Visibility')) BEGIN DROP INDEX [IX_Product_Visibility_NonClustered] ON [dbo].[Product_Visibility] END");
            Sql(@"IF EXISTS(SELECT * FROM sys.indexes WHERE name='IX_Price_Pointer_NonClustered' AND object_id = OBJECT_ID('Price_Pointer')) BEGIN DROP INDEX [IX_Price_Pointer_NonClustered] ON [dbo].[Price_Pointer] END");
            Sql(@"IF EXISTS(SELECT * FROM sys.indexes WHERE name='IX_RecentlyViewedProduct_NonClustered' AND object_id = OBJECT_ID('RecentlyViewedProduct')) BEGIN DROP INDEX [IX_RecentlyViewedProduct_NonClustered] ON [dbo].[RecentlyViewedProduct] END");
            Sql(@"IF EXISTS(SELECT * FROM sys.indexes WHERE name='IX_Url_Lookup_NonClustered' AND object_id = OBJECT_ID('Url_Lookup')) BEGIN DROP INDEX [IX_Url_Lookup_NonClustered] ON [dbo].[Url_Lookup] END");
        }
    }
}
