-- The product procedures: slugs after an import (Url_Lookup rows of EntityName 'product', one per
-- category link of the product), the index rebuild, the two product exports, the stock flag from
-- an Astute stock message and the bill of materials of a kit.

-- Url_Lookup.EntityId is the id of whichever entity EntityName names (a product, a group, a blog
-- post, a menu item, a tag). The EF model's required relationships on it from BlogNewsPost,
-- MenuBuilder and TagMaster became foreign keys in the model's script that the migrations never
-- made; under them no product slug could be written. They go, as in the migrations' database.
ALTER TABLE [dbo].[Url_Lookup] DROP CONSTRAINT [BlogNewsPost_UrlLookup];
ALTER TABLE [dbo].[Url_Lookup] DROP CONSTRAINT [MenuBuilder_UrlLookups];
ALTER TABLE [dbo].[Url_Lookup] DROP CONSTRAINT [TagMaster_UrlLookup];
GO

CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_Update_ProductSlug]
    @ProductIds nvarchar(max) = NULL
AS
BEGIN
    SET NOCOUNT ON

    -- Each listed product (a comma list of ids) gets its slugs anew: its name in lower case, each
    -- run of other characters than letters and digits made one '-', with '-<id>' added when another
    -- entity's active slug is the same. There is one slug per category link (group, subgroup, type
    -- of goods), or one alone for a product with no link.
    DECLARE @Id int = 0
    DECLARE @Name nvarchar(max)
    DECLARE @Slug nvarchar(max)
    DECLARE @At int
    DECLARE @Char nvarchar(1)

    WHILE 1 = 1
    BEGIN
        SELECT TOP 1 @Id = ProductDetailId, @Name = LOWER(ISNULL(ProductDetailName, ProductDetailCode)) FROM Product_Detail
        WHERE ProductDetailId > @Id AND CHARINDEX(',' + CONVERT(nvarchar(20), ProductDetailId) + ',', ',' + REPLACE(@ProductIds, ' ', '') + ',') > 0
        ORDER BY ProductDetailId
        IF @@ROWCOUNT = 0 BREAK

        SET @Slug = ''
        SET @At = 1
        WHILE @At <= LEN(@Name)
        BEGIN
            SET @Char = SUBSTRING(@Name, @At, 1)
            IF CHARINDEX(@Char, 'abcdefghijklmnopqrstuvwxyz0123456789') > 0
                SET @Slug = @Slug + @Char
            ELSE IF @Slug <> '' AND RIGHT(@Slug, 1) <> '-'
                SET @Slug = @Slug + '-'
            SET @At = @At + 1
        END
        IF RIGHT(@Slug, 1) = '-' SET @Slug = LEFT(@Slug, LEN(@Slug) - 1)
        IF @Slug = '' SET @Slug = 'product'
        IF EXISTS (SELECT 1 FROM Url_Lookup WHERE Slug = @Slug AND IsActive = 1 AND NOT (EntityName = 'product' AND EntityId = @Id))
            SET @Slug = @Slug + '-' + CONVERT(nvarchar(20), @Id)

        DELETE FROM Url_Lookup WHERE EntityName = 'product' AND EntityId = @Id
        INSERT INTO Url_Lookup (ProductDetailId, GroupId, SubGroupId, TypeofGoodsId, EntityId, EntityName, Slug, DateTimeStamp, IsActive)
        SELECT @Id, GroupId, SubGroupId, TypeofGoodsId, @Id, 'product', @Slug, GETDATE(), 1 FROM Product_Links WHERE ProductDetailId = @Id
        IF @@ROWCOUNT = 0
            INSERT INTO Url_Lookup (ProductDetailId, EntityId, EntityName, Slug, DateTimeStamp, IsActive)
            VALUES (@Id, @Id, 'product', @Slug, GETDATE(), 1)
    END
END
GO

CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_Generate_ProductSlugs]
AS
BEGIN
    SET NOCOUNT ON

    -- Slugs for every product that has no active one yet.
    DECLARE @ProductIds nvarchar(max) = ''
    DECLARE @Id int = 0

    WHILE 1 = 1
    BEGIN
        SELECT TOP 1 @Id = pd.ProductDetailId FROM Product_Detail pd
        WHERE pd.ProductDetailId > @Id
            AND NOT EXISTS (SELECT 1 FROM Url_Lookup u WHERE u.EntityName = 'product' AND u.EntityId = pd.ProductDetailId AND u.IsActive = 1)
        ORDER BY pd.ProductDetailId
        IF @@ROWCOUNT = 0 BREAK
        SET @ProductIds = @ProductIds + CONVERT(nvarchar(20), @Id) + ','
    END
    IF @ProductIds <> ''
        EXEC [dbo].[Sp_NORDEMEX_eCommerce_Update_ProductSlug] @ProductIds = @ProductIds
END
GO

CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_ReBuildIndex]
AS
BEGIN
    SET NOCOUNT ON

    -- The indexes of the tables that product searches read.
    ALTER INDEX ALL ON [dbo].[Product_Detail] REBUILD
    ALTER INDEX ALL ON [dbo].[Product_Generic] REBUILD
    ALTER INDEX ALL ON [dbo].[Product_Links] REBUILD
    ALTER INDEX ALL ON [dbo].[Url_Lookup] REBUILD
END
GO

-- A product's visibility groups, numbered (migration Create_View_ProductVisibility_ExportProduct).
CREATE VIEW [dbo].[ProductVisibility] As
                    Select ROW_NUMBER() OVER(Partition by pd.ProductDetailId ORDER BY pd.ProductDetailId) AS ItemVisible, 
                    pd.ProductDetailId, ct.Code as ItemVisibleCode
                     from 
                    Product_Detail pd Join Product_Visibility pv on pd.ProductDetailId = pv.ProductDetailId
                    join Customer_Type ct on ct.CustomerTypeId = pv.CustomerTypeId
                    Where ct.GroupType = 'VisibilityGroup';
GO

