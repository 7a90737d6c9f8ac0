/*
 * Adds two composite nonclustered indexes on Visibility_PriceList, keyed CustomerId then
 * ProductBOId and the reverse. Each is guarded by a sys.indexes lookup, so an index that already
 * exists is skipped instead of making the script fail.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;

    public partial class NonClusteredIndexes_Visibility_PriceList_CustomerIdProductBOId : DbMigration
    {
        public override void Up()
        {
            Sql(@"IF Not EXISTS(SELECT * FROM sys.indexes WHERE name='IX_CustomerIdProductBOId' AND object_id = OBJECT_ID('Visibility_PriceList')) 
                BEGIN
	                CREATE NONCLUSTERED INDEX [IX_CustomerIdProductBOId] ON [dbo].[Visibility_PriceList]
	                (
	                [CustomerId] ASC,
	                [ProductBOId] ASC
	                )WITH (SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF) ON [PRIMARY]
                END
                ");

            // Leading with ProductBOId serves lookups filtered on that column alone, which the
            // first index cannot seek on.
            Sql(@"IF Not EXISTS(SELECT * FROM sys.indexes WHERE name='IX_ProductBOIdCustomerId' AND object_id = OBJECT_ID('Visibility_PriceList')) 
                BEGIN
	                CREATE NONCLUSTERED INDEX [IX_ProductBOIdCustomerId] ON [dbo].[Visibility_PriceList]
	                (	        
	                [ProductBOId] ASC,
	                [CustomerId] ASC
	                )WITH (SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF) ON [PRIMARY]
                END");
        }
        
        public override void Down()
        {

        }
    }
}
