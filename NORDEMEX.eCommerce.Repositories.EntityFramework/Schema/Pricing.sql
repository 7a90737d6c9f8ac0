-- The pricing procedures: a product's sales price and promotions for each back office, quantity
-- breaks, order promotions and the customer price table (Product_Customer_Price). Written from their
-- callers in NORDEMEX.eCommerce.Repositories.EntityFramework (GetSalePriceAndPromotionsRepository, GetPriceAndQtyBreaksRepository,
-- GetSaleOrderPromotionsRepository, FetchProductsByPromotionRepository, ProductCustomerPriceRepository,
-- PriceDetailRepository) after the logic of the migrations GetSalesPriceAndPromotionsSagev08 and
-- GetSalesOrderPromotionsv03, on the tables as the imports now fill them: a customer is an Accounts row
-- (Users.CustomerLookupId, Price_Pointer.CustomerId, Promotion_Header.CustomerId), a tax code and a
-- product group are System_Configuration rows (SystemConfigColumn3 the rate, SystemConfigColumn1 the
-- group code). Batches end at GO.

-- The rate that turns an amount of one currency into another. Currency_Rates holds each currency's
-- latest rates against the trading currency (ECommerce_Control), whose own rate is 1.
CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_GetExchangeRate]
	@FromCurrencyId int, @ToCurrencyId int, @ExchangeRate decimal(20,6) OUTPUT
AS BEGIN
	DECLARE @TradingCurrency int, @FromRate decimal(20,6), @ToRate decimal(20,6)
	SET @ExchangeRate = 1
	IF @FromCurrencyId IS NULL OR @ToCurrencyId IS NULL OR @FromCurrencyId = @ToCurrencyId RETURN

	SELECT @TradingCurrency = CurrencyId FROM ECommerce_Control
	SELECT TOP 1 @FromRate = ExchangeRate FROM Currency_Rates
	WHERE CurrencyId = @FromCurrencyId AND CurrencyId <> ISNULL(@TradingCurrency, 0) AND RateDate < getdate() ORDER BY RateDate DESC
	SELECT TOP 1 @ToRate = ExchangeRate FROM Currency_Rates
	WHERE CurrencyId = @ToCurrencyId AND CurrencyId <> ISNULL(@TradingCurrency, 0) AND RateDate < getdate() ORDER BY RateDate DESC
	SET @ExchangeRate = ISNULL(@ToRate, 1) / ISNULL(NULLIF(@FromRate, 0), 1)
END
GO

-- A product's price for a user (its account) in the user's currency, the price promotion that applies
-- and the free-item and option-list offers (written to Promotion_Result), for the back office
-- @BackOffice: 'S' Sage 1000, 'B' SAP B1, 'A' Astute. The special price comes from a price list: the
-- one given (@PriceListId > 0), else the customer's own through Price_Pointer (Sage its master lists,
-- type 'M'; SAP B1 and Astute any list but a promotional one, type 'P'); for Astute with no list given
-- it is the account's Product_Customer_Price row. Without one the product's own price (Product_Prices
-- unit type 1) is the price ('B'). A promotional price list (type 'P') of the customer's, then the
-- promotions of the customer, its types or everyone that take in the product, may better it.
CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_GetSalesPriceAndPromotions_For_BackOffice]
	@BackOffice char(1), @PriceListId int, @UserId int, @SessionId char(250), @CallType char(1), @ProductCode char(50),
	@WarehouseCode char(50), @QuantityOrdered decimal(28,6), @UnitOfMeasurementId int, @ClearPromotionResult bit,
	@SpecialPriceFound char(1) OUTPUT, @PriceType char(1) OUTPUT, @AddValue decimal(28,2) OUTPUT, @NewPrice decimal(28,2) OUTPUT,
	@DefaultWebPrice decimal(28,2) OUTPUT, @BasePrice decimal(28,2) OUTPUT, @PromotionPriceFound char(1) OUTPUT,
	@PricePromotionOfferType char(1) OUTPUT, @PromoPrice decimal(28,2) OUTPUT, @PromoDiscount decimal(28,2) OUTPUT,
	@PricePromotionId int OUTPUT, @PricePromotionHeaderId int OUTPUT, @PricePromotionLineId int OUTPUT,
	@VatRate decimal(28,2) OUTPUT, @StandardPrice decimal(28,2) OUTPUT, @RetailPrice decimal(28,2) OUTPUT, @ProductGroup char(10) OUTPUT
