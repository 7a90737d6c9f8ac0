/*
 * Recreates two covering indexes on Product_Detail, drops the slug column from five catalogue
 * tables, and gives Url_Lookup a nullable TypeofGoodsId foreign key. The order matters because SQL
 * Server refuses to drop a column that an index still names. The indexes are therefore rebuilt
 * without ProductDetailSlug before that column is dropped.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;

    public partial class Update_Url_Lookup_Data : DbMigration
    {
        public override void Up()
        {
            // Dropping the index if it exists and then creating it lets this step run on databases
            // with or without the index. The sys.indexes check is scoped to Product_Detail by
            // object_id, so an index with the same name on another table is ignored. The index is
            // keyed on ProductBOId and includes most Product_Detail columns, so queries filtering
            // by ProductBOId can be answered from the index alone.
            Sql(@"IF Exists (SELECT * 
                  FROM sys.indexes 
                  WHERE name='IX_Product_Detail_ProductBOId_INCLUDE_Many_Column' AND object_id = OBJECT_ID('[dbo].[Product_Detail]'))
                  Begin
                  Drop Index IX_Product_Detail_ProductBOId_INCLUDE_Many_Column ON [dbo].[Product_Detail]
                  END
                  
                  CREATE INDEX IX_Product_Detail_ProductBOId_INCLUDE_Many_Column ON [dbo].[Product_Detail] ([ProductBOId]) INCLUDE 
                  ([ProductDetailId], [ProductGenericId], [ProductDetailCode], [ProductDetailName], [ProductDetailDescription], [ProductDetailSKUCode], [ProductDetailStockAvailableFlag], [ProductDetailHyperLink], [ProductDetailTaxCodeLookupId], [ProductDetailKitComponentFlag], [ProductDetailAvailableForSaleFlag], [ProductDetailGenericDefaultFlag], [ProductDetailActiveFlag], [ProductDetailBOExistsFlag], [ColourId], [SizeId], [ConfigurationId], [BrandId], [DvpId], [DateTimeStamp], [IsOnPromotion], [SaleUnit], [CaseSize], [Weight], [WeightUnit], [Volume], [VolumeUnit], [Height], [HeightUnit], [Width], [WidthUnit], [Length], [LengthUnit], [HoldSalesScore], [ProductDetailDescription2], [TextField1], [TextField2], [TextField3], [TextField4], [Style], [GtinNumber], [SizeGroupingId], [YNField1], [DefaultMediaId], [AltImage], [PackagingId])");

            // This uses the same pattern for the Style index. Its INCLUDE list has ProductBOId
            // where the first index had Style, because Style is already the key column.
            Sql(@"IF Exists (SELECT * 
                  FROM sys.indexes 
                  WHERE name='IX_Product_Detail_Style' AND object_id = OBJECT_ID('[dbo].[Product_Detail]'))
                  Begin
                  Drop Index IX_Product_Detail_Style ON [dbo].[Product_Detail]
                  END
                  
                  CREATE INDEX IX_Product_Detail_Style ON [dbo].[Product_Detail] ([Style]) INCLUDE ([ProductDetailId], [ProductGenericId], [ProductDetailCode], [ProductDetailName], [ProductDetailDescription], [ProductDetailSKUCode], [ProductDetailStockAvailableFlag], [ProductDetailHyperLink], [ProductDetailTaxCodeLookupId], [ProductDetailKitComponentFlag], [ProductDetailAvailableForSaleFlag], [ProductDetailGenericDefaultFlag], [ProductDetailActiveFlag], [ProductDetailBOExistsFlag], [ColourId], [SizeId], [ConfigurationId], [BrandId], [DvpId], [DateTimeStamp], [IsOnPromotion], [ProductBOId], [SaleUnit], [CaseSize], [Weight], [WeightUnit], [Volume], [VolumeUnit], [Height], [HeightUnit], [Width], [WidthUnit], [Length], [LengthUnit], [HoldSalesScore], [ProductDetailDescription2], [TextField1], [TextField2], [TextField3], [TextField4], [GtinNumber], [SizeGroupingId], [YNField1], [DefaultMediaId], [AltImage], [PackagingId])");

            // Unlike the index steps, these drops have no existence check. Each one fails if its
            // column is already gone.
            DropColumn("dbo.All_Type_of_Goods_Categories", "TypeofGoodSlug");
            DropColumn("dbo.All_Groups", "GroupSlug");
            DropColumn("dbo.All_SubGroups", "SubGroupSlug");
            DropColumn("dbo.Product_Detail", "ProductDetailSlug");
            DropColumn("dbo.All_Brands", "BrandSlug");
            // TypeofGoodsId is nullable, so existing Url_Lookup rows get NULL and pass the new
            // foreign key check. The column has to exist before AddForeignKey refers to it.
            AddColumn("dbo.Url_Lookup", "TypeofGoodsId", c => c.Int());
            AddForeignKey("dbo.Url_Lookup", "TypeofGoodsId", "dbo.All_Type_of_Goods_Categories", "TypeofGoodsId");
        }
        
        public override void Down()
        {
        }
    }
}
