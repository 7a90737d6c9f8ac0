-- TradePlace's product procedures: the availability lines of NORDEMEX.TradePlace.REST.API's ProductAvailabilityHelper and the
-- MF stock push products of NORDEMEX.eCommerce.Integration.Services' MFStockPushHelper. Both answer the 58 columns that BaseHelper.MapProductItems
-- reads: the product (view TradePlace_Products, which adds its brand and unit ids), the account's prices
-- (Product_Customer_Price, the row of the product's own unit first) and the material the line stands for.

-- The request lines of a ProductAvailability request (ProductAvailabilityHelper.GetProductFilters).
CREATE TYPE [dbo].[TradePlaceProductId] AS TABLE (
    Material nvarchar(100) NULL,
    MaterialQualifier nvarchar(10) NULL,
    RequestedQuantity int NULL
);
GO

-- A product with its generic, brand, image, colour, size, configuration, packaging, back-office
-- link, SEO title and the names of its primary category link.
CREATE VIEW [dbo].[TradePlace_Products] AS
    SELECT pd.ProductDetailId, pd.ProductGenericId, b.BrandId, b.BrandName, pd.DefaultMediaId, pd.ProductDetailActiveFlag,
        pd.ProductDetailAvailableForSaleFlag, pd.ProductDetailGenericDefaultFlag, RTRIM(pd.ProductDetailStockAvailableFlag) AS ProductDetailStockAvailableFlag,
        pd.ProductDetailCode, pd.ProductDetailSKUCode, pd.ProductDetailName, pd.ProductDetailDescription, pg.ProductGenericCode,
        pg.ProductGenericName, pg.ProductGenericDescription, m.FileAlt AS ProductImageAlt, m.FileTitle AS ProductImageTitle,
        pd.IsOnPromotion, pd.Height, pd.Width, pd.[Length], pd.[Weight], pd.HeightUnit, pd.WidthUnit, pd.WeightUnit, pd.TextField1,
        pd.TextField2, pd.Style, pd.ProductType, pd.GtinNumber, c.ColourName, c.ColorCode, s.SizeCode, s.SizeSortOrder,
        co.ConfigurationDesc, tg.TypeofGoodsName, g.GroupName, sg.SubGroupName, pd.DateTimeStamp, pd.CreationDate,
        seo.SEOTitle, pk.PackagingDesc, pk.NoOfItems AS PackagingNoOfItems, bo.ProductBOAnalysisCode9Id, bo.ProductBOCode,
        pd.UnitOfMeasurementId
    FROM Product_Detail pd
    LEFT JOIN Product_Generic pg ON pg.ProductGenericId = pd.ProductGenericId
    LEFT JOIN All_Brands b ON b.BrandId = pd.BrandId
    LEFT JOIN MediaLibrarys m ON m.MediaId = pd.DefaultMediaId
    LEFT JOIN All_Colours c ON c.ColourId = pd.ColourId
    LEFT JOIN All_Sizes s ON s.SizeId = pd.SizeId
    LEFT JOIN All_Configuration_Options co ON co.ConfigurationId = pd.ConfigurationId
    LEFT JOIN PackagingGroups pk ON pk.PackagingId = pd.PackagingId
    LEFT JOIN Product_BackOffice_Links bo ON bo.ProductBOId = pd.ProductBOId
    OUTER APPLY (SELECT TOP 1 SEOTitle FROM SEODetails WHERE SEOType = 'P' AND EntityId = pd.ProductDetailId) seo
    OUTER APPLY (SELECT TOP 1 TypeofGoodsId, GroupId, SubGroupId FROM Product_Links
                 WHERE ProductDetailId = pd.ProductDetailId
                 ORDER BY CASE WHEN ProductLinkPrimaryRecordFlag = 'Y' THEN 0 ELSE 1 END, ProductDetailLinkId) pl
    LEFT JOIN All_Type_of_Goods_Categories tg ON tg.TypeofGoodsId = pl.TypeofGoodsId
    LEFT JOIN All_Groups g ON g.GroupId = pl.GroupId
    LEFT JOIN All_SubGroups sg ON sg.SubGroupId = pl.SubGroupId;
GO

CREATE PROCEDURE [dbo].[TradePlace_GetProductsAvailability]
    @CustomerCode nvarchar(20) = NULL,
    @OEMOrGLN nvarchar(3) = NULL,
    @CountryCode nvarchar(3) = NULL,
    @LanguageCode nvarchar(3) = NULL,
    @SellerCode nvarchar(30) = NULL,
    @TradePlaceProductId [dbo].[TradePlaceProductId] READONLY
AS
BEGIN
    SET NOCOUNT ON

    -- The customer, by its TradePlace GLN or its account code (BaseHelper.GetAccount), and one row
    -- per request line whose material is an active product for sale: an EAN is its GTIN number,
    -- an OEM code its product code. Lines with no such product give no row.
    DECLARE @AccountId int = 0

    SELECT TOP 1 @AccountId = AccountId FROM Accounts
    WHERE (UPPER(LTRIM(RTRIM(@OEMOrGLN))) = 'GLN' AND UPPER(LTRIM(RTRIM(TradeplaceGLNCode))) = UPPER(LTRIM(RTRIM(@CustomerCode))))
       OR (UPPER(LTRIM(RTRIM(@OEMOrGLN))) = 'OEM' AND UPPER(LTRIM(RTRIM(AccountCode))) = UPPER(LTRIM(RTRIM(@CustomerCode))))
    ORDER BY AccountId

    SELECT p.*, pr.InitialPriceExVat, pr.SalesPriceExVat, pr.SalesPriceIncVat, pr.PriceListPriceExVat, pr.PriceListPriceIncVat, pr.RRPIncVat,
        pr.HasPricePromotion, pr.PORPercentage, pr.SpecialPriceFound,
        r.Material, r.MaterialQualifier, r.RequestedQuantity, @SellerCode AS SellerCode
    FROM @TradePlaceProductId r
    JOIN TradePlace_Products p ON p.ProductDetailActiveFlag = 'Y' AND p.ProductDetailAvailableForSaleFlag = 'Y'
        AND ((UPPER(LTRIM(RTRIM(r.MaterialQualifier))) = 'EAN' AND LTRIM(RTRIM(p.GtinNumber)) = LTRIM(RTRIM(r.Material)))
          OR (UPPER(LTRIM(RTRIM(r.MaterialQualifier))) = 'OEM' AND LTRIM(RTRIM(p.ProductDetailCode)) = LTRIM(RTRIM(r.Material))))
    OUTER APPLY (SELECT TOP 1 * FROM Product_Customer_Price
                 WHERE AccountId = @AccountId AND ProductDetailId = p.ProductDetailId
                 ORDER BY CASE WHEN UnitOfMeasurementId = p.UnitOfMeasurementId THEN 0 ELSE 1 END, ProductCustomerPriceId) pr
    ORDER BY p.ProductDetailId
END
GO

CREATE PROCEDURE [dbo].[TradePlace_GetProductsDetails]
    @AccountId int,
    @BrandId int,
    @BoSystemId nvarchar(10) = NULL,
    @VisibilityGroup bit
AS
BEGIN
    SET NOCOUNT ON

    -- The brand's active products for sale, with the account's prices; with visibility groups in
    -- use, only those visible to one of the account's customer types. Each stands for its EAN
    -- (its GTIN number), or its OEM code (its product code) when it has none.
    SELECT p.*, pr.InitialPriceExVat, pr.SalesPriceExVat, pr.SalesPriceIncVat, pr.PriceListPriceExVat, pr.PriceListPriceIncVat, pr.RRPIncVat,
        pr.HasPricePromotion, pr.PORPercentage, pr.SpecialPriceFound,
        CASE WHEN ISNULL(p.GtinNumber, '') <> '' THEN p.GtinNumber ELSE p.ProductDetailCode END AS Material,
        CASE WHEN ISNULL(p.GtinNumber, '') <> '' THEN 'EAN' ELSE 'OEM' END AS MaterialQualifier,
        CAST(NULL AS int) AS RequestedQuantity, b.SellerCode
    FROM TradePlace_Products p
    JOIN All_Brands b ON b.BrandId = p.BrandId
    OUTER APPLY (SELECT TOP 1 * FROM Product_Customer_Price
                 WHERE AccountId = @AccountId AND ProductDetailId = p.ProductDetailId
                 ORDER BY CASE WHEN UnitOfMeasurementId = p.UnitOfMeasurementId THEN 0 ELSE 1 END, ProductCustomerPriceId) pr
    WHERE p.BrandId = @BrandId AND p.ProductDetailActiveFlag = 'Y' AND p.ProductDetailAvailableForSaleFlag = 'Y'
        AND (@VisibilityGroup IS NULL OR @VisibilityGroup = 0
             OR EXISTS (SELECT 1 FROM Product_Visibility v JOIN Customer_Type_Link l ON l.CustomerTypeId = v.CustomerTypeId
                        WHERE v.ProductDetailId = p.ProductDetailId AND l.CustomerId = @AccountId))
    ORDER BY p.ProductDetailId
END
GO