AS BEGIN
	DECLARE @Session varchar(250) = RTRIM(@SessionId), @Code varchar(50) = RTRIM(@ProductCode), @Warehouse varchar(50) = RTRIM(@WarehouseCode),
		@CustomerId int, @CustomerCurrency int, @ProductDetailId int, @ProductBOId int, @ProductBOCode varchar(50), @ProductCurrency int,
		@ListCurrency int, @ListPriceType varchar(10), @PriceDetailId int, @BreakValue decimal(28,4), @BreakDiscount decimal(28,2),
		@ExchangeRate decimal(20,6), @PromotionId int, @PromotionHeaderId int, @PromotionLineId int, @OfferCode varchar(10),
		@PromotionCurrency int, @Work decimal(28,6), @TestPrice decimal(28,2)

	SELECT @SpecialPriceFound = 'N', @PriceType = '', @AddValue = 0, @NewPrice = 0, @DefaultWebPrice = 0, @BasePrice = 0,
		@PromotionPriceFound = 'N', @PricePromotionOfferType = '', @PromoPrice = 0, @PromoDiscount = 0, @PricePromotionId = 0,
		@PricePromotionHeaderId = 0, @PricePromotionLineId = 0, @VatRate = 0, @StandardPrice = 0, @RetailPrice = 0, @ProductGroup = ''

	IF @ClearPromotionResult = 1
		DELETE Promotion_Result WHERE RTRIM(SessionId) = @Session AND RTRIM(CallType) = RTRIM(@CallType)

	SELECT @CustomerId = CustomerLookupId, @CustomerCurrency = CurrencyId FROM Users WHERE UserId = @UserId

	SELECT TOP 1 @ProductDetailId = d.ProductDetailId, @ProductBOId = d.ProductBOId, @ProductBOCode = RTRIM(b.ProductBOCode),
		@VatRate = ISNULL(CONVERT(decimal(28,2), NULLIF(RTRIM(t.SystemConfigColumn3), '')), 0), @ProductGroup = ISNULL(LEFT(g.SystemConfigColumn1, 10), '')
	FROM Product_Detail d
	JOIN Product_BackOffice_Links b ON b.ProductBOId = d.ProductBOId
	LEFT JOIN System_Configuration t ON t.SystemConfigID = d.ProductDetailTaxCodeLookupId
	LEFT JOIN System_Configuration g ON g.SystemConfigID = b.ProductBOGroupId
	WHERE d.ProductDetailCode = @Code
	IF @ProductDetailId IS NULL RETURN

	/* The product's own prices: 1 standard, 3 retail; in the customer's currency where there is one. */
	SELECT TOP 1 @StandardPrice = ISNULL(ProductPriceValue, 0), @ProductCurrency = CurrencyId FROM Product_Prices
	WHERE ProductDetailId = @ProductDetailId AND UnitType = '1' ORDER BY CASE WHEN CurrencyId = @CustomerCurrency THEN 0 ELSE 1 END
	SELECT TOP 1 @RetailPrice = ISNULL(ProductPriceValue, 0) FROM Product_Prices
	WHERE ProductDetailId = @ProductDetailId AND UnitType = '3' ORDER BY CASE WHEN CurrencyId = @CustomerCurrency THEN 0 ELSE 1 END
	EXEC [dbo].[Sp_NORDEMEX_eCommerce_GetExchangeRate] @ProductCurrency, @CustomerCurrency, @ExchangeRate OUTPUT
	SELECT @StandardPrice = @StandardPrice * @ExchangeRate, @RetailPrice = @RetailPrice * @ExchangeRate
	SET @BasePrice = @StandardPrice

	/* The default web price: the price list named by the price configuration (column 13). */
	SELECT TOP 1 @DefaultWebPrice = k.Value
	FROM System_Configuration s
	JOIN Price_List l ON l.Code = RTRIM(s.SystemConfigColumn13)
	JOIN Price_Detail p ON p.PriceListId = l.PriceListId AND p.ProductCode = @ProductBOCode
	JOIN Price_Break k ON k.PriceDetailId = p.PriceDetailId
	WHERE s.SystemConfigType = 'PriceConfiguration' AND s.MainCategory = 'Pricing and Promotions Settings' AND s.SubCategory = 'Configuration'
	ORDER BY k.BreakQuantity

	/* The special price, at the largest break the quantity reaches (the first break when it reaches none). */
	IF @BackOffice = 'A' AND @PriceListId = 0
		SELECT TOP 1 @BreakValue = PriceListPriceExVat, @BreakDiscount = 0, @ListCurrency = @CustomerCurrency, @ListPriceType = 'P'
		FROM Product_Customer_Price
		WHERE AccountId = @CustomerId AND ProductDetailId = @ProductDetailId
		ORDER BY CASE WHEN UnitOfMeasurementId = @UnitOfMeasurementId THEN 0 ELSE 1 END
	ELSE
	BEGIN
		SELECT TOP 1 @PriceDetailId = c.PriceDetailId, @ListPriceType = RTRIM(c.PriceType), @ListCurrency = b.CurrencyId
		FROM Price_List b
		JOIN Price_Detail c ON c.PriceListId = b.PriceListId
		WHERE getdate() BETWEEN b.FromDate AND b.ToDate AND c.Indicator = 'P' AND c.ProductCode = @ProductBOCode
			AND (b.PriceListId = @PriceListId OR (@PriceListId = 0 AND (b.PriceType = 'M' OR (@BackOffice <> 'S' AND ISNULL(b.PriceType, '') <> 'P'))
				AND EXISTS (SELECT * FROM Price_Pointer a WHERE a.PriceListId = b.PriceListId AND a.CustomerId = @CustomerId)))
		ORDER BY CASE WHEN c.UnitOfMeasurementId = @UnitOfMeasurementId THEN 0 ELSE 1 END, b.ToDate DESC
		SELECT TOP 1 @BreakValue = Value, @BreakDiscount = ISNULL(Discount, 0) FROM Price_Break
		WHERE PriceDetailId = @PriceDetailId ORDER BY CASE WHEN BreakQuantity <= @QuantityOrdered THEN BreakQuantity ELSE -BreakQuantity END DESC
	END

	IF @BreakValue IS NULL
		SELECT @SpecialPriceFound = 'B', @PriceType = 'P', @NewPrice = @StandardPrice
	ELSE
	BEGIN
		/* A price type 'D' list holds a discount percentage, which no rate changes. */
		EXEC [dbo].[Sp_NORDEMEX_eCommerce_GetExchangeRate] @ListCurrency, @CustomerCurrency, @ExchangeRate OUTPUT
		SELECT @SpecialPriceFound = 'Y', @PriceType = @ListPriceType, @AddValue = CASE WHEN @ListPriceType = 'P' THEN @BreakDiscount ELSE 0 END,
			@NewPrice = CASE WHEN @ListPriceType = 'D' THEN @BreakValue ELSE @BreakValue * @ExchangeRate END
	END

	/* A promotional price list of the customer's. */
	SELECT @PriceDetailId = NULL, @BreakValue = NULL
	SELECT TOP 1 @PriceDetailId = c.PriceDetailId, @ListCurrency = b.CurrencyId
	FROM Price_Pointer a
	JOIN Price_List b ON b.PriceListId = a.PriceListId
	JOIN Price_Detail c ON c.PriceListId = b.PriceListId
	WHERE a.CustomerId = @CustomerId AND b.PriceType = 'P' AND getdate() BETWEEN b.FromDate AND b.ToDate AND c.ProductCode = @ProductBOCode
	ORDER BY b.ToDate DESC
	SELECT TOP 1 @BreakValue = Value FROM Price_Break
	WHERE PriceDetailId = @PriceDetailId AND BreakQuantity <= @QuantityOrdered ORDER BY BreakQuantity DESC
	IF @BreakValue IS NOT NULL
	BEGIN
		EXEC [dbo].[Sp_NORDEMEX_eCommerce_GetExchangeRate] @ListCurrency, @CustomerCurrency, @ExchangeRate OUTPUT
		SELECT @PromotionPriceFound = 'Y', @PricePromotionOfferType = 'P', @PromoPrice = @BreakValue * @ExchangeRate
	END

	/* The promotions that take in the product; a later one overrides an earlier price promotion. Those
	   of type 'U' are the promotional price lists' own (priced above); a qualifying list ('Q') that needs
	   more than one match is an order promotion. */
	DECLARE promheader_cursor CURSOR FOR
	SELECT a.PromotionId, b.PromotionHeaderId, d.PromotionLineId, RTRIM(e.Code), a.CurrencyId
	FROM Promotion a
	JOIN Promotion_Header b ON b.PromotionId = a.PromotionId
	JOIN Promotion_Type c ON c.PromotionTypeId = b.PromotionTypeId
	JOIN Promotion_Line d ON d.PromotionHeaderId = b.PromotionHeaderId
	JOIN Promotion_Offer_Type e ON e.PromotionOfferTypeId = d.PromotionOfferTypeId
	WHERE (a.WarehouseCode = @Warehouse OR ISNULL(a.WarehouseCode, '') = '') AND getdate() >= a.FromDate AND getdate() < DATEADD(d, 1, a.ToDate)
		AND ISNULL(b.OrderLevelOnly, '') <> 'Y' AND (b.CustomerTypeFlag = 'A' OR (b.CustomerTypeFlag = 'S' AND b.CustomerId = @CustomerId)
			OR (b.CustomerTypeFlag = 'T' AND EXISTS (SELECT * FROM Customer_Type_Link f WHERE f.CustomerId = @CustomerId AND f.CustomerTypeId = b.CustomerTypeId)))
		AND ((c.Code = 'P' AND b.ProductBOId = @ProductBOId) OR c.Code = 'A'
			OR (c.Code = 'C' AND EXISTS (SELECT * FROM Promotion_Group_Link g WHERE g.ProductBOId = @ProductBOId AND g.PromotionGroupId = b.PromotionGroupId))
			OR (c.Code = 'Q' AND CASE WHEN ISNULL(b.PromotionList1Id, 0) <> 0 THEN ISNULL(b.NumberOfMatches1, 0) ELSE 0 END
				+ CASE WHEN ISNULL(b.PromotionList2Id, 0) <> 0 THEN ISNULL(b.NumberOfMatches2, 0) ELSE 0 END
				+ CASE WHEN ISNULL(b.PromotionList3Id, 0) <> 0 THEN ISNULL(b.NumberOfMatches3, 0) ELSE 0 END <= 1
				AND EXISTS (SELECT * FROM Promotion_List h
					JOIN Promotion_List_Header i ON i.PromotionListId = h.PromotionListId
					JOIN Promotion_List_Line j ON j.PromotionListHeaderId = i.PromotionListHeaderId
					WHERE h.PromotionListId IN (b.PromotionList1Id, b.PromotionList2Id, b.PromotionList3Id) AND h.[Type] = 'Q'
						AND ((j.ProductOrPromotionCategory = 'P' AND j.ProductBOId = @ProductBOId) OR (j.ProductOrPromotionCategory = 'C'
							AND EXISTS (SELECT * FROM Promotion_Group_Link g WHERE g.ProductBOId = @ProductBOId AND g.PromotionGroupId = j.PromotionGroupId))))))
	ORDER BY ISNULL(b.CustomerId, 0) DESC, ISNULL(b.CustomerTypeId, 0) DESC

	OPEN promheader_cursor
	FETCH NEXT FROM promheader_cursor INTO @PromotionId, @PromotionHeaderId, @PromotionLineId, @OfferCode, @PromotionCurrency
	WHILE @@FETCH_STATUS = 0
	BEGIN
		IF @OfferCode IN ('P', 'D', 'V') AND EXISTS (SELECT * FROM Promotion_Line WHERE PromotionLineId = @PromotionLineId AND @QuantityOrdered >= Quantity1)
		BEGIN
			/* P a price, D a discount %, V a discount value, once the quantity reaches the line's first break: the last break it reaches. */
			SELECT @Work = CASE WHEN Quantity9 <> 0 AND Quantity9 <= @QuantityOrdered THEN PriceOrDiscount9 WHEN Quantity8 <> 0 AND Quantity8 <= @QuantityOrdered THEN PriceOrDiscount8
				WHEN Quantity7 <> 0 AND Quantity7 <= @QuantityOrdered THEN PriceOrDiscount7 WHEN Quantity6 <> 0 AND Quantity6 <= @QuantityOrdered THEN PriceOrDiscount6
				WHEN Quantity5 <> 0 AND Quantity5 <= @QuantityOrdered THEN PriceOrDiscount5 WHEN Quantity4 <> 0 AND Quantity4 <= @QuantityOrdered THEN PriceOrDiscount4
				WHEN Quantity3 <> 0 AND Quantity3 <= @QuantityOrdered THEN PriceOrDiscount3 WHEN Quantity2 <> 0 AND Quantity2 <= @QuantityOrdered THEN PriceOrDiscount2
				ELSE PriceOrDiscount1 END
			FROM Promotion_Line WHERE PromotionLineId = @PromotionLineId
			EXEC [dbo].[Sp_NORDEMEX_eCommerce_GetExchangeRate] @PromotionCurrency, @CustomerCurrency, @ExchangeRate OUTPUT
			IF @OfferCode <> 'D' SET @Work = @Work * @ExchangeRate
			/* Beside a special price a promotion counts only where it gives more. */
			SET @TestPrice = CASE WHEN @PriceType = 'D' THEN @BasePrice - @BasePrice * @NewPrice / 100 ELSE @NewPrice END
			IF @SpecialPriceFound <> 'Y' OR (@OfferCode = 'P' AND @Work < @TestPrice) OR (@OfferCode = 'D' AND (@PriceType = 'P' OR @Work > @NewPrice))
				OR (@OfferCode = 'V' AND ((@PriceType = 'P' AND @BasePrice - @Work < @NewPrice) OR (@PriceType = 'D' AND @BasePrice * @NewPrice / 100 < @Work)))
				SELECT @PromotionPriceFound = 'Y', @PricePromotionOfferType = @OfferCode, @PricePromotionId = @PromotionId,
					@PricePromotionHeaderId = @PromotionHeaderId, @PricePromotionLineId = @PromotionLineId,
					@PromoPrice = CASE WHEN @OfferCode = 'P' THEN @Work ELSE @PromoPrice END, @PromoDiscount = CASE WHEN @OfferCode = 'P' THEN @PromoDiscount ELSE @Work END
			ELSE
				SELECT @PromotionPriceFound = 'N', @PricePromotionOfferType = @OfferCode, @PricePromotionId = 0, @PricePromotionHeaderId = 0,
					@PricePromotionLineId = 0, @PromoPrice = CASE WHEN @OfferCode = 'P' THEN @TestPrice ELSE @PromoPrice END
		END

		/* L: a promotional price list, the one the line names (its PriceUnitCode), else the special price. */
		IF @OfferCode = 'L'
		BEGIN
			SELECT @BreakValue = NULL
			SELECT TOP 1 @BreakValue = k.Value, @ListCurrency = b.CurrencyId
			FROM Promotion_Line n
			JOIN Price_List b ON b.Code = n.PriceUnitCode
			JOIN Price_Detail c ON c.PriceListId = b.PriceListId AND c.ProductCode = @ProductBOCode
			JOIN Price_Break k ON k.PriceDetailId = c.PriceDetailId
			WHERE n.PromotionLineId = @PromotionLineId ORDER BY CASE WHEN k.BreakQuantity <= @QuantityOrdered THEN k.BreakQuantity ELSE -k.BreakQuantity END DESC
			EXEC [dbo].[Sp_NORDEMEX_eCommerce_GetExchangeRate] @ListCurrency, @CustomerCurrency, @ExchangeRate OUTPUT
			SELECT @PromotionPriceFound = 'Y', @PricePromotionOfferType = 'P', @PromoPrice = ISNULL(@BreakValue * @ExchangeRate, @NewPrice), @PricePromotionId = @PromotionId,
				@PricePromotionHeaderId = @PromotionHeaderId, @PricePromotionLineId = @PromotionLineId
		END

		/* I: a free item once the quantity reaches the line's first, O: a choice from the option lists. */
		IF @OfferCode = 'O' OR (@OfferCode = 'I' AND EXISTS (SELECT * FROM Promotion_Line WHERE PromotionLineId = @PromotionLineId AND @QuantityOrdered >= Quantity1))
			INSERT Promotion_Result (SessionId, CallType, PromotionOfferType, ProductBOId, PromotionOfferQuantity, PromotionOfferPrice, PromotionOfferPriceUnit,
				PromotionId, PromotionHeaderId, PromotionLineId, PromotionList1Id, PromotionList1Selection, PromotionList2Id, PromotionList2Selection,
				PromotionList3Id, PromotionList3Selection, DateTimeStamp, DiscountAmnt, DiscountPerc, GrossPrice, OrderDiscountAmnt, OrderDiscountPerc, UnitOfMeasurementId)
			SELECT @Session, @CallType, @OfferCode, ISNULL(ProductBOId, @ProductBOId), CASE WHEN Multiples = 1 AND Quantity1 > 0 THEN Quantity * FLOOR(@QuantityOrdered / Quantity1) ELSE Quantity END,
				Price, PriceUnitCode, @PromotionId, @PromotionHeaderId, @PromotionLineId, NULLIF(PromotionList1Id, 0), ISNULL(PromotionList1Selection, 0), NULLIF(PromotionList2Id, 0),
				ISNULL(PromotionList2Selection, 0), NULLIF(PromotionList3Id, 0), ISNULL(PromotionList3Selection, 0), getdate(), 0, 0, 0, 0, 0, UnitOfMeasurementId
			FROM Promotion_Line WHERE PromotionLineId = @PromotionLineId

		FETCH NEXT FROM promheader_cursor INTO @PromotionId, @PromotionHeaderId, @PromotionLineId, @OfferCode, @PromotionCurrency
	END
	CLOSE promheader_cursor
	DEALLOCATE promheader_cursor
