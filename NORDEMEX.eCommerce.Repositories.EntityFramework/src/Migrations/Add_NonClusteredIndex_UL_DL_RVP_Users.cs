/*
 * Drops and recreates four indexes, one on each of Url_Lookup, Dictionary_Lookup,
 * RecentlyViewedProduct and Users. Each statement first looks for the index name on its own table
 * in sys.indexes, so running it again succeeds. Down is empty.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    /// <summary>
    /// This is migration as part of upgrade to .net 4.6.1
    /// </summary>
    public partial class Add_NonClusteredIndex_UL_DL_RVP_Users : DbMigration
    {
        /// <summary>
        /// On deployment create index that allow index seek in place of index scan
        /// </summary>
        public override void Up()
        {
            // The key is Slug then EntityName, so a search by slug alone, or by slug and entity
            // name together, can seek.
            Sql("IF Exists (SELECT * \r\nFROM sys.indexes \r\nWHERE name='IX_Url_Lookup_Slug_EntityName' AND object_id = OBJECT_ID('[dbo].[Url_Lookup]'))\r\nBegin\r\nDrop Index IX_Url_Lookup_Slug_EntityName ON [dbo].[Url_Lookup]\r\nEND\r\n\r\nCREATE INDEX IX_Url_Lookup_Slug_EntityName ON [dbo].[Url_Lookup] ([Slug],[EntityName])");
            // Single-column key with no INCLUDE, so any other column of a matched row is read from
            // the table.
            Sql("IF Exists (SELECT * \r\nFROM sys.indexes \r\nWHERE name='IX_Dictionary_Lookup_DictionaryColumn1' AND object_id = OBJECT_ID('[dbo].[Dictionary_Lookup]'))\r\nBegin\r\nDrop Index IX_Dictionary_Lookup_DictionaryColumn1 ON [dbo].[Dictionary_Lookup]\r\nEND\r\n\r\nCREATE INDEX IX_Dictionary_Lookup_DictionaryColumn1 ON [dbo].[Dictionary_Lookup] ([DictionaryColumn1])");
            // UserId is the leading column, so all rows for one user sit together, and checking
            // one user and product pair is a single seek.
            Sql("IF Exists (SELECT * \r\nFROM sys.indexes \r\nWHERE name='IX_RecentlyViewedProduct_UserId_ProductDetailId' AND object_id = OBJECT_ID('[dbo].[RecentlyViewedProduct]'))\r\nBegin\r\nDrop Index IX_RecentlyViewedProduct_UserId_ProductDetailId ON [dbo].[RecentlyViewedProduct]\r\nEND\r\nCREATE INDEX IX_RecentlyViewedProduct_UserId_ProductDetailId ON [dbo].[RecentlyViewedProduct] ([UserId], [ProductDetailId])");
            // The index is not declared unique, so it does not stop two rows from sharing an email
            // address.
            Sql("IF Exists (SELECT * \r\nFROM sys.indexes \r\nWHERE name='IX_Users_UserEmailAddress' AND object_id = OBJECT_ID('[dbo].[Users]'))\r\nBegin\r\nDrop Index IX_Users_UserEmailAddress ON [dbo].[Users]\r\nEND\r\n\r\nCREATE INDEX IX_Users_UserEmailAddress ON [dbo].[Users] ([UserEmailAddress])");
        }
        /// <summary>
        /// No rollback required, This impact on application data.
        /// </summary>
        public override void Down()
        {
        }
    }
}