-- A product as the product exports give it, every value as text: its names, flags and measures,
-- its category, images and documents (media names), prices (Product_Prices unit types 1 trade,
-- 2 cost, 3 retail), associated ('A') and substitute ('S') product codes, its first twelve filters,
-- first five visibility groups, SEO text and back-office codes (Dictionary_Lookup rows).
CREATE VIEW [dbo].[Export_Products] AS
    SELECT pd.ProductDetailId, pd.ProductDetailCode, pd.ProductDetailName, pd.ProductDetailDescription, pd.ProductDetailDescription2, pd.ProductDetailSKUCode,
        pg.ProductGenericCode, pg.ProductGenericName, pg.ProductGenericDescription, RTRIM(pd.ProductDetailStockAvailableFlag) AS ProductDetailStockAvailableFlag,
        pd.ProductDetailHyperLink, tax.DictionaryColumn1 AS ProductDetailTaxValue, pd.ProductType, dvp.ProductDetailCode AS DvpProductCode,
        pd.ProductDetailAvailableForSaleFlag, pd.ProductDetailGenericDefaultFlag, pd.ProductDetailActiveFlag, pd.Discontinued, pd.ProductDetailBOExistsFlag,
        c.ColourName AS Colour, s.SizeCode AS [Size], co.ConfigurationDesc AS [Configuration], b.BrandName AS Brand, u.Code AS SaleUnit,
        CONVERT(nvarchar(20), pd.CaseSize) AS CaseSize, CONVERT(nvarchar(40), pd.[Weight]) AS [Weight], CONVERT(nvarchar(40), pd.Volume) AS Volume,
        CONVERT(nvarchar(40), pd.Height) AS Height, CONVERT(nvarchar(40), pd.Width) AS Width, CONVERT(nvarchar(40), pd.[Length]) AS [Length],
        pd.TextField1, pd.TextField2, pd.TextField3, pd.TextField4, pd.Style, pd.GtinNumber, sgp.SizeGroupingDesc AS SizeGrouping, main.Name AS MainImage,
        md.AltImage1, md.AltImage2, md.AltImage3, md.ProductSpecifciationDoc, md.ProductManualDocument, md.ProductOtherDocument, bo.ProductBOCode,
        tg.TypeofGoodsName AS TypeofGood, g.GroupName AS [Group], sg.SubGroupName AS SubGroup,
        CONVERT(nvarchar(40), pp.TradePrice) AS TradePrice, CONVERT(nvarchar(40), pp.CostPrice) AS CostPrice, CONVERT(nvarchar(40), pp.RRPrice) AS RRPrice,
        (SELECT STRING_AGG(ap.ProductDetailCode, ',') FROM Product_Associations pa JOIN Product_Detail ap ON ap.ProductDetailId = pa.AssociatedProductId
         WHERE pa.MainProductId = pd.ProductDetailId AND pa.AssociationType = 'A') AS AssociateProducts,
        (SELECT STRING_AGG(ap.ProductDetailCode, ',') FROM Product_Associations pa JOIN Product_Detail ap ON ap.ProductDetailId = pa.AssociatedProductId
         WHERE pa.MainProductId = pd.ProductDetailId AND pa.AssociationType = 'S') AS SubstituteProducts,
        FilterType1, FilterVal1, FilterType2, FilterVal2, FilterType3, FilterVal3, FilterType4, FilterVal4, FilterType5, FilterVal5, FilterType6, FilterVal6, FilterType7, FilterVal7, FilterType8, FilterVal8, FilterType9, FilterVal9, FilterType10, FilterVal10, FilterType11, FilterVal11, FilterType12, FilterVal12,
        iv.ItemVisible1, iv.ItemVisible2, iv.ItemVisible3, iv.ItemVisible4, iv.ItemVisible5,
        seo.SEOTitle AS MetaTitle, seo.MetaDescription AS MetaDesc, seo.MetaKeyword,
        CAST(NULL AS nvarchar(max)) AS AType1, CAST(NULL AS nvarchar(max)) AS AdGroup1, CAST(NULL AS nvarchar(max)) AS AType2,
        CAST(NULL AS nvarchar(max)) AS AdGroup2, CAST(NULL AS nvarchar(max)) AS AType3, CAST(NULL AS nvarchar(max)) AS AdGroup3,
        bg.DictionaryColumn1 AS ProductBOGroup, bs.DictionaryColumn1 AS ProductBOSupplierCode, bs.DictionaryColumn2 AS ProductBOSupplierName,
        bm.DictionaryColumn1 AS ProductBOManager,
        a0.DictionaryColumn1 AS ProductBOAnalysisCode0, a0.DictionaryColumn2 AS ProductBOAnalysisDescription0,
        a1.DictionaryColumn1 AS ProductBOAnalysisCode1, a1.DictionaryColumn2 AS ProductBOAnalysisDescription1,
        a2.DictionaryColumn1 AS ProductBOAnalysisCode2, a2.DictionaryColumn2 AS ProductBOAnalysisDescription2,
        a3.DictionaryColumn1 AS ProductBOAnalysisCode3, a3.DictionaryColumn2 AS ProductBOAnalysisDescription3,
        a4.DictionaryColumn1 AS ProductBOAnalysisCode4, a4.DictionaryColumn2 AS ProductBOAnalysisDescription4,
        a5.DictionaryColumn1 AS ProductBOAnalysisCode5, a5.DictionaryColumn2 AS ProductBOAnalysisDescription5,
        a6.DictionaryColumn1 AS ProductBOAnalysisCode6, a6.DictionaryColumn2 AS ProductBOAnalysisDescription6,
        a7.DictionaryColumn1 AS ProductBOAnalysisCode7, a7.DictionaryColumn2 AS ProductBOAnalysisDescription7,
        a8.DictionaryColumn1 AS ProductBOAnalysisCode8, a8.DictionaryColumn2 AS ProductBOAnalysisDescription8,
        a9.DictionaryColumn1 AS ProductBOAnalysisCode9, a9.DictionaryColumn2 AS ProductBOAnalysisDescription9
    FROM Product_Detail pd
    LEFT JOIN Product_Generic pg ON pg.ProductGenericId = pd.ProductGenericId
    LEFT JOIN Dictionary_Lookup tax ON tax.DictionaryId = pd.ProductDetailTaxCodeLookupId
    LEFT JOIN Product_Detail dvp ON dvp.ProductDetailId = pd.DvpId
    LEFT JOIN All_Colours c ON c.ColourId = pd.ColourId
    LEFT JOIN All_Sizes s ON s.SizeId = pd.SizeId
    LEFT JOIN All_Configuration_Options co ON co.ConfigurationId = pd.ConfigurationId
    LEFT JOIN All_Brands b ON b.BrandId = pd.BrandId
    LEFT JOIN UnitOfMeasurement u ON u.UnitOfMeasurementId = pd.UnitOfMeasurementId
    LEFT JOIN SizeGrouping sgp ON sgp.SizeGroupingId = pd.SizeGroupingId
    LEFT JOIN MediaLibrarys main ON main.MediaId = pd.DefaultMediaId
    LEFT JOIN Product_BackOffice_Links bo ON bo.ProductBOId = pd.ProductBOId
    LEFT JOIN Dictionary_Lookup bg ON bg.DictionaryId = bo.ProductBOGroupId
    LEFT JOIN Dictionary_Lookup bs ON bs.DictionaryId = bo.ProductBOSupplierId
    LEFT JOIN Dictionary_Lookup bm ON bm.DictionaryId = bo.ProductBOManagerId
    LEFT JOIN Dictionary_Lookup a0 ON a0.DictionaryId = bo.ProductBOAnalysisCode0Id
    LEFT JOIN Dictionary_Lookup a1 ON a1.DictionaryId = bo.ProductBOAnalysisCode1Id
    LEFT JOIN Dictionary_Lookup a2 ON a2.DictionaryId = bo.ProductBOAnalysisCode2Id
    LEFT JOIN Dictionary_Lookup a3 ON a3.DictionaryId = bo.ProductBOAnalysisCode3Id
    LEFT JOIN Dictionary_Lookup a4 ON a4.DictionaryId = bo.ProductBOAnalysisCode4Id
    LEFT JOIN Dictionary_Lookup a5 ON a5.DictionaryId = bo.ProductBOAnalysisCode5Id
    LEFT JOIN Dictionary_Lookup a6 ON a6.DictionaryId = bo.ProductBOAnalysisCode6Id
    LEFT JOIN Dictionary_Lookup a7 ON a7.DictionaryId = bo.ProductBOAnalysisCode7Id
    LEFT JOIN Dictionary_Lookup a8 ON a8.DictionaryId = bo.ProductBOAnalysisCode8Id
    LEFT JOIN Dictionary_Lookup a9 ON a9.DictionaryId = bo.ProductBOAnalysisCode9Id
    OUTER APPLY (SELECT TOP 1 TypeofGoodsId, GroupId, SubGroupId FROM Product_Links
                 WHERE ProductDetailId = pd.ProductDetailId
                 ORDER BY CASE WHEN ProductLinkPrimaryRecordFlag = 'Y' THEN 0 ELSE 1 END, ProductDetailLinkId) pl
    LEFT JOIN All_Type_of_Goods_Categories tg ON tg.TypeofGoodsId = pl.TypeofGoodsId
    LEFT JOIN All_Groups g ON g.GroupId = pl.GroupId
    LEFT JOIN All_SubGroups sg ON sg.SubGroupId = pl.SubGroupId
    OUTER APPLY (SELECT TOP 1 SEOTitle, MetaDescription, MetaKeyword FROM SEODetails WHERE SEOType = 'P' AND EntityId = pd.ProductDetailId) seo
    OUTER APPLY (SELECT MAX(CASE WHEN RTRIM(UnitType) = '1' THEN ProductPriceValue END) AS TradePrice,
                     MAX(CASE WHEN RTRIM(UnitType) = '2' THEN ProductPriceValue END) AS CostPrice,
                     MAX(CASE WHEN RTRIM(UnitType) = '3' THEN ProductPriceValue END) AS RRPrice
                 FROM Product_Prices WHERE ProductDetailId = pd.ProductDetailId) pp
    OUTER APPLY (SELECT MAX(CASE WHEN x.ProductMediaType = 1 AND x.RowNo = 1 THEN x.Name END) AS AltImage1,
                     MAX(CASE WHEN x.ProductMediaType = 1 AND x.RowNo = 2 THEN x.Name END) AS AltImage2,
                     MAX(CASE WHEN x.ProductMediaType = 1 AND x.RowNo = 3 THEN x.Name END) AS AltImage3,
                     MAX(CASE WHEN x.ProductMediaType = 2 AND x.RowNo = 1 THEN x.Name END) AS ProductSpecifciationDoc,
                     MAX(CASE WHEN x.ProductMediaType = 3 AND x.RowNo = 1 THEN x.Name END) AS ProductManualDocument,
                     MAX(CASE WHEN x.ProductMediaType = 6 AND x.RowNo = 1 THEN x.Name END) AS ProductOtherDocument
                 FROM (SELECT m.ProductMediaType, ml.Name,
                           ROW_NUMBER() OVER (PARTITION BY m.ProductMediaType ORDER BY m.ProductMediasequence, m.ProductImageId) AS RowNo
                       FROM Product_Media m JOIN MediaLibrarys ml ON ml.MediaId = m.MediaId
                       WHERE m.ProductDetailId = pd.ProductDetailId AND NOT (m.ProductMediaType = 1 AND m.MediaId = pd.DefaultMediaId)) x) md
    OUTER APPLY (SELECT
        MAX(CASE WHEN x.RowNo = 1 THEN x.FilterTypeDesc END) AS FilterType1, MAX(CASE WHEN x.RowNo = 1 THEN x.FilterItemDesc END) AS FilterVal1,
        MAX(CASE WHEN x.RowNo = 2 THEN x.FilterTypeDesc END) AS FilterType2, MAX(CASE WHEN x.RowNo = 2 THEN x.FilterItemDesc END) AS FilterVal2,
        MAX(CASE WHEN x.RowNo = 3 THEN x.FilterTypeDesc END) AS FilterType3, MAX(CASE WHEN x.RowNo = 3 THEN x.FilterItemDesc END) AS FilterVal3,
        MAX(CASE WHEN x.RowNo = 4 THEN x.FilterTypeDesc END) AS FilterType4, MAX(CASE WHEN x.RowNo = 4 THEN x.FilterItemDesc END) AS FilterVal4,
        MAX(CASE WHEN x.RowNo = 5 THEN x.FilterTypeDesc END) AS FilterType5, MAX(CASE WHEN x.RowNo = 5 THEN x.FilterItemDesc END) AS FilterVal5,
        MAX(CASE WHEN x.RowNo = 6 THEN x.FilterTypeDesc END) AS FilterType6, MAX(CASE WHEN x.RowNo = 6 THEN x.FilterItemDesc END) AS FilterVal6,
        MAX(CASE WHEN x.RowNo = 7 THEN x.FilterTypeDesc END) AS FilterType7, MAX(CASE WHEN x.RowNo = 7 THEN x.FilterItemDesc END) AS FilterVal7,
        MAX(CASE WHEN x.RowNo = 8 THEN x.FilterTypeDesc END) AS FilterType8, MAX(CASE WHEN x.RowNo = 8 THEN x.FilterItemDesc END) AS FilterVal8,
        MAX(CASE WHEN x.RowNo = 9 THEN x.FilterTypeDesc END) AS FilterType9, MAX(CASE WHEN x.RowNo = 9 THEN x.FilterItemDesc END) AS FilterVal9,
        MAX(CASE WHEN x.RowNo = 10 THEN x.FilterTypeDesc END) AS FilterType10, MAX(CASE WHEN x.RowNo = 10 THEN x.FilterItemDesc END) AS FilterVal10,
        MAX(CASE WHEN x.RowNo = 11 THEN x.FilterTypeDesc END) AS FilterType11, MAX(CASE WHEN x.RowNo = 11 THEN x.FilterItemDesc END) AS FilterVal11,
        MAX(CASE WHEN x.RowNo = 12 THEN x.FilterTypeDesc END) AS FilterType12, MAX(CASE WHEN x.RowNo = 12 THEN x.FilterItemDesc END) AS FilterVal12
                 FROM (SELECT ft.FilterTypeDesc, fi.FilterItemDesc, ROW_NUMBER() OVER (ORDER BY ft.FilterTypeSortOrder, ft.FilterTypeId, fi.FilterItemId) AS RowNo
                       FROM Product_FilterItems pfi JOIN All_Filter_Items fi ON fi.FilterItemId = pfi.FilterItemId JOIN All_Filter_Types ft ON ft.FilterTypeId = fi.FilterTypeId
                       WHERE pfi.ProductDetailId = pd.ProductDetailId) x) f
    OUTER APPLY (SELECT
        MAX(CASE WHEN v.ItemVisible = 1 THEN v.ItemVisibleCode END) AS ItemVisible1,
        MAX(CASE WHEN v.ItemVisible = 2 THEN v.ItemVisibleCode END) AS ItemVisible2,
        MAX(CASE WHEN v.ItemVisible = 3 THEN v.ItemVisibleCode END) AS ItemVisible3,
        MAX(CASE WHEN v.ItemVisible = 4 THEN v.ItemVisibleCode END) AS ItemVisible4,
        MAX(CASE WHEN v.ItemVisible = 5 THEN v.ItemVisibleCode END) AS ItemVisible5
                 FROM ProductVisibility v WHERE v.ProductDetailId = pd.ProductDetailId) iv;