END
GO

-- The procedures the code calls for each back office (BOSystemId): the same price, from that back
-- office's price tables, and with a price list given (_By_PriceList_).
CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_GetSalesPriceAndPromotions_Sagev1000]
	@UserId int, @SessionId char(250), @CallType char(1), @ProductCode char(50), @WarehouseCode char(50), @QuantityOrdered decimal(28,6), @UnitOfMeasurementId int, @ClearPromotionResult bit, @SpecialPriceFound char(1) OUTPUT, @PriceType char(1) OUTPUT, @AddValue decimal(28,2) OUTPUT, @NewPrice decimal(28,2) OUTPUT, @DefaultWebPrice decimal(28,2) OUTPUT, @BasePrice decimal(28,2) OUTPUT, @PromotionPriceFound char(1) OUTPUT, @PricePromotionOfferType char(1) OUTPUT, @PromoPrice decimal(28,2) OUTPUT, @PromoDiscount decimal(28,2) OUTPUT, @PricePromotionId int OUTPUT, @PricePromotionHeaderId int OUTPUT, @PricePromotionLineId int OUTPUT, @VatRate decimal(28,2) OUTPUT, @StandardPrice decimal(28,2) OUTPUT, @RetailPrice decimal(28,2) OUTPUT, @ProductGroup char(10) OUTPUT
AS EXEC [dbo].[Sp_NORDEMEX_eCommerce_GetSalesPriceAndPromotions_For_BackOffice] 'S', 0, @UserId, @SessionId, @CallType, @ProductCode, @WarehouseCode, @QuantityOrdered, @UnitOfMeasurementId, @ClearPromotionResult, @SpecialPriceFound OUTPUT, @PriceType OUTPUT, @AddValue OUTPUT, @NewPrice OUTPUT, @DefaultWebPrice OUTPUT, @BasePrice OUTPUT, @PromotionPriceFound OUTPUT, @PricePromotionOfferType OUTPUT, @PromoPrice OUTPUT, @PromoDiscount OUTPUT, @PricePromotionId OUTPUT, @PricePromotionHeaderId OUTPUT, @PricePromotionLineId OUTPUT, @VatRate OUTPUT, @StandardPrice OUTPUT, @RetailPrice OUTPUT, @ProductGroup OUTPUT
GO
CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_GetSalesPriceAndPromotions_SapB1]
	@UserId int, @SessionId char(250), @CallType char(1), @ProductCode char(50), @WarehouseCode char(50), @QuantityOrdered decimal(28,6), @UnitOfMeasurementId int, @ClearPromotionResult bit, @SpecialPriceFound char(1) OUTPUT, @PriceType char(1) OUTPUT, @AddValue decimal(28,2) OUTPUT, @NewPrice decimal(28,2) OUTPUT, @DefaultWebPrice decimal(28,2) OUTPUT, @BasePrice decimal(28,2) OUTPUT, @PromotionPriceFound char(1) OUTPUT, @PricePromotionOfferType char(1) OUTPUT, @PromoPrice decimal(28,2) OUTPUT, @PromoDiscount decimal(28,2) OUTPUT, @PricePromotionId int OUTPUT, @PricePromotionHeaderId int OUTPUT, @PricePromotionLineId int OUTPUT, @VatRate decimal(28,2) OUTPUT, @StandardPrice decimal(28,2) OUTPUT, @RetailPrice decimal(28,2) OUTPUT, @ProductGroup char(10) OUTPUT
AS EXEC [dbo].[Sp_NORDEMEX_eCommerce_GetSalesPriceAndPromotions_For_BackOffice] 'B', 0, @UserId, @SessionId, @CallType, @ProductCode, @WarehouseCode, @QuantityOrdered, @UnitOfMeasurementId, @ClearPromotionResult, @SpecialPriceFound OUTPUT, @PriceType OUTPUT, @AddValue OUTPUT, @NewPrice OUTPUT, @DefaultWebPrice OUTPUT, @BasePrice OUTPUT, @PromotionPriceFound OUTPUT, @PricePromotionOfferType OUTPUT, @PromoPrice OUTPUT, @PromoDiscount OUTPUT, @PricePromotionId OUTPUT, @PricePromotionHeaderId OUTPUT, @PricePromotionLineId OUTPUT, @VatRate OUTPUT, @StandardPrice OUTPUT, @RetailPrice OUTPUT, @ProductGroup OUTPUT
GO
CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_GetSalesPriceAndPromotions_Astute]
	@UserId int, @SessionId char(250), @CallType char(1), @ProductCode char(50), @WarehouseCode char(50), @QuantityOrdered decimal(28,6), @UnitOfMeasurementId int, @ClearPromotionResult bit, @SpecialPriceFound char(1) OUTPUT, @PriceType char(1) OUTPUT, @AddValue decimal(28,2) OUTPUT, @NewPrice decimal(28,2) OUTPUT, @DefaultWebPrice decimal(28,2) OUTPUT, @BasePrice decimal(28,2) OUTPUT, @PromotionPriceFound char(1) OUTPUT, @PricePromotionOfferType char(1) OUTPUT, @PromoPrice decimal(28,2) OUTPUT, @PromoDiscount decimal(28,2) OUTPUT, @PricePromotionId int OUTPUT, @PricePromotionHeaderId int OUTPUT, @PricePromotionLineId int OUTPUT, @VatRate decimal(28,2) OUTPUT, @StandardPrice decimal(28,2) OUTPUT, @RetailPrice decimal(28,2) OUTPUT, @ProductGroup char(10) OUTPUT
AS EXEC [dbo].[Sp_NORDEMEX_eCommerce_GetSalesPriceAndPromotions_For_BackOffice] 'A', 0, @UserId, @SessionId, @CallType, @ProductCode, @WarehouseCode, @QuantityOrdered, @UnitOfMeasurementId, @ClearPromotionResult, @SpecialPriceFound OUTPUT, @PriceType OUTPUT, @AddValue OUTPUT, @NewPrice OUTPUT, @DefaultWebPrice OUTPUT, @BasePrice OUTPUT, @PromotionPriceFound OUTPUT, @PricePromotionOfferType OUTPUT, @PromoPrice OUTPUT, @PromoDiscount OUTPUT, @PricePromotionId OUTPUT, @PricePromotionHeaderId OUTPUT, @PricePromotionLineId OUTPUT, @VatRate OUTPUT, @StandardPrice OUTPUT, @RetailPrice OUTPUT, @ProductGroup OUTPUT
GO
CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_GetSalesPriceAndPromotions_By_PriceList_Sagev1000]
	@PriceListId int, @UserId int, @SessionId char(250), @CallType char(1), @ProductCode char(50), @WarehouseCode char(50), @QuantityOrdered decimal(28,6), @UnitOfMeasurementId int, @ClearPromotionResult bit, @SpecialPriceFound char(1) OUTPUT, @PriceType char(1) OUTPUT, @AddValue decimal(28,2) OUTPUT, @NewPrice decimal(28,2) OUTPUT, @DefaultWebPrice decimal(28,2) OUTPUT, @BasePrice decimal(28,2) OUTPUT, @PromotionPriceFound char(1) OUTPUT, @PricePromotionOfferType char(1) OUTPUT, @PromoPrice decimal(28,2) OUTPUT, @PromoDiscount decimal(28,2) OUTPUT, @PricePromotionId int OUTPUT, @PricePromotionHeaderId int OUTPUT, @PricePromotionLineId int OUTPUT, @VatRate decimal(28,2) OUTPUT, @StandardPrice decimal(28,2) OUTPUT, @RetailPrice decimal(28,2) OUTPUT, @ProductGroup char(10) OUTPUT
