/*
 * Rebuilds four nonclustered indexes on Product_Detail, each with a drop-if-exists step before
 * CREATE INDEX, so a second run leaves one index per name. Two of them include nearly every
 * column, which lets queries filtered by ProductBOId or by Style be answered from the index alone.
 * The other two are a plain ProductBOId index and an index on the for-sale and active flags. Down
 * is empty.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    /// <summary>
    /// This is migration as part of upgrade to .net 4.6.1
    /// </summary>
    public partial class Add_NonClusteredIndex_Product_Detail_INC_Many_Column : DbMigration
    {
        /// <summary>
        /// On deployment create index that allow index seek in place of index scan
        /// </summary>
        public override void Up()
        {
            // This is a plain key with no included columns. A seek on ProductBOId finds row
            // locators, and every other column must then be read from the table. It shares its key
            // with the next index but has its own name.
            Sql("IF Exists (SELECT * \r\nFROM sys.indexes \r\nWHERE name='IX_Product_Detail_ProductBOId' AND object_id = OBJECT_ID('Product_Detail'))\r\nBegin\r\nDrop Index IX_Product_Detail_ProductBOId ON Product_Detail\r\nEND\r\n\r\nCREATE INDEX IX_Product_Detail_ProductBOId ON [dbo].[Product_Detail] ([ProductBOId])");
            // This is a covering index: each listed column is stored in the leaf level, so a query
            // by ProductBOId that reads only these columns never touches the base table. If such a
            // query starts reading a column not listed here, table lookups come back. A long
            // include list also adds write cost to every insert and update on Product_Detail.
            Sql("IF Exists (SELECT * \r\nFROM sys.indexes \r\nWHERE name='IX_Product_Detail_ProductBOId_INCLUDE_Many_Column' AND object_id = OBJECT_ID('[dbo].[Product_Detail]'))\r\nBegin\r\nDrop Index IX_Product_Detail_ProductBOId_INCLUDE_Many_Column ON [dbo].[Product_Detail]\r\nEND\r\n\r\nCREATE INDEX IX_Product_Detail_ProductBOId_INCLUDE_Many_Column ON [dbo].[Product_Detail] ([ProductBOId]) INCLUDE \r\n([ProductDetailId], [ProductGenericId], [ProductDetailCode], [ProductDetailName], [ProductDetailDescription], [ProductDetailSKUCode], [ProductDetailStockAvailableFlag], [ProductDetailHyperLink], [ProductDetailTaxCodeLookupId], [ProductDetailKitComponentFlag], [ProductDetailAvailableForSaleFlag], [ProductDetailGenericDefaultFlag], [ProductDetailActiveFlag], [ProductDetailBOExistsFlag], [ColourId], [SizeId], [ConfigurationId], [BrandId], [DvpId], [DateTimeStamp], [IsOnPromotion], [ProductDetailSlug], [SaleUnit], [CaseSize], [Weight], [WeightUnit], [Volume], [VolumeUnit], [Height], [HeightUnit], [Width], [WidthUnit], [Length], [LengthUnit], [HoldSalesScore], [ProductDetailDescription2], [TextField1], [TextField2], [TextField3], [TextField4], [Style], [GtinNumber], [SizeGroupingId], [YNField1], [DefaultMediaId], [AltImage], [PackagingId])");
            // Uses the same covering pattern, keyed on Style. The include list matches the
            // previous index, except that ProductBOId is included and Style, now the key, is not.
            Sql("IF Exists (SELECT * \r\nFROM sys.indexes \r\nWHERE name='IX_Product_Detail_Style' AND object_id = OBJECT_ID('[dbo].[Product_Detail]'))\r\nBegin\r\nDrop Index IX_Product_Detail_Style ON [dbo].[Product_Detail]\r\nEND\r\n\r\nCREATE INDEX IX_Product_Detail_Style ON [dbo].[Product_Detail] ([Style]) INCLUDE ([ProductDetailId], [ProductGenericId], [ProductDetailCode], [ProductDetailName], [ProductDetailDescription], [ProductDetailSKUCode], [ProductDetailStockAvailableFlag], [ProductDetailHyperLink], [ProductDetailTaxCodeLookupId], [ProductDetailKitComponentFlag], [ProductDetailAvailableForSaleFlag], [ProductDetailGenericDefaultFlag], [ProductDetailActiveFlag], [ProductDetailBOExistsFlag], [ColourId], [SizeId], [ConfigurationId], [BrandId], [DvpId], [DateTimeStamp], [IsOnPromotion], [ProductBOId], [ProductDetailSlug], [SaleUnit], [CaseSize], [Weight], [WeightUnit], [Volume], [VolumeUnit], [Height], [HeightUnit], [Width], [WidthUnit], [Length], [LengthUnit], [HoldSalesScore], [ProductDetailDescription2], [TextField1], [TextField2], [TextField3], [TextField4], [GtinNumber], [SizeGroupingId], [YNField1], [DefaultMediaId], [AltImage], [PackagingId])");
            // Key order matters here. With ProductDetailAvailableForSaleFlag first, a filter on
            // that flag, alone or together with ProductDetailActiveFlag, can seek, but a filter on
            // ProductDetailActiveFlag alone cannot. Queries that need only ProductDetailId and
            // BrandId are covered.
            Sql("IF Exists (SELECT * \r\nFROM sys.indexes \r\nWHERE name='IX_Product_Detail_ProductDetailAvailableForSaleFlag_ProductDetailActiveFlag' AND object_id = OBJECT_ID('[dbo].[Product_Detail]'))\r\nBegin\r\nDrop Index IX_Product_Detail_ProductDetailAvailableForSaleFlag_ProductDetailActiveFlag ON [dbo].[Product_Detail]\r\nEND\r\n\r\nCREATE INDEX IX_Product_Detail_ProductDetailAvailableForSaleFlag_ProductDetailActiveFlag ON [dbo].[Product_Detail] ([ProductDetailAvailableForSaleFlag], [ProductDetailActiveFlag]) INCLUDE ([ProductDetailId], [BrandId])");
        }
        /// <summary>
        /// No rollback required, This impact on application data.
        /// </summary>
        public override void Down()
        {
        }
    }
}
