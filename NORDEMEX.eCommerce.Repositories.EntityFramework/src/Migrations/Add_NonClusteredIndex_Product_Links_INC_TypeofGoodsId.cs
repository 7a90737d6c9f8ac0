namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    /// <summary>
    /// This is migration as part of upgrade to .net 4.6.1
    /// </summary>
    public partial class Add_NonClusteredIndex_Product_Links_INC_TypeofGoodsId : DbMigration
    {
        /// <summary>
        /// On deployment create index that allow index seek in place of index scan
        /// </summary>
        public override void Up()
        {
            // Each index is dropped first if it already exists and then created again, so this
            // step can be rerun on a database where the index is present without failing on a
            // duplicate name. The INCLUDE columns let queries filtered on TypeofGoodsId read these
            // values from the index alone.
            Sql("IF Exists (SELECT * \r\nFROM sys.indexes \r\nWHERE name='IX_Product_Links_TypeofGoodsId' AND object_id = OBJECT_ID('[dbo].[Product_Links]'))\r\nBegin\r\nDrop Index IX_Product_Links_TypeofGoodsId ON [dbo].[Product_Links]\r\nEND\r\n\r\nCREATE INDEX IX_Product_Links_TypeofGoodsId ON [dbo].[Product_Links] ([TypeofGoodsId]) INCLUDE ([ProductDetailLinkId], [ProductDetailId], [SubGroupId], [GroupId], [ProductLinkPrimaryRecordFlag], [DateTimeStamp])");
            // This index has the same key as the one above but carries only ProductDetailId and
            // GroupId, so it is a narrower copy for queries that need just those columns.
            Sql("IF Exists (SELECT * \r\nFROM sys.indexes \r\nWHERE name='IX_Product_Links_TypeofGoodsId_ProductDetailId_GroupId' AND object_id = OBJECT_ID('[dbo].[Product_Links]'))\r\nBegin\r\nDrop Index IX_Product_Links_TypeofGoodsId_ProductDetailId_GroupId ON [dbo].[Product_Links]\r\nEND\r\n\r\nCREATE INDEX IX_Product_Links_TypeofGoodsId_ProductDetailId_GroupId ON [dbo].[Product_Links] ([TypeofGoodsId]) INCLUDE ([ProductDetailId], [GroupId])");
        }

        /// <summary>
        /// No rollback required, This impact on application data.
        /// </summary>
        public override void Down()
        {

        }
    }
}