AS EXEC [dbo].[Sp_NORDEMEX_eCommerce_GetSalesPriceAndPromotions_For_BackOffice] 'S', @PriceListId, @UserId, @SessionId, @CallType, @ProductCode, @WarehouseCode, @QuantityOrdered, @UnitOfMeasurementId, @ClearPromotionResult, @SpecialPriceFound OUTPUT, @PriceType OUTPUT, @AddValue OUTPUT, @NewPrice OUTPUT, @DefaultWebPrice OUTPUT, @BasePrice OUTPUT, @PromotionPriceFound OUTPUT, @PricePromotionOfferType OUTPUT, @PromoPrice OUTPUT, @PromoDiscount OUTPUT, @PricePromotionId OUTPUT, @PricePromotionHeaderId OUTPUT, @PricePromotionLineId OUTPUT, @VatRate OUTPUT, @StandardPrice OUTPUT, @RetailPrice OUTPUT, @ProductGroup OUTPUT
GO
CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_GetSalesPriceAndPromotions_By_PriceList_SapB1]
	@PriceListId int, @UserId int, @SessionId char(250), @CallType char(1), @ProductCode char(50), @WarehouseCode char(50), @QuantityOrdered decimal(28,6), @UnitOfMeasurementId int, @ClearPromotionResult bit, @SpecialPriceFound char(1) OUTPUT, @PriceType char(1) OUTPUT, @AddValue decimal(28,2) OUTPUT, @NewPrice decimal(28,2) OUTPUT, @DefaultWebPrice decimal(28,2) OUTPUT, @BasePrice decimal(28,2) OUTPUT, @PromotionPriceFound char(1) OUTPUT, @PricePromotionOfferType char(1) OUTPUT, @PromoPrice decimal(28,2) OUTPUT, @PromoDiscount decimal(28,2) OUTPUT, @PricePromotionId int OUTPUT, @PricePromotionHeaderId int OUTPUT, @PricePromotionLineId int OUTPUT, @VatRate decimal(28,2) OUTPUT, @StandardPrice decimal(28,2) OUTPUT, @RetailPrice decimal(28,2) OUTPUT, @ProductGroup char(10) OUTPUT
AS EXEC [dbo].[Sp_NORDEMEX_eCommerce_GetSalesPriceAndPromotions_For_BackOffice] 'B', @PriceListId, @UserId, @SessionId, @CallType, @ProductCode, @WarehouseCode, @QuantityOrdered, @UnitOfMeasurementId, @ClearPromotionResult, @SpecialPriceFound OUTPUT, @PriceType OUTPUT, @AddValue OUTPUT, @NewPrice OUTPUT, @DefaultWebPrice OUTPUT, @BasePrice OUTPUT, @PromotionPriceFound OUTPUT, @PricePromotionOfferType OUTPUT, @PromoPrice OUTPUT, @PromoDiscount OUTPUT, @PricePromotionId OUTPUT, @PricePromotionHeaderId OUTPUT, @PricePromotionLineId OUTPUT, @VatRate OUTPUT, @StandardPrice OUTPUT, @RetailPrice OUTPUT, @ProductGroup OUTPUT
GO
CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_GetSalesPriceAndPromotions_By_PriceList_Astute]
	@PriceListId int, @UserId int, @SessionId char(250), @CallType char(1), @ProductCode char(50), @WarehouseCode char(50), @QuantityOrdered decimal(28,6), @UnitOfMeasurementId int, @ClearPromotionResult bit, @SpecialPriceFound char(1) OUTPUT, @PriceType char(1) OUTPUT, @AddValue decimal(28,2) OUTPUT, @NewPrice decimal(28,2) OUTPUT, @DefaultWebPrice decimal(28,2) OUTPUT, @BasePrice decimal(28,2) OUTPUT, @PromotionPriceFound char(1) OUTPUT, @PricePromotionOfferType char(1) OUTPUT, @PromoPrice decimal(28,2) OUTPUT, @PromoDiscount decimal(28,2) OUTPUT, @PricePromotionId int OUTPUT, @PricePromotionHeaderId int OUTPUT, @PricePromotionLineId int OUTPUT, @VatRate decimal(28,2) OUTPUT, @StandardPrice decimal(28,2) OUTPUT, @RetailPrice decimal(28,2) OUTPUT, @ProductGroup char(10) OUTPUT
AS EXEC [dbo].[Sp_NORDEMEX_eCommerce_GetSalesPriceAndPromotions_For_BackOffice] 'A', @PriceListId, @UserId, @SessionId, @CallType, @ProductCode, @WarehouseCode, @QuantityOrdered, @UnitOfMeasurementId, @ClearPromotionResult, @SpecialPriceFound OUTPUT, @PriceType OUTPUT, @AddValue OUTPUT, @NewPrice OUTPUT, @DefaultWebPrice OUTPUT, @BasePrice OUTPUT, @PromotionPriceFound OUTPUT, @PricePromotionOfferType OUTPUT, @PromoPrice OUTPUT, @PromoDiscount OUTPUT, @PricePromotionId OUTPUT, @PricePromotionHeaderId OUTPUT, @PricePromotionLineId OUTPUT, @VatRate OUTPUT, @StandardPrice OUTPUT, @RetailPrice OUTPUT, @ProductGroup OUTPUT
GO

-- Up to three quantity breaks of a customer's (AR Customer account code) price for a product: its
-- promotional price list's where it has one ('P', PromotionPriceFound), else its special price list's
-- (SpecialPriceFound), each with the saving on the product's standard price.
CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_GetPriceAndQtyBreaks]
	@SessionId char(250), @CustomerLedger char(10), @CustomerAccount char(50), @ProductCode char(50), @WarehouseCode char(50),
	@BreakPrice1 decimal(28,2) OUTPUT, @BreakPrice2 decimal(28,2) OUTPUT, @BreakPrice3 decimal(28,2) OUTPUT,
	@BreakQty1 decimal(28,2) OUTPUT, @BreakQty2 decimal(28,2) OUTPUT, @BreakQty3 decimal(28,2) OUTPUT,
	@SavePercentage1 decimal(28,2) OUTPUT, @SavePercentage2 decimal(28,2) OUTPUT, @SavePercentage3 decimal(28,2) OUTPUT,
	@SpecialPriceFound char(1) OUTPUT, @PromotionPriceFound char(1) OUTPUT
AS BEGIN
	DECLARE @CustomerId int, @ProductDetailId int, @ProductBOCode varchar(50), @StandardPrice decimal(28,2), @PriceDetailId int,
		@BreakNo int = 0, @Quantity decimal(28,4), @Value decimal(28,4)
	SELECT @BreakPrice1 = 0, @BreakPrice2 = 0, @BreakPrice3 = 0, @BreakQty1 = 0, @BreakQty2 = 0, @BreakQty3 = 0,
		@SavePercentage1 = 0, @SavePercentage2 = 0, @SavePercentage3 = 0, @SpecialPriceFound = 'N', @PromotionPriceFound = 'N'

	SELECT @CustomerId = AccountId FROM Accounts WHERE [Type] = 'AR Customer' AND AccountCode = RTRIM(@CustomerAccount)
	SELECT TOP 1 @ProductDetailId = d.ProductDetailId, @ProductBOCode = RTRIM(b.ProductBOCode)
	FROM Product_Detail d JOIN Product_BackOffice_Links b ON b.ProductBOId = d.ProductBOId
	WHERE d.ProductDetailCode = RTRIM(@ProductCode)
	SELECT TOP 1 @StandardPrice = ProductPriceValue FROM Product_Prices WHERE ProductDetailId = @ProductDetailId AND UnitType = '1'

	SELECT TOP 1 @PriceDetailId = c.PriceDetailId, @PromotionPriceFound = CASE WHEN b.PriceType = 'P' THEN 'Y' ELSE 'N' END,
		@SpecialPriceFound = CASE WHEN b.PriceType = 'P' THEN 'N' ELSE 'Y' END
	FROM Price_Pointer a
	JOIN Price_List b ON b.PriceListId = a.PriceListId
	JOIN Price_Detail c ON c.PriceListId = b.PriceListId
	WHERE a.CustomerId = @CustomerId AND getdate() BETWEEN b.FromDate AND b.ToDate AND c.Indicator = 'P' AND c.ProductCode = @ProductBOCode
		AND ISNULL(c.PriceType, 'P') = 'P'
	ORDER BY CASE WHEN b.PriceType = 'P' THEN 0 ELSE 1 END, b.ToDate DESC

	DECLARE break_cursor CURSOR FOR
	SELECT TOP 3 BreakQuantity, Value FROM Price_Break WHERE PriceDetailId = @PriceDetailId ORDER BY BreakQuantity
	OPEN break_cursor
	FETCH NEXT FROM break_cursor INTO @Quantity, @Value
	WHILE @@FETCH_STATUS = 0
	BEGIN
		SET @BreakNo = @BreakNo + 1
		IF @BreakNo = 1 SELECT @BreakQty1 = @Quantity, @BreakPrice1 = @Value
		IF @BreakNo = 2 SELECT @BreakQty2 = @Quantity, @BreakPrice2 = @Value
		IF @BreakNo = 3 SELECT @BreakQty3 = @Quantity, @BreakPrice3 = @Value
		FETCH NEXT FROM break_cursor INTO @Quantity, @Value
	END
	CLOSE break_cursor
	DEALLOCATE break_cursor

	IF @StandardPrice > 0
		SELECT @SavePercentage1 = CASE WHEN @BreakPrice1 > 0 THEN ROUND((@StandardPrice - @BreakPrice1) / @StandardPrice * 100, 2) ELSE 0 END,
			@SavePercentage2 = CASE WHEN @BreakPrice2 > 0 THEN ROUND((@StandardPrice - @BreakPrice2) / @StandardPrice * 100, 2) ELSE 0 END,
			@SavePercentage3 = CASE WHEN @BreakPrice3 > 0 THEN ROUND((@StandardPrice - @BreakPrice3) / @StandardPrice * 100, 2) ELSE 0 END
	RETURN 0
END
GO