GO

CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_ExportProducts]
    @BOSystemId nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON

    -- Every product, in product code order (the columns are the same for each back-office system).
    SELECT * FROM Export_Products ORDER BY ProductDetailCode, ProductDetailId
END
GO

CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_ExportProductsByCustomerVisibility]
    @CustomerTypeId int,
    @CustomerId int,
    @UserType char(1) = NULL,
    @SiteURL nvarchar(250) = NULL
AS
BEGIN
    SET NOCOUNT ON

    -- The active products for sale that the customer type sees, with the customer's own price (its
    -- Product_Customer_Price row, ex VAT for a trade user, inc VAT for another type) and the address
    -- of the product's page on the site.
    SELECT e.ProductDetailCode, ProductDetailName, ProductDetailDescription, ProductDetailDescription2, ProductDetailSKUCode, ProductDetailStockAvailableFlag,
        ProductDetailHyperLink, ProductDetailTaxValue, ProductType, DvpProductCode, ProductDetailAvailableForSaleFlag, Colour, [Size], [Configuration], Brand,
        SaleUnit, CaseSize, [Weight], Volume, Height, Width, [Length], TextField1, TextField2, TextField3, TextField4, Style, GtinNumber, SizeGrouping,
        MainImage, AltImage1, AltImage2, AltImage3, ProductSpecifciationDoc, ProductManualDocument, ProductOtherDocument, TypeofGood, [Group], SubGroup,
        CONVERT(nvarchar(40), CASE WHEN @UserType = 'T' THEN pr.SalesPriceExVat ELSE pr.SalesPriceIncVat END) AS CustomerPrice,
        e.AssociateProducts, e.FilterType1, e.FilterVal1, e.FilterType2, e.FilterVal2, e.FilterType3, e.FilterVal3, e.FilterType4, e.FilterVal4, e.FilterType5, e.FilterVal5, e.FilterType6, e.FilterVal6, e.FilterType7, e.FilterVal7, e.FilterType8, e.FilterVal8, e.FilterType9, e.FilterVal9, e.FilterType10, e.FilterVal10, e.FilterType11, e.FilterVal11, e.FilterType12, e.FilterVal12,
        e.MetaTitle, e.MetaDesc, e.MetaKeyword, e.AType1, e.AdGroup1, e.AType2, e.AdGroup2, e.AType3, e.AdGroup3,
        (SELECT TOP 1 RTRIM(@SiteURL) + '/' + u.Slug FROM Url_Lookup u WHERE u.EntityName = 'product' AND u.EntityId = e.ProductDetailId AND u.IsActive = 1 ORDER BY u.UrlId) AS ProductDetailSlug
    FROM Export_Products e
    OUTER APPLY (SELECT TOP 1 SalesPriceExVat, SalesPriceIncVat FROM Product_Customer_Price
                 WHERE AccountId = @CustomerId AND ProductDetailId = e.ProductDetailId ORDER BY ProductCustomerPriceId) pr
    WHERE e.ProductDetailActiveFlag = 'Y' AND e.ProductDetailAvailableForSaleFlag = 'Y'
        AND EXISTS (SELECT 1 FROM Product_Visibility v WHERE v.ProductDetailId = e.ProductDetailId AND v.CustomerTypeId = @CustomerTypeId)
    ORDER BY e.ProductDetailCode, e.ProductDetailId
