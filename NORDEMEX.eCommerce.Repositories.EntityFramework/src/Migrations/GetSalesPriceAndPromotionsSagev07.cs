namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations {
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class GetSalesPriceAndPromotionsSagev07 : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata {
        public override void Up() {
            Sql(@"IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[Sp_NORDEMEX_eCommerce_GetSalesPriceAndPromotions_sagev1000]') AND type in (N'P', N'PC'))
	                DROP PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_GetSalesPriceAndPromotions_sagev1000]");
            Sql(@"
CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_GetSalesPriceAndPromotions_sagev1000]  
@SessionId varchar(250), @CallType char(1), @CustomerLedger char(10),@CustomerAccount char(50),
	@ProductCode char(50),
	@WarehouseCode char(50), @QuantityOrdered decimal(28,6), @QuantityUnit char(10),
	@SpecialPriceFound char(1) Output, 
	@PriceType char(1) output, 
	@AddValue decimal(28,2) output, 
	@NewPrice decimal(28,2) output,
	@BasePrice decimal(28,2) Output, 
	@PromotionPriceFound char(1) Output, 
	@PricePromotionOfferType char(1) output,
	@PromoPrice decimal(28,2) output, 
	@PromoDiscount decimal(28,2) output,
	@PricePromotionId int output, 
	@PricePromotionHeaderId int output, 
	@PricePromotionLineId int output,
	@VatRate decimal(28,2) output, 
    @StandardPrice decimal(28,2) output, 
    @RetailPrice decimal(28,2) output,
	@ProductGroup char(10) output
	

AS BEGIN

	DECLARE @CheckOnOrderQty char(1) 
	SET @CheckOnOrderQty = 'Y'
	IF RTRIM(@QuantityUnit) = 'NOQTYTEST'
	BEGIN
		SET @QuantityUnit = 'EA'
		SET @CheckOnOrderQty = 'N'
	END

	/* Promotion_Result */
	
    DECLARE @PromotionFreeProductBOId int, @PromotionOfferQuantity decimal(28,2) ,
    @PromotionOfferUnit char(10), @PromotionOfferPrice decimal(28,2) , 
    @PromotionOfferPriceUnit char(10) , 
   	@PromotionList1 int , @PromotionList1Selection int ,
	@PromotionList2 int , @PromotionList2Selection int ,
	@PromotionList3 int , @PromotionList3Selection int 

	

	/* Working Variables */
	DECLARE @FoundBreak char(1), @PriceListMethod char(2), @rowcount int, @WorkQty decimal(28,2), @PriceValue decimal(28,2), @LoopCount int,
	@WorkQuantity decimal(28,2), @WorkUnit char(10), @WorkPriceOrDiscount decimal(28,2), @WorkPriceUnit char(10), @NextWorkQuantity decimal(28,2),
	@MatchesRequired int, @MyTestPrice decimal(28,2), @FoundPromoBreak char(1), @BreakDiscount decimal(28,2), @PromoListPriceType char(1)

	/* Currency Variable */
	DECLARE @CustomerCurrency int, @ProductCurrency int, @ExchangeRate decimal(20,6), @TradingCurrency int, @PriceListRate decimal(20,6), @CustomerRate decimal(20,6), @ProductRate decimal(20,6), 
		@PromotionCurrency int, @PromoRate decimal(20,6)
	
	
	/* Dictionary Lookup */
	DECLARE @CustomerId int, @ProductDetailTaxCodeLookupId int, @ProductBOGroupId int
	
	/* Product_BackOffice_Links */
	DECLARE @ProductDetailId int, @ProductBOId int, @ProductBOCode char(50), @LineProductBOId int
	
	/* Product Prices */
	DECLARE @SaleUnit char(10), @CostUnit char(10), @CostPrice decimal(28,2)
	
	/* Price_Detail */
	DECLARE @Method char(1),@PriceDetailUnitCode char(10), @Indicator char(1),@PriceDetailProductCode char(50), @PriceDetailId int, @PriceDetailProductGroup char(10)
	
	/* Price_List */
	DECLARE @PriceListWarehouse char(50), @PriceListCurrencyCode char(10)
	
	/* Price Pointer */
	DECLARE @PricePointerAgreement char(50)  
	
	/* Price Break */
	
	DECLARE @PriceBreakValue decimal(28,2), @PriceBreakQuantity decimal(28,2), @PriceBreakDiscount decimal(28,2)
	/* Promotion */
	DECLARE @PromotionId int
	
	/* Promotion_Header */
	DECLARE @PromotionHeaderId int, @OverrideSpecialPrices bit, @PromotionTypeCode char(1), @PromotionGroupId int, 
	@QualifyingList1 int, @QualifyingList2 int, @QualifyingList3 int, @QualifyingNoOfMatches1 int, @QualifyingNoOfMatches2 int, @QualifyingNoOfMatches3 int,
	@PromotionOfferType char(1)
	
	/* Promotoin_Line */
	DECLARE @PromotionLineId int, @PromoTypeCode char(1),
	@Quantity1 decimal(28,4), @Quantity2 decimal(28,4), @Quantity3 decimal(28,4), @Quantity4 decimal(28,4),
	@Quantity5 decimal(28,4), @Quantity6 decimal(28,4), @Quantity7 decimal(28,4), @Quantity8 decimal(28,4),@Quantity9 decimal(28,4),
	@Unit1 char(10), @Unit2 char(10), @Unit3 char(10), @Unit4 char(10),	@Unit5 char(10), @Unit6 char(10), 
	@Unit7 char(10), @Unit8 char(10), @Unit9 char(10),
	@PriceOrDiscount1 decimal(28,4), @PriceOrDiscount2 decimal(28,4), @PriceOrDiscount3 decimal(28,4), 
	@PriceOrDiscount4 decimal(28,4), @PriceOrDiscount5 decimal(28,4), @PriceOrDiscount6 decimal(28,4), 
	@PriceOrDiscount7 decimal(28,4), @PriceOrDiscount8 decimal(28,4), @PriceOrDiscount9 decimal(28,4),
	@PriceUnit1 char(10), @PriceUnit2 char(10), @PriceUnit3 char(10), @PriceUnit4 char(10),
	@PriceUnit5 char(10), @PriceUnit6 char(10), @PriceUnit7 char(10), @PriceUnit8 char(10), 
	@PriceUnit9 char(10), @Quantity decimal(28,6), @UnitCode char(10), @PromoPriceTypeCode char(10),
	@Price decimal(28,2), @PriceUnitCode char(10), @Multiples char(1), @QuantityLimit decimal(28,2),
	@QuantityTaken decimal(28,2), 
	@OptionList1 int,	@OptionList2 int, @OptionList3 int,	@OptionSelect1 int, @OptionSelect2 int, @OptionSelect3 int, @PriceListType char(1)

	
	SET @SpecialPriceFound = 'N'
	SET @PriceType = ''
	SET @AddValue = 0
	SET @NewPrice = 0
	SET @BasePrice = 0
	SET @PromotionPriceFound = 'N'		/* Flag if promotion valid */

	
	SET @FoundBreak = 'N'
	SET @FoundPromoBreak = 'N'
	--try to get different price lists in sequence CP, CG, P, G
	SET @PriceListMethod = 'CP'

	
	delete Promotion_Result where rtrim(SessionId) = rtrim(@SessionId) and rtrim(CallType) = rtrim(@CallType)

	select @CustomerId = MIN(DictionaryId) from Dictionary_Lookup
	where DictionaryType = 'AR Customer'
	and DictionaryColumn1 = @CustomerAccount
	and DictionaryColumn3 = @CustomerLedger

	select @CustomerCurrency = max(CurrencyId) 
	from users
	where CustomerLookupId = @CustomerId

	select @TradingCurrency = CurrencyId from ECommerce_Control

	select @ProductBOId = ProductBOId, @ProductDetailId=ProductDetailId, @ProductDetailTaxCodeLookupId = ProductDetailTaxCodeLookupId
	from Product_Detail where ProductDetailCode = @ProductCode
		
	select @ProductBOCode=ProductBOCode,@ProductBOGroupId =ProductBOGroupId
	from Product_BackOffice_Links
	where ProductBOId = @ProductBOId
	
	select @ProductGroup = DictionaryColumn1
	from Dictionary_Lookup where DictionaryId = @ProductBOGroupId
	
	select @SaleUnit = UnitCode, @StandardPrice= ProductPriceValue, @ProductCurrency=CurrencyId
	from Product_Prices
	where ProductDetailId = @ProductDetailId
	and UnitType = '1'
	
	select @CostUnit = UnitCode, @CostPrice = ProductPriceValue
	from Product_Prices
	where ProductDetailId = @ProductDetailId
	and UnitType = '2'

	select @RetailPrice= ProductPriceValue
	from Product_Prices
	where ProductDetailId = @ProductDetailId
	and UnitType = '3'
	
	select @VatRate = DictionaryColumn3
	from Dictionary_Lookup where DictionaryId = @ProductDetailTaxCodeLookupId

	
TryAnotherAccount:



	/* Get Master Price First */
	IF @PriceListMethod = 'CP'	--Customer/Product
	BEGIN
		SELECT  TOP 1 @Method = c.Method, 
			@PriceType = rtrim(c.PriceType), @PriceDetailUnitCode = isnull(c.UnitCode,''), @Indicator = c.Indicator, 
			@PriceListWarehouse = b.WarehouseCode, 
			@PriceDetailProductCode = c.ProductCode, @PriceDetailProductGroup = c.GroupCode,
			@PriceDetailId = c.PriceDetailId, @PricePointerAgreement = a.Agreement, @PriceListCurrencyCode = b.CurrencyId, @PriceListType = b.PriceType
		FROM Price_Pointer a (NOLOCK)
	        JOIN Price_List b (NOLOCK) ON b.PriceListId = a.PriceListId 
	        JOIN Price_Detail c (NOLOCK) ON c.PriceListId = b.PriceListId 
	WHERE getdate() between b.FromDate and b.ToDate
		AND (b.PriceType = 'M')
		AND (a.CustomerId = @CustomerId)
		AND (c.Indicator = 'P' and c.ProductCode = @ProductBOCode)
		ORDER BY case c.UnitCode when @SaleUnit then 0 else 1 end,
				a.CustomerId DESC, a.ProductBOId DESC,
				c.ProductCode DESC, c.GroupCode DESC,
				b.ToDate DESC
		SET @RowCount = @@ROWCOUNT
	END

	

	IF @RowCount = 0 
	BEGIN

		GOTO FoundBreak
	END

	SET @WorkQty = @QuantityOrdered
	

	SET @SpecialPriceFound = 'Y'

				


	DECLARE detail_cursor CURSOR FOR SELECT Price_Break.Value,Price_Break.BreakQuantity,Price_Break.Discount
	FROM Price_Break (NOLOCK)
	WHERE Price_Break.PriceDetailId = @PriceDetailId 
	ORDER BY Price_Break.BreakQuantity ASC

	OPEN detail_cursor

	FETCH NEXT FROM detail_cursor INTO @PriceBreakValue, @PriceBreakQuantity, @PriceBreakDiscount
	WHILE @@Fetch_Status <> -1
	BEGIN
		IF @FoundBreak = 'N'
			SELECT @PriceValue = @PriceBreakValue, @BreakDiscount = @PriceBreakDiscount

		SET @FoundBreak = 'Y'

		IF @PriceBreakQuantity > @WorkQty 
		BEGIN
			DEALLOCATE detail_cursor
			GOTO FoundBreak
		END

		SELECT @PriceValue = @PriceBreakValue, @BreakDiscount = @PriceBreakDiscount
		
		FETCH NEXT FROM detail_cursor INTO @PriceBreakValue, @PriceBreakQuantity, @PriceBreakDiscount
	END

	DEALLOCATE detail_cursor

FoundBreak:

	IF @FoundBreak = 'N'
	BEGIN
	
		SELECT @PriceDetailUnitCode=Product_Prices.UnitCode, @NewPrice=Product_Prices.ProductPriceValue
		FROM Product_Prices (NOLOCK)
		WHERE Product_Prices.ProductDetailId = @ProductDetailId
		AND Product_Prices.UnitType = '1'

		SET @PriceType = 'P'
		SET @PriceValue = 0
		SET @SpecialPriceFound = 'B'

		GOTO SkipBreaks
	END

	IF @Indicator = 'P' OR @Indicator = 'G' 
	BEGIN
	
		/* KM Come back to Swift only use Price or Discount */

		IF @PriceType = 'P'
		BEGIN
			SET @NewPrice = @PriceValue
			SET @AddValue = @BreakDiscount
		END

		IF @PriceType = 'D'
		BEGIN
			SET @NewPrice = @PriceValue
		END
	END

SkipBreaks:

	if @SpecialPriceFound = 'Y'  /* Check on Price List Currency*/
	begin

		/* 1 - Check PriceList Currency and Customer Currency Match */
		if  @PriceListCurrencyCode = @CustomerCurrency
		begin
			set @ExchangeRate = 1
			goto GotExchangeRate
		end

		/* 2 - Check Price List Currency = Trading Currency */
		if @PriceListCurrencyCode = @TradingCurrency
		begin
			if @TradingCurrency = @CustomerCurrency
			begin
				set @ExchangeRate = 1
				goto GotExchangeRate
			end
			if @TradingCurrency <> @CustomerCurrency
			begin
				select TOP 1 @ExchangeRate = ExchangeRate from Currency_Rates WHERE Currency_Rates.CurrencyId = @CustomerCurrency
				AND RateDate < getdate()
				order by RateDate Desc
				if @@ROWCOUNT = 0
				begin
					set @ExchangeRate = 1
				end
				goto GotExchangeRate
			end
		end

		/*3 Calculate a rate based on PriceListCurrency = 'EUR' €126.26 , Trading = 'GBP' £100 , Customer = 'USD' $141.88  */
		if @PriceListCurrencyCode <> @TradingCurrency
		begin
			/* Convert from PriceListCurrency to TradingCurrency */
			select TOP 1 @PriceListRate = ExchangeRate from Currency_Rates WHERE Currency_Rates.CurrencyId = @PriceListCurrencyCode
			AND RateDate < getdate()
			order by RateDate Desc
			if @@ROWCOUNT = 0
			begin
				set @PriceListRate = 1
			end

			if @CustomerCurrency = @TradingCurrency
			begin
				set @ExchangeRate = @PriceListRate
				goto GotExchangeRate
			end

			select TOP 1 @CustomerRate = ExchangeRate from Currency_Rates WHERE Currency_Rates.CurrencyId = @CustomerCurrency
			AND RateDate < getdate()
			order by RateDate Desc
			if @@ROWCOUNT = 0
			begin
				set @CustomerRate = 1
			end
			set @ExchangeRate = @CustomerRate / @PriceListRate
			goto GotExchangeRate
		end
	end


	if @SpecialPriceFound <> 'Y'  /* Check on Product Currency */
	begin
		/* 4 - Check Preoduct Currency and Customer Currency Match */
		if  @ProductCurrency = @CustomerCurrency
		begin
			set @ExchangeRate = 1
			goto GotExchangeRate
		end

		/* 5 - Check Price List Currency = Trading Currency */
		if @ProductCurrency = @TradingCurrency
		begin
			if @TradingCurrency = @CustomerCurrency
			begin
				set @ExchangeRate = 1
				goto GotExchangeRate
			end
			if @TradingCurrency <> @CustomerCurrency
			begin
				select TOP 1 @ExchangeRate = ExchangeRate from Currency_Rates WHERE Currency_Rates.CurrencyId = @CustomerCurrency
				AND RateDate < getdate()
				order by RateDate Desc
				if @@ROWCOUNT = 0
				begin
					set @ExchangeRate = 1
				end
				goto GotExchangeRate
			end
		end

		/*6 - Calculate a rate based on ProductCurrency = 'EUR' €126.26 , Trading = 'GBP' £100 , Customer = 'USD' $141.88  */
		if @ProductCurrency <> @TradingCurrency
		begin
			/* Convert from PriceListCurrency to TradingCurrency */
			select TOP 1 @ProductRate = ExchangeRate from Currency_Rates WHERE Currency_Rates.CurrencyId = @ProductCurrency
			AND RateDate < getdate()
			order by RateDate Desc
			if @@ROWCOUNT = 0
			begin
				set @ProductRate = 1
			end

			if @CustomerCurrency = @TradingCurrency
			begin
				set @ExchangeRate = @ProductRate
				goto GotExchangeRate
			end

			select TOP 1 @CustomerRate = ExchangeRate from Currency_Rates WHERE Currency_Rates.CurrencyId = @CustomerCurrency
			AND RateDate < getdate()
			order by RateDate Desc
			if @@ROWCOUNT = 0
			begin
				set @CustomerRate = 1
			end
			set @ExchangeRate = @CustomerRate / @ProductRate
			goto GotExchangeRate
		end
	end

GotExchangeRate:

	set @NewPrice = @NewPrice * @ExchangeRate

	select @BasePrice = isnull(Product_Prices.ProductPriceValue,0) from Product_Prices
    where Product_Prices.ProductDetailId = @ProductDetailId
    and Product_Prices.UnitType = '1'

	set @BasePrice = @BasePrice * @ExchangeRate
	set @StandardPrice = @StandardPrice * @ExchangeRate
	set @RetailPrice = @RetailPrice * @ExchangeRate
	set @CostPrice = @CostPrice * @ExchangeRate

	

	/* Check Promotion Price List */
	IF @PriceListMethod = 'CP'	--Customer/Product
	BEGIN
		SELECT  TOP 1 @Method = c.Method, 
			@PromoListPriceType = rtrim(c.PriceType), @PriceDetailUnitCode = isnull(c.UnitCode,''), @Indicator = c.Indicator, 
			@PriceListWarehouse = b.WarehouseCode, 
			@PriceDetailProductCode = c.ProductCode, @PriceDetailProductGroup = c.GroupCode,
			@PriceDetailId = c.PriceDetailId, @PricePointerAgreement = a.Agreement, @PriceListCurrencyCode = b.CurrencyId, @PriceListType = b.PriceType
		FROM Price_Pointer a (NOLOCK)
	        JOIN Price_List b (NOLOCK) ON b.PriceListId = a.PriceListId 
	        JOIN Price_Detail c (NOLOCK) ON c.PriceListId = b.PriceListId 
	WHERE getdate() between b.FromDate and b.ToDate
		AND (b.PriceType = 'P')
		AND (a.CustomerId = @CustomerId)
		AND (c.Indicator = 'P' and c.ProductCode = @ProductBOCode)
		ORDER BY case c.UnitCode when @SaleUnit then 0 else 1 end,
				a.CustomerId DESC, a.ProductBOId DESC,
				c.ProductCode DESC, c.GroupCode DESC,
				b.ToDate DESC
		SET @RowCount = @@ROWCOUNT
	END

	

	IF @RowCount = 0 
	BEGIN

		GOTO FoundPromoBreak
	END

	SET @WorkQty = @QuantityOrdered
	

	SET @PromotionPriceFound = 'Y'

				


	DECLARE detail_cursor CURSOR FOR SELECT Price_Break.Value,Price_Break.BreakQuantity,Price_Break.Discount
	FROM Price_Break (NOLOCK)
	WHERE Price_Break.PriceDetailId = @PriceDetailId 
	ORDER BY Price_Break.BreakQuantity ASC

	OPEN detail_cursor

	FETCH NEXT FROM detail_cursor INTO @PriceBreakValue, @PriceBreakQuantity, @PriceBreakDiscount
	WHILE @@Fetch_Status <> -1
	BEGIN
		IF @FoundPromoBreak = 'N'
			SET @PromoPrice = @PriceBreakValue

		SET @FoundPromoBreak = 'Y'

		IF @PriceBreakQuantity > @WorkQty 
		BEGIN
			DEALLOCATE detail_cursor
			GOTO FoundPromoBreak
		END

		SET @PromoPrice = @PriceBreakValue
		SET @PricePromotionOfferType = 'P'
		
		FETCH NEXT FROM detail_cursor INTO @PriceBreakValue, @PriceBreakQuantity, @PriceBreakDiscount
	END

	DEALLOCATE detail_cursor

FoundPromoBreak:	

	/* 7 - Check Preoduct Currency and Customer Currency Match */
	if  @PriceListCurrencyCode = @CustomerCurrency
	begin
		set @ExchangeRate = 1
		goto GotExchangeRate2
	end

	/* 8 - Check Price List Currency = Trading Currency */
	if @PriceListCurrencyCode = @TradingCurrency
	begin
		if @TradingCurrency = @CustomerCurrency
		begin
			set @ExchangeRate = 1
			goto GotExchangeRate2
		end
		if @TradingCurrency <> @CustomerCurrency
		begin
			select TOP 1 @ExchangeRate = ExchangeRate from Currency_Rates WHERE Currency_Rates.CurrencyId = @CustomerCurrency
			AND RateDate < getdate()
			order by RateDate Desc
			if @@ROWCOUNT = 0
			begin
				set @ExchangeRate = 1
			end
			goto GotExchangeRate2
		end
	end

	/*9 - Calculate a rate based on @PromotionCurrency = 'EUR' €126.26 , Trading = 'GBP' £100 , Customer = 'USD' $141.88  */
	if @PriceListCurrencyCode <> @TradingCurrency
	begin
		/* Convert from PriceListCurrency to TradingCurrency */
		select TOP 1 @PromoRate = ExchangeRate from Currency_Rates WHERE Currency_Rates.CurrencyId = @PriceListCurrencyCode
		AND RateDate < getdate()
		order by RateDate Desc
		if @@ROWCOUNT = 0
		begin
			set @PromoRate = 1
		end

		if @CustomerCurrency = @TradingCurrency
		begin
			set @ExchangeRate = @PromoRate
			goto GotExchangeRate2
		end

		select TOP 1 @CustomerRate = ExchangeRate from Currency_Rates WHERE Currency_Rates.CurrencyId = @CustomerCurrency
		AND RateDate < getdate()
		order by RateDate Desc
		if @@ROWCOUNT = 0
		begin
			set @CustomerRate = 1
		end
		set @ExchangeRate = @CustomerRate / @PromoRate
		goto GotExchangeRate2
	end

GotExchangeRate2:
	
	set @PromoPrice = @PromoPrice * @ExchangeRate
	    
    


	SET @PricePromotionId = 0
	SET @PricePromotionHeaderId = 0
	SET @PricePromotionLineId = 0



	

	SET @PromoDiscount = 0				/* Promotional Discount */
	SET @PromotionOfferType = ''		/* P = Price, D= Discount%,  V=DiscountValue, I=Free Product , O=Option List */
    SET @PromotionFreeProductBOId = null	/* Free Product */
    SET @PromotionOfferQuantity = 0		/* Quantity of Free Product give away */
    SET @PromotionOfferUnit = ''		/* Unit of Quantity above e.g 'EA'/'Case' */
    SET @PromotionOfferPrice = 0		/* Price of Free Product , can be zero or they get it for x amount */
    SET @PromotionOfferPriceUnit= ''	/* Price Unit of the above e.g. Ea/Case */
    SET @PromotionId = 0				/* Promotion Identity Column */
    SET @PromotionHeaderId = 0			/* Promotion Header Identity Column */
	SET @PromotionLineId = 0			/* Promotion Line Identity Column */
	SET @PromotionList1 = null			/* Promotion OptionList1 Identity Column */
	SET @PromotionList1Selection = 0	/* No of Items to select from OptionList1 */
	SET @PromotionList2 = null				/* Promotion OptionList2 Identity Column */
	SET @PromotionList2Selection = 0	/* No of Items to select from OptionList2 */
	SET @PromotionList3 = null			/* Promotion OptionList2 Identity Column */
	SET @PromotionList3Selection = 0	/* No of Items to select from OptionList3*/


	/*get a list of the qualifying promotions */
	

	DECLARE promheader_cursor CURSOR FOR 
	SELECT a.PromotionId, b.PromotionHeaderId, b.OverrideSpecialPrices, rtrim(c.Code), 
		b.PromotionList1Id, b.PromotionList2Id, b.PromotionList3Id, b.NumberOfMatches1,b.NumberOfMatches2,b.NumberOfMatches3, 
		b.PromotionGroupId
	FROM Promotion a (NOLOCK)
	JOIN Promotion_Header b (NOLOCK) ON b.PromotionId = a.PromotionId
	JOIN Promotion_Type c on c.PromotionTypeId = b.PromotionTypeId
	WHERE 
		 ((a.WarehouseCode = @WarehouseCode) OR (a.WarehouseCode = ''))
		AND b.OrderLevelOnly <> 'Y'
		AND b.CustomerTypeFlag <> 'U'
		AND ((c.Code = 'P' AND  b.ProductBOId = @ProductBOId) 
			OR
		     (c.Code in ('C','Q','A')))
		AND ((b.CustomerTypeFlag = 'A') 
			OR 
		     (b.CustomerTypeFlag = 'S' AND b.CustomerId = @CustomerId) 
			OR 
		     (b.CustomerTypeFlag = 'T' AND EXISTS (SELECT TOP 1 * FROM Customer_Type_Link aa (NOLOCK) WHERE aa.CustomerId = @CustomerId 
			 AND aa.CustomerTypeId = b.CustomerTypeId)))
	AND getdate() >= a.FromDate AND getdate() < dateadd(d, 1, a.ToDate)
	ORDER BY b.CustomerId DESC, b.CustomerTypeId DESC 
	
	OPEN promheader_cursor

	FETCH NEXT FROM promheader_cursor INTO @PromotionId, @PromotionHeaderId, @OverrideSpecialPrices, @PromotionTypeCode, 
		@QualifyingList1, @QualifyingList2, @QualifyingList3, 
		@QualifyingNoOfMatches1, @QualifyingNoOfMatches2, @QualifyingNoOfMatches3,
		@PromotionGroupId
	
	WHILE @@FETCH_STATUS <> -1
	BEGIN
	

		IF @PromotionTypeCode = 'C' 
		BEGIN

			IF NOT EXISTS (SELECT * FROM Promotion_Group_Link aa (NOLOCK) WHERE aa.ProductBOId = @ProductBOId
				and aa.PromotionGroupId = @PromotionGroupId)
			BEGIN
				set @PromotionId = 0
				set @PromotionHeaderId = 0
				set @PromotionLineId = 0
				goto NextProductPromotion
			END

		END

		IF @PromotionTypeCode = 'Q'
		BEGIN
			IF EXISTS (SELECT * FROM Promotion_List aa (NOLOCK) 
				JOIN Promotion_List_Header bb (NOLOCK) 
				ON bb.PromotionListId = aa.PromotionListId
				JOIN Promotion_List_Line cc 
				ON cc.PromotionListHeaderId = bb.PromotionListHeaderId 
				WHERE ((aa.PromotionListId = @QualifyingList1) or 
					   (aa.PromotionListId = @QualifyingList2) or
					   (aa.PromotionListId = @QualifyingList3))
					   and aa.[Type] = 'Q' and cc.ProductOrPromotionCategory = 'P' 
					   and cc.ProductBOId = @ProductBOId)
			BEGIN
				GOTO FoundAQPromotion
			END
			
			
				       
		
			IF EXISTS (SELECT * FROM Promotion_List aa (NOLOCK) 
				JOIN Promotion_List_Header bb (NOLOCK) 
				ON bb.PromotionListId = aa.PromotionListId
				JOIN Promotion_List_Line cc 
				ON cc.PromotionListHeaderId = bb.PromotionListHeaderId 
				WHERE ((aa.PromotionListId = @QualifyingList1) or 
					   (aa.PromotionListId = @QualifyingList2) or
					   (aa.PromotionListId = @QualifyingList3))
						   and aa.[Type] = 'Q' and cc.ProductOrPromotionCategory = 'C' 
						   and exists (SELECT * FROM Promotion_Group_Link dd (NOLOCK) 
						   WHERE dd.ProductBOId = @ProductBOId
						   and dd.PromotionGroupId = cc.PromotionGroupId))
				BEGIN
					GOTO FoundAQPromotion
				END
				
				set @PromotionId = 0
				set @PromotionHeaderId = 0
				set @PromotionLineId = 0
				goto NextProductPromotion
			END


	
FoundAQPromotion:
	/* KM Reinstate when code fixed */
		IF @PromotionTypeCode = 'Q' 
		BEGIN
			SET @MatchesRequired = 0

			IF @QualifyingList1 <> 0
				SET @MatchesRequired = @MatchesRequired + @QualifyingNoOfMatches1
			IF @QualifyingList2 <> 0
				SET @MatchesRequired = @MatchesRequired + @QualifyingNoOfMatches2
			IF @QualifyingList3 <> 0
				SET @MatchesRequired = @MatchesRequired + @QualifyingNoOfMatches3

			IF @MatchesRequired > 1
			BEGIN
				GOTO NextProductPromotion
			END
		END


		SET @FoundBreak = 'N'
	


			
		SELECT @PromotionLineId=PromotionLineId, @PromoTypeCode =Promotion_Offer_Type.Code, 
			@Quantity1=Quantity1, @Quantity2=Quantity2, @Quantity3=Quantity3, @Quantity4=Quantity4, 
			@Quantity5=Quantity5, @Quantity6=Quantity6, @Quantity7=Quantity7, 
			@Quantity8=Quantity8, @Quantity9=Quantity9, 
			@Unit1=Unit1, @Unit2=Unit2, @Unit3=Unit3, @Unit4=Unit4, 
			@Unit5=Unit5, @Unit6=Unit6, @Unit7=Unit7, @Unit8=Unit8, @Unit9=Unit9, 
			@PriceOrDiscount1=PriceOrDiscount1, @PriceOrDiscount2=PriceOrDiscount2, @PriceOrDiscount3=PriceOrDiscount3,
			@PriceOrDiscount4=PriceOrDiscount4, @PriceOrDiscount5=PriceOrDiscount5,	@PriceOrDiscount6=PriceOrDiscount6,
			@PriceOrDiscount7=PriceOrDiscount7, @PriceOrDiscount8=PriceOrDiscount8, @PriceOrDiscount9=PriceOrDiscount9,
			@PriceUnit1=PriceUnit1, @PriceUnit2=PriceUnit2, @PriceUnit3=PriceUnit3, @PriceUnit4=PriceUnit4,
			@PriceUnit5=PriceUnit5, @PriceUnit6=PriceUnit6, @PriceUnit7=PriceUnit7, @PriceUnit8=PriceUnit8, 
			@PriceUnit9=PriceUnit9, 
			@LineProductBOId=ProductBOId,
			@Quantity=Quantity, @UnitCode =UnitCode, @PromoPriceTypeCode=Promotion_Price_Offer_Type.Code, 
			@Price=Price, @PriceUnitCode =PriceUnitCode,
			@Multiples=Multiples, @QuantityLimit=QuantityLimit, @QuantityTaken=QuantityTaken, 
			@OptionList1=PromotionList1Id,@OptionList2=PromotionList2Id,@OptionList3=PromotionList3Id,
			@OptionSelect1=PromotionList1Selection,@OptionSelect2=PromotionList2Selection,@OptionSelect3=PromotionList3Selection
		FROM Promotion_Line (NOLOCK)
		LEFT OUTER JOIN Promotion_Offer_Type
		on Promotion_Offer_Type.PromotionOfferTypeId = Promotion_Line.PromotionOfferTypeId
		LEFT OUTER JOIN Promotion_Price_Offer_Type
		on Promotion_Price_Offer_Type.PromotionPriceOfferTypeId = Promotion_Line.PromotionPriceOfferTypeId
		WHERE Promotion_Line.PromotionHeaderId = @PromotionHeaderId
	
		--this section handles price and discount promotions applied to qualifying products

				
		IF @PromoTypeCode = 'P' OR @PromoTypeCode = 'D' or @PromoTypeCode = 'V'
		BEGIN
			SET @LoopCount = 0
			
			IF @Quantity1 = 0 SET @Quantity1 = 1
			IF @QuantityOrdered < @Quantity1 goto NextProductPromotion
				
			
				
PriceBreakLoop:
			SET @LoopCount = @LoopCount + 1

			IF @LoopCount = 1
			BEGIN

				SET @WorkQuantity = @Quantity1
				SET @WorkUnit = @Unit1
				SET @WorkPriceOrDiscount = @PriceOrDiscount1
				SET @WorkPriceUnit = @PriceUnit1
				SET @NextWorkQuantity = @Quantity2

			END
			IF @LoopCount = 2
			BEGIN
				SET @WorkQuantity = @Quantity2
				SET @WorkUnit = @Unit2
				SET @WorkPriceOrDiscount = @PriceOrDiscount2
				SET @WorkPriceUnit = @PriceUnit2
				SET @NextWorkQuantity = @Quantity3
			END
			IF @LoopCount = 3
			BEGIN
				SET @WorkQuantity = @Quantity3
				SET @WorkUnit = @Unit3
				SET @WorkPriceOrDiscount = @PriceOrDiscount3
				SET @WorkPriceUnit = @PriceUnit3
				SET @NextWorkQuantity = @Quantity4
			END
			IF @LoopCount = 4
			BEGIN
				SET @WorkQuantity = @Quantity4
				SET @WorkUnit = @Unit4
				SET @WorkPriceOrDiscount = @PriceOrDiscount4
				SET @WorkPriceUnit = @PriceUnit4
				SET @NextWorkQuantity = @Quantity5
			END
			IF @LoopCount = 5
			BEGIN
				SET @WorkQuantity = @Quantity5
				SET @WorkUnit = @Unit5
				SET @WorkPriceOrDiscount = @PriceOrDiscount5
				SET @WorkPriceUnit = @PriceUnit5
				SET @NextWorkQuantity = @Quantity6
			END
			IF @LoopCount = 6
			BEGIN
				SET @WorkQuantity = @Quantity6
				SET @WorkUnit = @Unit6
				SET @WorkPriceOrDiscount = @PriceOrDiscount6
				SET @WorkPriceUnit = @PriceUnit6
				SET @NextWorkQuantity = @Quantity7
			END
			IF @LoopCount = 7
			BEGIN
				SET @WorkQuantity = @Quantity7
				SET @WorkUnit = @Unit7
				SET @WorkPriceOrDiscount = @PriceOrDiscount7
				SET @WorkPriceUnit = @PriceUnit7
				SET @NextWorkQuantity = @Quantity8
			END
			IF @LoopCount = 8
			BEGIN
				SET @WorkQuantity = @Quantity8
				SET @WorkUnit = @Unit8
				SET @WorkPriceOrDiscount = @PriceOrDiscount8
				SET @WorkPriceUnit = @PriceUnit8
				SET @NextWorkQuantity = @Quantity9
			END
			IF @LoopCount = 9
			BEGIN
				SET @WorkQuantity = @Quantity9
				SET @WorkUnit = @Unit9
				SET @WorkPriceOrDiscount = @PriceOrDiscount9
				SET @WorkPriceUnit = @PriceUnit9
				SET @NextWorkQuantity = 9999999999
			END

			SET @WorkQty = @QuantityOrdered

			IF @PromoTypeCode = 'P' 
			BEGIN
				--rtp 20/4/14 only update relevant fields
				SET @PromotionPriceFound = 'Y'
				SET @PricePromotionHeaderId = @PromotionHeaderId
				SET @PricePromotionId = @PromotionId
				SET @PricePromotionLineId = @PromotionLineId
				--special price P or D or V
				SET @PricePromotionOfferType = @PromoTypeCode

				IF @SpecialPriceFound = 'Y'
				BEGIN

					IF @PriceType = 'D' -- My special price is a 'D'
					BEGIN
						SET @MyTestPrice = @BasePrice - (@BasePrice * @NewPrice / 100) 
					END
					ELSE
					BEGIN
						SET @MyTestPrice = @NewPrice
					END

					IF @WorkPriceOrDiscount < @MyTestPrice
					BEGIN
						SET @PromoPrice = @WorkPriceOrDiscount * @ExchangeRate
					END
					ELSE
					BEGIN
						SET @PromoPrice = @MyTestPrice
						SET @PromotionPriceFound = 'N'
						set @PricePromotionId = 0
						set @PricePromotionHeaderId = 0
						set @PricePromotionLineId = 0
					END
				END
				ELSE
				BEGIN
			
					SET @PromoPrice = @WorkPriceOrDiscount * @ExchangeRate
				END
		
			END

	
			IF @PromoTypeCode = 'D' 
			BEGIN
				SET @PromotionPriceFound = 'Y'
				SET @PricePromotionHeaderId = @PromotionHeaderId
				SET @PricePromotionId = @PromotionId
				SET @PricePromotionLineId = @PromotionLineId
				--special price P or D or V
				SET @PricePromotionOfferType = @PromoTypeCode
				
				IF @SpecialPriceFound = 'Y'
				BEGIN
					IF @PriceType = 'P' -- My special price is a 'P'
					BEGIN
						
							SET @PromoDiscount = @WorkPriceOrDiscount
						
					END
					IF @PriceType = 'D' -- My special price is a 'D'
					BEGIN
						IF @WorkPriceOrDiscount  > @NewPrice
						BEGIN
							SET @PromoDiscount = @WorkPriceOrDiscount
						END
						ELSE
						BEGIN
							SET @PromotionPriceFound = 'N'
							set @PricePromotionId = 0
							set @PricePromotionHeaderId = 0
							set @PricePromotionLineId = 0
						END
					END
					
				END
				ELSE
				BEGIN
					SET @PromoDiscount = @WorkPriceOrDiscount
				END
			END
	
			IF @PromoTypeCode = 'V' -- Discount Value
			BEGIN

				SET @PromotionPriceFound = 'Y'
				SET @PricePromotionHeaderId = @PromotionHeaderId
				SET @PricePromotionId = @PromotionId
				SET @PricePromotionLineId = @PromotionLineId
				--special price P or D or V
				SET @PricePromotionOfferType = @PromoTypeCode
		
				IF @SpecialPriceFound = 'Y'
				BEGIN
		
					IF @PriceType = 'P' -- My special price is a 'P'
					BEGIN
						IF @BasePrice - @WorkPriceOrDiscount < @NewPrice
						BEGIN
							SET @PromoDiscount = @WorkPriceOrDiscount * @ExchangeRate
						END
						ELSE
						BEGIN
							SET @PromotionPriceFound = 'N'
							set @PricePromotionId = 0
							set @PricePromotionHeaderId = 0
							set @PricePromotionLineId = 0
						END
					END
					IF @PriceType = 'D' -- My special price is a 'D'
					BEGIN
						--Caluclute Discount Amount
						--£20									£28
						IF (@BasePrice * @NewPrice / 100) < @WorkPriceOrDiscount
						BEGIN
							SET @PromoDiscount = @WorkPriceOrDiscount * @ExchangeRate
						END
						ELSE
						BEGIN
							SET @PromotionPriceFound = 'N'
							set @PricePromotionId = 0
							set @PricePromotionHeaderId = 0
							set @PricePromotionLineId = 0
						END
					END

				END
				ELSE
				BEGIN
	
					SET @PromoDiscount = @WorkPriceOrDiscount * @ExchangeRate
				END
			END

			IF @NextWorkQuantity = 0 OR @NextWorkQuantity > @WorkQty
			BEGIN
				GOTO GotPromotionBreak
			END
			
			IF @LoopCount < 10 GOTO PriceBreakLoop

			--is there a better price option
			GOTO GotPromotionBreak

		END

		IF @PromoTypeCode = 'I'
		BEGIN
		--print 'deb a' + convert(char,@Quantity1) + convert(char,@QuantityOrdered)
			IF @CheckOnOrderQty = 'Y'
			BEGIN
				IF @Quantity1 <> 0 AND @QuantityOrdered < @Quantity1 goto NextProductPromotion
			END

			SET @PromotionHeaderId = @PromotionHeaderId
			SET @PromotionId = @PromotionId
			SET @PromotionLineId = @PromotionLineId
			--product offer
			SET @PromotionOfferType = @PromoTypeCode
			SET @PromotionFreeProductBOId = rtrim(@LineProductBOId)
			IF @Multiples = 1 AND @Quantity1 <> 0
				SET @PromotionOfferQuantity = rtrim(convert(char,@Quantity * ROUND(@QuantityOrdered / @Quantity1,0,1) ))
			ELSE
				SET @PromotionOfferQuantity = rtrim(convert(char,@Quantity))
			SET @PromotionOfferUnit = rtrim(@UnitCode)
			SET @PromotionOfferPrice = rtrim(convert(char,@Price))
			SET @PromotionOfferPriceUnit = rtrim(@PriceUnitCode)
			

			GOTO GotPromotionBreak
			
		END
					
		IF @PromoTypeCode = 'O'
		BEGIN

			SET @PromotionHeaderId = @PromotionHeaderId
			SET @PromotionId = @PromotionId
			SET @PromotionLineId = @PromotionLineId
	
			SET @PromotionOfferType = @PromoTypeCode
			SET @PromotionList1 = @OptionList1
			SET @PromotionList1Selection = @OptionSelect1
			
			
			
			IF @OptionList2 <> 0
			BEGIN
				SET @PromotionList2 = @OptionList2
				SET @PromotionList2Selection = @OptionSelect2
			END
				
			IF @OptionList3 <> 0
			BEGIN
				SET @PromotionList3 = @OptionList3
				SET @PromotionList3Selection = @OptionSelect3
			END

			GOTO GotPromotionBreak
		END
		
		IF @PromoTypeCode = 'L'	-- Promotional Price List already got the Special Price, just need the description of the promotion
		BEGIN
			
			declare @PromoPriceListId int, @PromPriceDetailId int

			select @PromoPriceListId = PriceListId from  Price_List where Price_List.Code = @PriceUnitCode
		
			select @PromPriceDetailId=PriceDetailId from Price_Detail 
			where PriceListId = @PromoPriceListId and Price_Detail.ProductCode = @ProductBOCode
		
			select @PromoPrice = MAX(Price_Break.Value)
			from Price_Break where PriceDetailId = @PromPriceDetailId
		
			SET @PromoPrice = isnull(@PromoPrice * @ExchangeRate, @NewPrice)
		
			SET @PromotionPriceFound = 'Y'
			SET @PricePromotionHeaderId = @PromotionHeaderId
			SET @PricePromotionId = @PromotionId
			SET @PricePromotionLineId = @PromotionLineId
			
				--special price P or D
			SET @PricePromotionOfferType = 'P'
			
			
			goto NextProductPromotion
		
		END
		
GotPromotionBreak:

	
		IF @PromotionOfferType in ('I','O','D')
		BEGIN
			INSERT [Promotion_Result] ([SessionId],[CallType],[PromotionOfferType],[ProductBOId],[PromotionOfferQuantity],[PromotionOfferUnit],[PromotionOfferPrice],
			[PromotionOfferPriceUnit],[PromotionId],[PromotionHeaderId],[PromotionLineId],[PromotionList1Id] ,[PromotionList1Selection],
			[PromotionList2Id],	[PromotionList2Selection],[PromotionList3Id],[PromotionList3Selection],	[DateTimeStamp])
			VALUES(@SessionId,@CallType,@PromotionOfferType,@PromotionFreeProductBOId,@PromotionOfferQuantity,@PromotionOfferUnit,@PromotionOfferPrice,
			@PromotionOfferPriceUnit,@PromotionId,@PromotionHeaderId,@PromotionLineId,@PromotionList1,@PromotionList1Selection,
			@PromotionList2,@PromotionList2Selection,@PromotionList3,@PromotionList3Selection,GETDATE())
			
			SELECT @PromotionOfferType = '',@PromotionFreeProductBOId = null,@PromotionOfferQuantity = 0 ,@PromotionOfferUnit ='',
			@PromotionOfferPrice=0, @PromotionOfferPriceUnit ='',@PromotionId = null,@PromotionHeaderId = null,
			@PromotionLineId= null,@PromotionList1 = null,@PromotionList1Selection = 0,
			@PromotionList2=null,@PromotionList2Selection=0,@PromotionList3=null,@PromotionList3Selection=0
			
		END	

NextProductPromotion:
		

		
		FETCH NEXT FROM promheader_cursor INTO @PromotionId, @PromotionHeaderId, @OverrideSpecialPrices, @PromotionTypeCode, 
		@QualifyingList1, @QualifyingList2, @QualifyingList3, 
		@QualifyingNoOfMatches1, @QualifyingNoOfMatches2, @QualifyingNoOfMatches3,
		@PromotionGroupId

	END

SkipProductPromotion:
	DEALLOCATE promheader_cursor



NoPromotions:

ErrHandler:
	RETURN
END
            ");
        }
        
        public override void Down() {
        }

        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "201606151200102_GetSalesPriceAndPromotionsSagev07"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(GetSalesPriceAndPromotionsSagev07));
    }
}