-- The order promotions a basket (@OrderId) is entitled to, after the order-level promotions
-- (OrderLevelOnly 'Y') of the customer (AR Customer account code), its types or everyone, and of the
-- order's voucher where the promotion needs one: on the whole order ('A', a discount % or value),
-- on a category's lines priced from a price list ('C' with 'L'), on the lines of qualifying lists that
-- match more than once ('Q': a discount % on the lines, a free item, option lists). The lines take
-- their discounts, each result goes to Promotion_Result under @SessionId and @CallType.
CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_GetSalesOrderPromotions]
	@SessionId char(250), @CallType char(1), @CustomerLedger char(10), @CustomerAccount char(50), @WarehouseCode char(50), @OrderId int,
	@UserType char(1), @EntitledToOrderPromotions char(1) OUTPUT
AS BEGIN
	DECLARE @Session varchar(250) = RTRIM(@SessionId), @CustomerId int, @OrderVoucherId int, @GoodsValue decimal(28,2),
		@PromotionId int, @PromotionHeaderId int, @PromotionLineId int, @PromotionTypeCode varchar(10), @OfferCode varchar(10),
		@PromotionGroupId int, @List1 int, @List2 int, @List3 int, @Need1 int, @Need2 int, @Need3 int, @FreeShipping varchar(10), @VoucherId int,
		@Matched1 decimal(28,2), @Matched2 decimal(28,2), @Matched3 decimal(28,2), @MaxQty decimal(28,2), @MultiplesFactor decimal(28,2),
		@PromoDiscount decimal(28,6), @NewDiscount decimal(28,2), @NewPrice decimal(28,2), @PriceListCode varchar(100),
		@OrderLineId int, @ProductBOId int, @ProductBOCode varchar(50), @LinePrice decimal(28,2), @LineListPrice decimal(28,2),
		@LineDiscount decimal(28,2), @LinePromotionType varchar(10), @UnitId int, @OrderProductBOId int

	SELECT @CustomerId = AccountId FROM Accounts WHERE [Type] = 'AR Customer' AND AccountCode = RTRIM(@CustomerAccount)
	SELECT @OrderVoucherId = ISNULL(VoucherId, 0), @GoodsValue = ISNULL(GoodsValue, 0) FROM User_Order_Basket_Header_Details WHERE OrderId = @OrderId
	/* A result for the whole order names the order's first product. */
	SELECT TOP 1 @OrderProductBOId = p.ProductBOId FROM User_Order_Basket_Line_Details a JOIN Product_Detail p ON p.ProductDetailId = a.ProductDetailId
	WHERE a.OrderId = @OrderId ORDER BY a.OrderLineNo
	SET @EntitledToOrderPromotions = 'N'
	DELETE Promotion_Result WHERE RTRIM(SessionId) = @Session AND RTRIM(CallType) = RTRIM(@CallType)
	CREATE TABLE #tmpOrderLinesToUpdate (OrderLineId int NOT NULL, ListNo int NULL)

	DECLARE promheader_cursor CURSOR FOR
	SELECT a.PromotionId, b.PromotionHeaderId, d.PromotionLineId, RTRIM(c.Code), RTRIM(e.Code), b.PromotionGroupId,
		ISNULL(b.PromotionList1Id, 0), ISNULL(b.PromotionList2Id, 0), ISNULL(b.PromotionList3Id, 0), ISNULL(b.NumberOfMatches1, 0),
		ISNULL(b.NumberOfMatches2, 0), ISNULL(b.NumberOfMatches3, 0), b.FreeShippingPromotion, CASE WHEN b.VoucherPromotion = 'Y' THEN @OrderVoucherId END, d.UnitOfMeasurementId
	FROM Promotion a
	JOIN Promotion_Header b ON b.PromotionId = a.PromotionId
	JOIN Promotion_Type c ON c.PromotionTypeId = b.PromotionTypeId
	JOIN Promotion_Line d ON d.PromotionHeaderId = b.PromotionHeaderId
	JOIN Promotion_Offer_Type e ON e.PromotionOfferTypeId = d.PromotionOfferTypeId
	WHERE (a.WarehouseCode = RTRIM(@WarehouseCode) OR ISNULL(a.WarehouseCode, '') = '') AND getdate() >= a.FromDate AND getdate() < DATEADD(d, 1, a.ToDate)
		AND b.OrderLevelOnly = 'Y' AND c.Code IN ('Q', 'C', 'A') AND e.Code IN ('D', 'I', 'O', 'L', 'V')
		AND (b.CustomerTypeFlag = 'A' OR (b.CustomerTypeFlag = 'S' AND b.CustomerId = @CustomerId)
			OR (b.CustomerTypeFlag = 'T' AND EXISTS (SELECT * FROM Customer_Type_Link f WHERE f.CustomerId = @CustomerId AND f.CustomerTypeId = b.CustomerTypeId)))
		AND (ISNULL(b.VoucherPromotion, '') <> 'Y' OR EXISTS (SELECT * FROM Promotion_Vouchers v WHERE v.PromotionHeaderId = b.PromotionHeaderId AND v.VoucherId = @OrderVoucherId))
	ORDER BY ISNULL(b.CustomerId, 0) DESC, ISNULL(b.CustomerTypeId, 0) DESC

	OPEN promheader_cursor
	FETCH NEXT FROM promheader_cursor INTO @PromotionId, @PromotionHeaderId, @PromotionLineId, @PromotionTypeCode, @OfferCode, @PromotionGroupId,
		@List1, @List2, @List3, @Need1, @Need2, @Need3, @FreeShipping, @VoucherId, @UnitId
	WHILE @@FETCH_STATUS = 0
	BEGIN
		DELETE FROM #tmpOrderLinesToUpdate
		SELECT @MaxQty = 0, @MultiplesFactor = 1

		IF @OfferCode = 'L' AND @PromotionTypeCode = 'C'
		BEGIN
			/* Each of the category's lines at the price list's break that the category's total quantity reaches. */
			SELECT @PriceListCode = PriceUnitCode FROM Promotion_Line WHERE PromotionLineId = @PromotionLineId
			INSERT #tmpOrderLinesToUpdate (OrderLineId)
			SELECT DISTINCT a.OrderLineId FROM User_Order_Basket_Line_Details a
			JOIN Product_Detail p ON p.ProductDetailId = a.ProductDetailId
			JOIN Promotion_Group_Link g ON g.ProductBOId = p.ProductBOId AND g.PromotionGroupId = @PromotionGroupId
			WHERE a.OrderId = @OrderId AND a.OrderSubLineNo = 0 AND a.ParentOrderLineId IS NULL
			SELECT @MaxQty = SUM(Quantity) FROM User_Order_Basket_Line_Details WHERE OrderLineId IN (SELECT OrderLineId FROM #tmpOrderLinesToUpdate)

			DECLARE order_line_cursor1 CURSOR FOR
			SELECT a.OrderLineId, p.ProductBOId, RTRIM(o.ProductBOCode), a.Price FROM User_Order_Basket_Line_Details a
			JOIN Product_Detail p ON p.ProductDetailId = a.ProductDetailId JOIN Product_BackOffice_Links o ON o.ProductBOId = p.ProductBOId
			WHERE a.OrderLineId IN (SELECT OrderLineId FROM #tmpOrderLinesToUpdate)
			OPEN order_line_cursor1
			FETCH NEXT FROM order_line_cursor1 INTO @OrderLineId, @ProductBOId, @ProductBOCode, @LinePrice
			WHILE @@FETCH_STATUS = 0
			BEGIN
				SET @NewPrice = NULL
				SELECT TOP 1 @NewPrice = k.Value FROM Price_List l
				JOIN Price_Detail c ON c.PriceListId = l.PriceListId AND c.ProductCode = @ProductBOCode
				JOIN Price_Break k ON k.PriceDetailId = c.PriceDetailId
				WHERE l.Code = RTRIM(@PriceListCode) AND k.BreakQuantity <= @MaxQty ORDER BY k.BreakQuantity DESC
				IF @NewPrice < @LinePrice
				BEGIN
					SET @EntitledToOrderPromotions = 'Y'
					UPDATE User_Order_Basket_Line_Details SET DiscountAmnt = @LinePrice - @NewPrice, Price = @NewPrice, PromotionLineId = @PromotionLineId,
						PromotionPriceFlag = 'Y', PromotionType = 'O' WHERE OrderLineId = @OrderLineId
					INSERT Promotion_Result (SessionId, CallType, PromotionOfferType, ProductBOId, PromotionOfferPrice, PromotionId, PromotionHeaderId, PromotionLineId,
						DateTimeStamp, DiscountAmnt, DiscountPerc, GrossPrice, OrderDiscountAmnt, OrderDiscountPerc, UnitOfMeasurementId)
					VALUES (@Session, @CallType, @OfferCode, @ProductBOId, @NewPrice, @PromotionId, @PromotionHeaderId, @PromotionLineId, getdate(), @LinePrice - @NewPrice, 0, @LinePrice, 0, 0, @UnitId)
				END
				FETCH NEXT FROM order_line_cursor1 INTO @OrderLineId, @ProductBOId, @ProductBOCode, @LinePrice
			END
			CLOSE order_line_cursor1
			DEALLOCATE order_line_cursor1
			GOTO NextPromotion
		END

		IF @PromotionTypeCode IN ('Q', 'C')
		BEGIN
			/* A category (but for its price list above), or a qualifying list that needs one match, is a
			   line promotion (the price procedures'); more matches need each list's quantity in the order. */
			IF CASE WHEN @List1 <> 0 THEN @Need1 ELSE 0 END + CASE WHEN @List2 <> 0 THEN @Need2 ELSE 0 END + CASE WHEN @List3 <> 0 THEN @Need3 ELSE 0 END <= 1
				GOTO NextPromotion
			INSERT #tmpOrderLinesToUpdate (OrderLineId, ListNo)
			SELECT DISTINCT a.OrderLineId, CASE h.PromotionListId WHEN @List1 THEN 1 WHEN @List2 THEN 2 ELSE 3 END
			FROM User_Order_Basket_Line_Details a
			JOIN Product_Detail p ON p.ProductDetailId = a.ProductDetailId
			JOIN Promotion_List_Header h ON h.PromotionListId IN (@List1, @List2, @List3)
			JOIN Promotion_List_Line i ON i.PromotionListHeaderId = h.PromotionListHeaderId
			WHERE a.OrderId = @OrderId AND a.OrderSubLineNo = 0 AND a.ParentOrderLineId IS NULL
				AND ((i.ProductOrPromotionCategory = 'P' AND i.ProductBOId = p.ProductBOId) OR (i.ProductOrPromotionCategory = 'C'
					AND EXISTS (SELECT * FROM Promotion_Group_Link g WHERE g.ProductBOId = p.ProductBOId AND g.PromotionGroupId = i.PromotionGroupId)))
			SELECT @Matched1 = ISNULL(SUM(CASE WHEN t.ListNo = 1 THEN a.Quantity ELSE 0 END), 0), @Matched2 = ISNULL(SUM(CASE WHEN t.ListNo = 2 THEN a.Quantity ELSE 0 END), 0),
				@Matched3 = ISNULL(SUM(CASE WHEN t.ListNo = 3 THEN a.Quantity ELSE 0 END), 0), @MaxQty = ISNULL(MAX(a.Quantity), 0)
			FROM #tmpOrderLinesToUpdate t JOIN User_Order_Basket_Line_Details a ON a.OrderLineId = t.OrderLineId
			IF (@List1 <> 0 AND @Matched1 < @Need1) OR (@List2 <> 0 AND @Matched2 < @Need2) OR (@List3 <> 0 AND @Matched3 < @Need3)
				GOTO NextPromotion
			/* The times the order takes the promotion: the fewest matched in a list that needs matches. */
			SET @MultiplesFactor = 1000
			IF @List1 <> 0 AND @Need1 <> 0 AND @Matched1 < @MultiplesFactor SET @MultiplesFactor = @Matched1
			IF @List2 <> 0 AND @Need2 <> 0 AND @Matched2 < @MultiplesFactor SET @MultiplesFactor = @Matched2
			IF @List3 <> 0 AND @Need3 <> 0 AND @Matched3 < @MultiplesFactor SET @MultiplesFactor = @Matched3
		END

		IF @PromotionTypeCode = 'A'
			SELECT @MaxQty = ISNULL(SUM(Quantity), 0) FROM User_Order_Basket_Line_Details WHERE OrderId = @OrderId

		IF @OfferCode IN ('D', 'V')
			/* The line's best break for the quantity (the first break counts from 1). */
			SELECT @PromoDiscount = CASE WHEN Quantity9 <> 0 AND Quantity9 <= @MaxQty THEN PriceOrDiscount9 WHEN Quantity8 <> 0 AND Quantity8 <= @MaxQty THEN PriceOrDiscount8
				WHEN Quantity7 <> 0 AND Quantity7 <= @MaxQty THEN PriceOrDiscount7 WHEN Quantity6 <> 0 AND Quantity6 <= @MaxQty THEN PriceOrDiscount6
				WHEN Quantity5 <> 0 AND Quantity5 <= @MaxQty THEN PriceOrDiscount5 WHEN Quantity4 <> 0 AND Quantity4 <= @MaxQty THEN PriceOrDiscount4
				WHEN Quantity3 <> 0 AND Quantity3 <= @MaxQty THEN PriceOrDiscount3 WHEN Quantity2 <> 0 AND Quantity2 <= @MaxQty THEN PriceOrDiscount2
				WHEN CASE WHEN Quantity1 = 0 THEN 1 ELSE Quantity1 END <= @MaxQty THEN PriceOrDiscount1 ELSE 0 END
			FROM Promotion_Line WHERE PromotionLineId = @PromotionLineId

		IF @PromotionTypeCode = 'A'
		BEGIN
			/* On the whole order: a value (no more than the goods), or a percentage of the goods. */
			IF @OfferCode IN ('D', 'V') AND @PromoDiscount > 0 AND @GoodsValue > 0
			BEGIN
				SET @NewDiscount = CASE WHEN @OfferCode = 'D' THEN ROUND(@GoodsValue * @PromoDiscount / 100, 2) WHEN @PromoDiscount > @GoodsValue THEN @GoodsValue ELSE @PromoDiscount END
				IF @OfferCode = 'V' SET @PromoDiscount = ROUND(@NewDiscount / @GoodsValue * 100, 2)
				SET @EntitledToOrderPromotions = 'Y'
				INSERT Promotion_Result (SessionId, CallType, PromotionOfferType, ProductBOId, PromotionOfferPrice, PromotionId, PromotionHeaderId, PromotionLineId, DateTimeStamp,
					GrossPrice, DiscountPerc, DiscountAmnt, FreeShipping, VoucherId, VoucherApplied, OrderDiscountAmnt, OrderDiscountPerc, UnitOfMeasurementId)
				VALUES (@Session, @CallType, @OfferCode, @OrderProductBOId, @GoodsValue - @NewDiscount, @PromotionId, @PromotionHeaderId, @PromotionLineId, getdate(),
					@GoodsValue, @PromoDiscount, @NewDiscount, ISNULL(@FreeShipping, 'N'), @VoucherId, CASE WHEN @VoucherId IS NULL THEN 'N' ELSE 'Y' END, @NewDiscount, @PromoDiscount, @UnitId)
			END
			GOTO NextPromotion
		END

		IF @OfferCode = 'D'
		BEGIN
			/* A discount % on each qualifying line's list price, beside the discount it has (once: a line
			   promoted here before keeps its price). */
			DECLARE order_line_cursor2 CURSOR FOR
			SELECT a.OrderLineId, p.ProductBOId, a.Price, a.PriceListPrice, a.DiscountAmnt, ISNULL(RTRIM(a.PromotionType), '')
			FROM User_Order_Basket_Line_Details a JOIN Product_Detail p ON p.ProductDetailId = a.ProductDetailId
			WHERE a.OrderLineId IN (SELECT OrderLineId FROM #tmpOrderLinesToUpdate) AND @PromoDiscount > 0
			OPEN order_line_cursor2
			FETCH NEXT FROM order_line_cursor2 INTO @OrderLineId, @ProductBOId, @LinePrice, @LineListPrice, @LineDiscount, @LinePromotionType
			WHILE @@FETCH_STATUS = 0
			BEGIN
				SELECT @NewDiscount = @LineDiscount, @NewPrice = @LinePrice
				IF @LinePromotionType <> 'O'
				BEGIN
					SET @NewDiscount = ROUND(@LineListPrice * @PromoDiscount / 100, 2) + @LineDiscount
					SET @NewPrice = @LineListPrice - @NewDiscount
					UPDATE User_Order_Basket_Line_Details SET DiscountAmnt = @NewDiscount, Price = @NewPrice, PromotionLineId = @PromotionLineId,
						PromotionPriceFlag = 'Y', PromotionType = 'O' WHERE OrderLineId = @OrderLineId
				END
				SET @EntitledToOrderPromotions = 'Y'
				INSERT Promotion_Result (SessionId, CallType, PromotionOfferType, ProductBOId, PromotionOfferPrice, PromotionId, PromotionHeaderId, PromotionLineId,
					DateTimeStamp, GrossPrice, DiscountPerc, DiscountAmnt, OrderDiscountAmnt, OrderDiscountPerc, UnitOfMeasurementId)
				VALUES (@Session, @CallType, @OfferCode, @ProductBOId, @NewPrice, @PromotionId, @PromotionHeaderId, @PromotionLineId, getdate(), @LineListPrice, @PromoDiscount, @NewDiscount, 0, 0, @UnitId)
				FETCH NEXT FROM order_line_cursor2 INTO @OrderLineId, @ProductBOId, @LinePrice, @LineListPrice, @LineDiscount, @LinePromotionType
			END
			CLOSE order_line_cursor2
			DEALLOCATE order_line_cursor2
			GOTO NextPromotion
		END

		IF @OfferCode IN ('I', 'O')
		BEGIN
			/* A free item (as many times as the order takes the promotion where the line says so), or a
			   choice from the option lists. */
			SET @EntitledToOrderPromotions = 'Y'
			INSERT Promotion_Result (SessionId, CallType, PromotionOfferType, ProductBOId, PromotionOfferQuantity, PromotionOfferPrice, PromotionOfferPriceUnit,
				PromotionId, PromotionHeaderId, PromotionLineId, PromotionList1Id, PromotionList1Selection, PromotionList2Id, PromotionList2Selection,
				PromotionList3Id, PromotionList3Selection, DateTimeStamp, DiscountAmnt, DiscountPerc, GrossPrice, OrderDiscountAmnt, OrderDiscountPerc, UnitOfMeasurementId)
			SELECT @Session, @CallType, @OfferCode, ISNULL(ProductBOId, @OrderProductBOId), CASE WHEN Multiples = 1 THEN Quantity * @MultiplesFactor ELSE Quantity END,
				Price, PriceUnitCode, @PromotionId, @PromotionHeaderId, @PromotionLineId, NULLIF(PromotionList1Id, 0), ISNULL(PromotionList1Selection, 0),
				NULLIF(PromotionList2Id, 0), ISNULL(PromotionList2Selection, 0), NULLIF(PromotionList3Id, 0), ISNULL(PromotionList3Selection, 0), getdate(), 0, 0, 0, 0, 0, UnitOfMeasurementId
			FROM Promotion_Line WHERE PromotionLineId = @PromotionLineId
		END

NextPromotion:
		FETCH NEXT FROM promheader_cursor INTO @PromotionId, @PromotionHeaderId, @PromotionLineId, @PromotionTypeCode, @OfferCode, @PromotionGroupId,
			@List1, @List2, @List3, @Need1, @Need2, @Need3, @FreeShipping, @VoucherId, @UnitId
	END
	CLOSE promheader_cursor
	DEALLOCATE promheader_cursor
	DROP TABLE #tmpOrderLinesToUpdate
END
GO

-- Whether the basket's voucher belongs to a voucher promotion now open to the customer (AR Customer
-- account code) at the warehouse; nothing is changed.
CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_GetSalesOrderPromotions_ValidCouponForOrder]
	@SessionId char(250), @CallType char(1), @CustomerLedger char(10), @CustomerAccount char(50), @WarehouseCode char(50), @OrderId int,
	@UserType char(1), @EntitledToOrderPromotions char(1) OUTPUT
AS BEGIN
	DECLARE @CustomerId int
	SELECT @CustomerId = AccountId FROM Accounts WHERE [Type] = 'AR Customer' AND AccountCode = RTRIM(@CustomerAccount)
	SET @EntitledToOrderPromotions = 'N'
	IF EXISTS (SELECT * FROM User_Order_Basket_Header_Details o
		JOIN Promotion_Vouchers v ON v.VoucherId = o.VoucherId
		JOIN Promotion_Header b ON b.PromotionHeaderId = v.PromotionHeaderId
		JOIN Promotion a ON a.PromotionId = b.PromotionId
		WHERE o.OrderId = @OrderId AND b.VoucherPromotion = 'Y' AND getdate() >= a.FromDate AND getdate() < DATEADD(d, 1, a.ToDate)
			AND (a.WarehouseCode = RTRIM(@WarehouseCode) OR ISNULL(a.WarehouseCode, '') = '') AND (b.CustomerTypeFlag = 'A' OR (b.CustomerTypeFlag = 'S' AND b.CustomerId = @CustomerId)
			OR (b.CustomerTypeFlag = 'T' AND EXISTS (SELECT * FROM Customer_Type_Link f WHERE f.CustomerId = @CustomerId AND f.CustomerTypeId = b.CustomerTypeId))))
		SET @EntitledToOrderPromotions = 'Y'
END
GO

-- The active products for sale that a promotion takes in, listed in Promotion_ProductList under
-- @SessionId (its earlier list there replaced): a product's own header, a promotion group's, a
-- qualifying list's lines, or all, of the headers open to the customer (Accounts row @CustomerId).
CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_FetchProductsByPromotion]
	@SessionId char(250), @PromotionId int, @CustomerId int