END
GO

CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_Update_ProductDetail_StockAvailableFlag]
    @MessageId int
AS
BEGIN
    SET NOCOUNT ON

    -- The message's response is Astute's stock list as FetchStockLevelsManagement stores it
    -- (<StockLevelsList><ItemCode xmlns="http://tempuri.org/">..</FreeStockLevel></StockLevelsList> ...): each item's products
    -- (by back-office code) are in stock ('Y') when its free stock is above 0, else 'N'.
    DECLARE @Xml nvarchar(max)
    DECLARE @At int = 1
    DECLARE @End int
    DECLARE @Item nvarchar(max)
    DECLARE @Code nvarchar(max)
    DECLARE @Level nvarchar(50)

    SELECT @Xml = ResponseMessage FROM Data_Exchange_Message WHERE MessageId = @MessageId
    WHILE @Xml IS NOT NULL
    BEGIN
        SET @At = CHARINDEX('<StockLevelsList>', @Xml, @At)
        IF @At = 0 BREAK
        SET @End = CHARINDEX('</StockLevelsList>', @Xml, @At)
        IF @End = 0 BREAK
        SET @Item = SUBSTRING(@Xml, @At, @End - @At)
        SET @Code = NULL
        SET @Level = '0'
        IF CHARINDEX('</ItemCode>', @Item) > 0
            SET @Code = SUBSTRING(@Item, CHARINDEX('>', @Item, CHARINDEX('<ItemCode', @Item)) + 1, CHARINDEX('</ItemCode>', @Item) - CHARINDEX('>', @Item, CHARINDEX('<ItemCode', @Item)) - 1)
        IF CHARINDEX('</FreeStockLevel>', @Item) > 0
            SET @Level = SUBSTRING(@Item, CHARINDEX('>', @Item, CHARINDEX('<FreeStockLevel', @Item)) + 1, CHARINDEX('</FreeStockLevel>', @Item) - CHARINDEX('>', @Item, CHARINDEX('<FreeStockLevel', @Item)) - 1)
        IF @Code IS NOT NULL
            UPDATE Product_Detail SET ProductDetailStockAvailableFlag = CASE WHEN CONVERT(decimal(28, 6), @Level) > 0 THEN 'Y' ELSE 'N' END
            WHERE ProductBOId IN (SELECT ProductBOId FROM Product_BackOffice_Links WHERE ProductBOCode = @Code);
        SET @At = @End
    END
