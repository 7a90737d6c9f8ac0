namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    /// <summary>
    /// This is migration as part of upgrade to .net 4.6.1
    /// </summary>
    public partial class Add_NonClusteredIndex_Price_Pointer_INC_PriceListId : DbMigration
    {
        /// <summary>
        /// On deployment create index that allow index seek in place of index scan
        /// </summary>
        public override void Up()
        {
            // Both of these steps drop and recreate their index, so rerunning the migration leaves
            // one copy of each. The first is a plain key index with no included columns.
            Sql("IF Exists (SELECT * \r\nFROM sys.indexes \r\nWHERE name='IX_Price_Pointer_CustomerId' AND object_id = OBJECT_ID('[dbo].[Price_Pointer]'))\r\nBegin\r\nDrop Index IX_Price_Pointer_CustomerId ON [dbo].[Price_Pointer]\r\nEND\r\n\r\nCREATE INDEX IX_Price_Pointer_CustomerId ON [dbo].[Price_Pointer] ([CustomerId])");
            // With these included columns, lookups by PriceListId get the pointer, product,
            // customer and agreement data without reading the base table.
            Sql("IF Exists (SELECT * \r\nFROM sys.indexes \r\nWHERE name='IX_Price_Pointer_PriceListId' AND object_id = OBJECT_ID('[dbo].[Price_Pointer]'))\r\nBegin\r\nDrop Index IX_Price_Pointer_PriceListId ON [dbo].[Price_Pointer]\r\nEND\r\n\r\nCREATE INDEX IX_Price_Pointer_PriceListId ON [dbo].[Price_Pointer] ([PriceListId]) INCLUDE ([PricePointerId], [ProductBOId], [CustomerId], [Agreement], [DateTimeStamp])");
        }
        /// <summary>
        /// No rollback required, This impact on application data.
        /// </summary>
        public override void Down()
        {

        }
    }
}