AS BEGIN
	DELETE Promotion_ProductList WHERE RTRIM(SessionId) = RTRIM(@SessionId)
	INSERT Promotion_ProductList (SessionId, PromotionId, ProductDetailId, DateTimeStamp)
	SELECT DISTINCT RTRIM(@SessionId), @PromotionId, d.ProductDetailId, getdate()
	FROM Promotion_Header b
	JOIN Promotion_Type c ON c.PromotionTypeId = b.PromotionTypeId
	JOIN Product_Detail d ON d.ProductDetailActiveFlag = 'Y' AND d.ProductDetailAvailableForSaleFlag = 'Y'
	WHERE b.PromotionId = @PromotionId AND (b.CustomerTypeFlag IN ('A', 'U') OR (b.CustomerTypeFlag = 'S' AND b.CustomerId = @CustomerId)
			OR (b.CustomerTypeFlag = 'T' AND EXISTS (SELECT * FROM Customer_Type_Link f WHERE f.CustomerId = @CustomerId AND f.CustomerTypeId = b.CustomerTypeId)))
		AND ((c.Code = 'P' AND d.ProductBOId = b.ProductBOId) OR c.Code = 'A'
			OR (c.Code = 'C' AND EXISTS (SELECT * FROM Promotion_Group_Link g WHERE g.ProductBOId = d.ProductBOId AND g.PromotionGroupId = b.PromotionGroupId))
			OR (c.Code = 'Q' AND EXISTS (SELECT * FROM Promotion_List_Header i JOIN Promotion_List_Line j ON j.PromotionListHeaderId = i.PromotionListHeaderId
				WHERE i.PromotionListId IN (b.PromotionList1Id, b.PromotionList2Id, b.PromotionList3Id)
					AND ((j.ProductOrPromotionCategory = 'P' AND j.ProductBOId = d.ProductBOId) OR (j.ProductOrPromotionCategory = 'C'
						AND EXISTS (SELECT * FROM Promotion_Group_Link g WHERE g.ProductBOId = d.ProductBOId AND g.PromotionGroupId = j.PromotionGroupId))))))
	RETURN 0