END
GO

CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_GenerateBom]
    @ABBUniqueId nvarchar(50) = NULL,
    @AstuteFPLedger nvarchar(10) = NULL,
    @AstuteFPCode nvarchar(50) = NULL,
    @Quantity decimal(28, 4)
AS
BEGIN
    SET NOCOUNT ON

    -- The kit's bill of materials (Bom_Header by ledger and code, its Bom_Components) exploded for
    -- the quantity into Bom_Build rows under the caller's key: each component's quantity is its
    -- parent's times ABCQuantity per ABCPerQuantity, and a component that has a bill of its own is
    -- a sub-assembly whose components follow one level down. The first level's components are the
    -- ones added to the order. Returns 1 when the kit has no bill of materials.
    DECLARE @BomFPId int

    SELECT TOP 1 @BomFPId = BomFPId FROM Bom_Header WHERE ASLCode = @AstuteFPLedger AND ALAAccount = @AstuteFPCode ORDER BY BomFPId
    IF @BomFPId IS NULL RETURN 1

    ;WITH Bom (BomFPId, BomCompId, ASLCodeComp, ALAAccountComp, ABBLevel, Qty, ABCType, ABCDescription, ABCSequence) AS (
        SELECT c.BomFPId, c.BomCompId, c.ASLCodeComp, c.ALAAccountComp, 1,
            CAST(@Quantity * ISNULL(c.ABCQuantity, 1) / ISNULL(NULLIF(c.ABCPerQuantity, 0), 1) AS decimal(28, 4)), c.ABCType, c.ABCDescription, c.ABCSequence
        FROM Bom_Components c WHERE c.BomFPId = @BomFPId
        UNION ALL
        SELECT c.BomFPId, c.BomCompId, c.ASLCodeComp, c.ALAAccountComp, b.ABBLevel + 1,
            CAST(b.Qty * ISNULL(c.ABCQuantity, 1) / ISNULL(NULLIF(c.ABCPerQuantity, 0), 1) AS decimal(28, 4)), c.ABCType, c.ABCDescription, c.ABCSequence
        FROM Bom b
        JOIN Bom_Header h ON h.ASLCode = b.ASLCodeComp AND h.ALAAccount = b.ALAAccountComp
        JOIN Bom_Components c ON c.BomFPId = h.BomFPId
        WHERE b.ABBLevel < 10)
    SELECT * INTO #Bom FROM Bom

    INSERT INTO Bom_Build (ABBUniqueId, BomFPId, BomCompId, ASLCodeFP, ALAAccountFP, ASLCodeComp, ALAAccountComp, ABBLevel, ABBItemNo, ABBQtyRequired,
        ABBSubAssembly, ADTType, ABBAddToOrder, ABCDescription, ABCSequence, DateTimeStamp)
    SELECT @ABBUniqueId, b.BomFPId, b.BomCompId, @AstuteFPLedger, @AstuteFPCode, b.ASLCodeComp, b.ALAAccountComp, b.ABBLevel,
        ROW_NUMBER() OVER (ORDER BY b.ABBLevel, b.ABCSequence, b.BomCompId), b.Qty,
        CASE WHEN EXISTS (SELECT 1 FROM Bom_Header h WHERE h.ASLCode = b.ASLCodeComp AND h.ALAAccount = b.ALAAccountComp) THEN 'Y' ELSE 'N' END,
        b.ABCType, CASE WHEN b.ABBLevel = 1 THEN 'Y' ELSE 'N' END, b.ABCDescription, b.ABCSequence, GETDATE()
    FROM #Bom b

    DROP TABLE #Bom
    RETURN 0
END
GO