END
GO

-- A user's account's prices of every active product for sale, worked out as PricingHelper works out
-- the price procedure's answer (quantity 1, the product's unit, the company's warehouse), in place of
-- the account's rows of Product_Customer_Price.
CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_Generate_Prices_Account_For_BackOffice]
	@BackOffice char(1), @UserId int
AS BEGIN
	DECLARE @AccountId int, @SessionId varchar(250), @WarehouseCode varchar(50), @ProductDetailId int, @ProductBOId int, @ProductCode varchar(50),
		@TaxCodeId int, @UnitId int, @SpecialPriceFound char(1), @PriceType char(1), @AddValue decimal(28,2), @NewPrice decimal(28,2),
		@DefaultWebPrice decimal(28,2), @BasePrice decimal(28,2), @PromotionPriceFound char(1), @OfferType char(1), @PromoPrice decimal(28,2),
		@PromoDiscount decimal(28,2), @PromotionId int, @PromotionHeaderId int, @PromotionLineId int, @VatRate decimal(28,2),
		@StandardPrice decimal(28,2), @RetailPrice decimal(28,2), @ProductGroup char(10), @PriceListPrice decimal(28,2), @SalesPrice decimal(28,2),
		@DiscountPercentage decimal(28,2), @DiscountAmount decimal(28,2), @VatOn decimal(28,2), @HasPricePromotion char(1)

	SELECT @AccountId = CustomerLookupId FROM Users WHERE UserId = @UserId
	IF @AccountId IS NULL RETURN
	SET @SessionId = 'Generate_Prices_Account_' + CONVERT(varchar(10), @UserId)
	SELECT TOP 1 @WarehouseCode = WarehouseCode FROM Company_Details
	DELETE Product_Customer_Price WHERE AccountId = @AccountId

	DECLARE product_cursor CURSOR FOR
	SELECT ProductDetailId, ProductBOId, ProductDetailCode, ProductDetailTaxCodeLookupId, UnitOfMeasurementId FROM Product_Detail
	WHERE ProductDetailActiveFlag = 'Y' AND ProductDetailAvailableForSaleFlag = 'Y'
	OPEN product_cursor
	FETCH NEXT FROM product_cursor INTO @ProductDetailId, @ProductBOId, @ProductCode, @TaxCodeId, @UnitId
	WHILE @@FETCH_STATUS = 0
	BEGIN
		EXEC [dbo].[Sp_NORDEMEX_eCommerce_GetSalesPriceAndPromotions_For_BackOffice] @BackOffice, 0, @UserId, @SessionId, 'G', @ProductCode, @WarehouseCode, 1, @UnitId, 1,
			@SpecialPriceFound OUTPUT, @PriceType OUTPUT, @AddValue OUTPUT, @NewPrice OUTPUT, @DefaultWebPrice OUTPUT, @BasePrice OUTPUT, @PromotionPriceFound OUTPUT,
			@OfferType OUTPUT, @PromoPrice OUTPUT, @PromoDiscount OUTPUT, @PromotionId OUTPUT, @PromotionHeaderId OUTPUT, @PromotionLineId OUTPUT, @VatRate OUTPUT,
			@StandardPrice OUTPUT, @RetailPrice OUTPUT, @ProductGroup OUTPUT

		/* The price list level, then the special price, then the promotion; VAT on the last price set. */
		SELECT @PriceListPrice = @StandardPrice, @SalesPrice = @StandardPrice, @VatOn = @StandardPrice, @DiscountPercentage = 0, @DiscountAmount = 0, @HasPricePromotion = 'N'
		IF @SpecialPriceFound = 'B' AND RTRIM(@ProductGroup) NOT IN ('F867', 'F866')
			SELECT @PriceListPrice = @NewPrice, @VatOn = @NewPrice
		IF @SpecialPriceFound = 'Y' AND @PriceType = 'D'
			SELECT @DiscountPercentage = @NewPrice, @DiscountAmount = CASE WHEN @NewPrice > 0 THEN ROUND(@StandardPrice * @NewPrice / 100, 2) ELSE 0 END
		IF @SpecialPriceFound = 'Y' AND @PriceType = 'D'
			SELECT @PriceListPrice = @StandardPrice - @DiscountAmount, @VatOn = @StandardPrice - @DiscountAmount
		IF @SpecialPriceFound = 'Y' AND @PriceType = 'P' AND @AddValue <> 0
			SELECT @DiscountPercentage = @AddValue, @DiscountAmount = ROUND(@NewPrice * @AddValue / 100, 2)
		IF @SpecialPriceFound = 'Y' AND @PriceType = 'P'
			SET @SalesPrice = @NewPrice - CASE WHEN @DiscountPercentage > 0 THEN ROUND(@NewPrice * @DiscountPercentage / 100, 2) ELSE 0 END
		IF @SpecialPriceFound = 'Y' AND @PriceType IN ('V', 'S')
			SET @SalesPrice = @NewPrice
		IF @PromotionPriceFound = 'Y' AND @OfferType = 'P'
			SET @SalesPrice = @PromoPrice
		IF @PromotionPriceFound = 'Y' AND @OfferType = 'D'
			SELECT @DiscountPercentage = @PromoDiscount, @DiscountAmount = CASE WHEN @PromoDiscount > 0 THEN ROUND(@SalesPrice * @PromoDiscount / 100, 2) ELSE 0 END
		IF @PromotionPriceFound = 'Y' AND @OfferType = 'D'
			SET @SalesPrice = @SalesPrice - @DiscountAmount
		IF @PromotionPriceFound = 'Y' AND @OfferType = 'V' AND @SalesPrice > 0 AND @PriceListPrice > @SalesPrice
			SET @DiscountPercentage = ROUND((@PriceListPrice - @SalesPrice) / @PriceListPrice * 100, 2)
		IF @PromotionPriceFound = 'Y' AND @OfferType = 'V'
			SELECT @DiscountAmount = @PromoDiscount, @SalesPrice = @SalesPrice - @PromoDiscount
		IF (@SpecialPriceFound = 'Y' AND @PriceType IN ('P', 'V', 'S')) OR (@PromotionPriceFound = 'Y' AND @OfferType IN ('P', 'D', 'V'))
			SELECT @VatOn = @SalesPrice, @HasPricePromotion = CASE WHEN @PromotionPriceFound = 'Y' AND @OfferType IN ('P', 'D', 'V') THEN 'Y' ELSE 'N' END

		INSERT Product_Customer_Price (AccountId, ProductDetailId, ProductBOId, ProductDetailTaxCodeLookupId, InitialPriceExVat, InitialPriceIncVat,
			PriceListPriceExVat, PriceListPriceIncVat, SalesPriceExVat, SalesPriceIncVat, DiscountPercentage, DiscountAmount, VatPercentage, VatAmount,
			RRPIncVat, HasPricePromotion, PORPercentage, SpecialPriceFound, UnitOfMeasurementId)
		VALUES (@AccountId, @ProductDetailId, @ProductBOId, ISNULL(@TaxCodeId, 0), @StandardPrice, @StandardPrice + ROUND(@StandardPrice * @VatRate / 100, 2),
			@PriceListPrice, @PriceListPrice + ROUND(@PriceListPrice * @VatRate / 100, 2), @SalesPrice, @SalesPrice + ROUND(@SalesPrice * @VatRate / 100, 2),
			@DiscountPercentage, @DiscountAmount, @VatRate, ROUND(@VatOn * @VatRate / 100, 2), @RetailPrice, @HasPricePromotion,
			CASE WHEN @RetailPrice > 0 THEN ROUND(ROUND(@RetailPrice - @SalesPrice - ROUND(@SalesPrice * @VatRate / 100, 2), 2) / @RetailPrice * 100, 0) ELSE 0 END,
			@SpecialPriceFound, @UnitId)

		FETCH NEXT FROM product_cursor INTO @ProductDetailId, @ProductBOId, @ProductCode, @TaxCodeId, @UnitId
	END
	CLOSE product_cursor
	DEALLOCATE product_cursor
	DELETE Promotion_Result WHERE SessionId = @SessionId
END
GO

CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_Generate_Prices_Account_Sage] @UserId int
AS EXEC [dbo].[Sp_NORDEMEX_eCommerce_Generate_Prices_Account_For_BackOffice] 'S', @UserId
GO
CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_Generate_Prices_Account_Sap] @UserId int
AS EXEC [dbo].[Sp_NORDEMEX_eCommerce_Generate_Prices_Account_For_BackOffice] 'B', @UserId
GO
CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_Generate_Prices_Account_Astute] @UserId int
AS EXEC [dbo].[Sp_NORDEMEX_eCommerce_Generate_Prices_Account_For_BackOffice] 'A', @UserId
GO

-- Customer prices no one can buy at any more: of products no longer active or for sale, and of
-- accounts that no user belongs to.
CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_Purge_ProductCustomerPrice]
AS BEGIN
	DELETE Product_Customer_Price
	WHERE NOT EXISTS (SELECT * FROM Product_Detail d WHERE d.ProductDetailId = Product_Customer_Price.ProductDetailId
			AND d.ProductDetailActiveFlag = 'Y' AND d.ProductDetailAvailableForSaleFlag = 'Y')
		OR NOT EXISTS (SELECT * FROM Users u WHERE u.CustomerLookupId = Product_Customer_Price.AccountId)
END
GO

-- An account's price of each active product for sale that its customer type sees (all when
-- @CustomerTypeId is 0), from its Product_Customer_Price rows, with the quantity breaks of its
-- special price lists when @AllQuantity is set (Sage its master lists, the others any but
-- promotional), every value as text.
CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_Get_Product_Prices_By_Customer_For_BackOffice]
	@BackOffice char(1), @AccountId int, @CustomerTypeId int, @UserType char(1), @AllQuantity bit
AS BEGIN
	CREATE TABLE #Breaks (ProductDetailId int NOT NULL, BreakNo int NOT NULL, BreakQuantity decimal(28,2), Value decimal(28,2))
	IF @AllQuantity = 1
		INSERT #Breaks (ProductDetailId, BreakNo, BreakQuantity, Value)
		SELECT d.ProductDetailId, ROW_NUMBER() OVER (PARTITION BY d.ProductDetailId ORDER BY k.BreakQuantity), k.BreakQuantity, k.Value
		FROM Product_Detail d
		JOIN Product_BackOffice_Links o ON o.ProductBOId = d.ProductBOId
		JOIN Price_Detail c ON c.ProductCode = o.ProductBOCode AND c.Indicator = 'P'
		JOIN Price_List b ON b.PriceListId = c.PriceListId
		JOIN Price_Break k ON k.PriceDetailId = c.PriceDetailId
		WHERE getdate() BETWEEN b.FromDate AND b.ToDate AND (b.PriceType = 'M' OR (@BackOffice <> 'S' AND ISNULL(b.PriceType, '') <> 'P'))
			AND EXISTS (SELECT * FROM Price_Pointer a WHERE a.PriceListId = b.PriceListId AND a.CustomerId = @AccountId)

	SELECT CONVERT(varchar(20), d.ProductDetailId) AS ProductDetailId, d.ProductDetailCode, d.ProductDetailName, d.ProductDetailDescription,
		CONVERT(varchar(30), ISNULL(p.SalesPriceExVat, 0.00)) AS Price,
		CONVERT(varchar(30), ISNULL(MAX(CASE WHEN x.BreakNo = 1 THEN x.BreakQuantity END), 0.00)) AS QuantityBreak1, CONVERT(varchar(30), ISNULL(MAX(CASE WHEN x.BreakNo = 1 THEN x.Value END), 0.00)) AS PriceValue1,
		CONVERT(varchar(30), ISNULL(MAX(CASE WHEN x.BreakNo = 2 THEN x.BreakQuantity END), 0.00)) AS QuantityBreak2, CONVERT(varchar(30), ISNULL(MAX(CASE WHEN x.BreakNo = 2 THEN x.Value END), 0.00)) AS PriceValue2,
		CONVERT(varchar(30), ISNULL(MAX(CASE WHEN x.BreakNo = 3 THEN x.BreakQuantity END), 0.00)) AS QuantityBreak3, CONVERT(varchar(30), ISNULL(MAX(CASE WHEN x.BreakNo = 3 THEN x.Value END), 0.00)) AS PriceValue3,
		CONVERT(varchar(30), ISNULL(MAX(CASE WHEN x.BreakNo = 4 THEN x.BreakQuantity END), 0.00)) AS QuantityBreak4, CONVERT(varchar(30), ISNULL(MAX(CASE WHEN x.BreakNo = 4 THEN x.Value END), 0.00)) AS PriceValue4,
		CONVERT(varchar(30), ISNULL(MAX(CASE WHEN x.BreakNo = 5 THEN x.BreakQuantity END), 0.00)) AS QuantityBreak5, CONVERT(varchar(30), ISNULL(MAX(CASE WHEN x.BreakNo = 5 THEN x.Value END), 0.00)) AS PriceValue5,
		CONVERT(varchar(30), ISNULL(MAX(CASE WHEN x.BreakNo = 6 THEN x.BreakQuantity END), 0.00)) AS QuantityBreak6, CONVERT(varchar(30), ISNULL(MAX(CASE WHEN x.BreakNo = 6 THEN x.Value END), 0.00)) AS PriceValue6,
		CONVERT(varchar(30), ISNULL(MAX(CASE WHEN x.BreakNo = 7 THEN x.BreakQuantity END), 0.00)) AS QuantityBreak7, CONVERT(varchar(30), ISNULL(MAX(CASE WHEN x.BreakNo = 7 THEN x.Value END), 0.00)) AS PriceValue7,
		CONVERT(varchar(30), ISNULL(MAX(CASE WHEN x.BreakNo = 8 THEN x.BreakQuantity END), 0.00)) AS QuantityBreak8, CONVERT(varchar(30), ISNULL(MAX(CASE WHEN x.BreakNo = 8 THEN x.Value END), 0.00)) AS PriceValue8,
		CONVERT(varchar(30), ISNULL(MAX(CASE WHEN x.BreakNo = 9 THEN x.BreakQuantity END), 0.00)) AS QuantityBreak9, CONVERT(varchar(30), ISNULL(MAX(CASE WHEN x.BreakNo = 9 THEN x.Value END), 0.00)) AS PriceValue9
	FROM Product_Detail d
	LEFT JOIN Product_Customer_Price p ON p.AccountId = @AccountId AND p.ProductDetailId = d.ProductDetailId
	LEFT JOIN #Breaks x ON x.ProductDetailId = d.ProductDetailId
	WHERE d.ProductDetailActiveFlag = 'Y' AND d.ProductDetailAvailableForSaleFlag = 'Y'
		AND (ISNULL(@CustomerTypeId, 0) = 0 OR EXISTS (SELECT * FROM Product_Visibility v WHERE v.ProductDetailId = d.ProductDetailId AND v.CustomerTypeId = @CustomerTypeId))
	GROUP BY d.ProductDetailId, d.ProductDetailCode, d.ProductDetailName, d.ProductDetailDescription, p.SalesPriceExVat
	ORDER BY d.ProductDetailCode
	DROP TABLE #Breaks
END
GO

CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_Get_Product_Prices_By_Customer_Sage] @AccountId int, @CustomerTypeId int, @UserType char(1), @AllQuantity bit
AS EXEC [dbo].[Sp_NORDEMEX_eCommerce_Get_Product_Prices_By_Customer_For_BackOffice] 'S', @AccountId, @CustomerTypeId, @UserType, @AllQuantity
GO
CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_Get_Product_Prices_By_Customer_SAP] @AccountId int, @CustomerTypeId int, @UserType char(1), @AllQuantity bit
AS EXEC [dbo].[Sp_NORDEMEX_eCommerce_Get_Product_Prices_By_Customer_For_BackOffice] 'B', @AccountId, @CustomerTypeId, @UserType, @AllQuantity
GO
CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_Get_Product_Prices_By_Customer_Astute] @AccountId int, @CustomerTypeId int, @UserType char(1), @AllQuantity bit
AS EXEC [dbo].[Sp_NORDEMEX_eCommerce_Get_Product_Prices_By_Customer_For_BackOffice] 'A', @AccountId, @CustomerTypeId, @UserType, @AllQuantity
GO
