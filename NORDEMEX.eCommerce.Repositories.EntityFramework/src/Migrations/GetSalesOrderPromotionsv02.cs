/*
 * Creates the stored procedure that works out order-level promotions for a basket order when the
 * migration runs. Up first drops any existing copy of the procedure and then creates it in a
 * second batch. Down is empty. The procedure's output flag reports whether any promotion applied.
 * Its results land in two places: the promotion fields of the order's basket lines, and rows in
 * Promotion_Result keyed by session id and call type.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class GetSalesOrderPromotionsv02 : DbMigration
    {
        /// <summary>
        /// Runs the drop and the create as two separate Sql calls. SQL Server requires CREATE
        /// PROCEDURE to be the only statement in its batch. The drop must run first, or the create
        /// fails whenever the procedure already exists.
        /// </summary>
        public override void Up()
        {            
            // Type codes P and PC match both T-SQL and CLR procedures of this name, so the drop
            // clears either kind. The IF EXISTS guard lets the migration run on a database where
            // the procedure was never created.
            Sql(@"IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[Sp_NORDEMEX_eCommerce_GetSalesOrderPromotions]') AND type in (N'P', N'PC'))
	                DROP PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_GetSalesOrderPromotions]");

            // The procedure clears earlier Promotion_Result rows for the session and call type and
            // sets the output flag to 'N'. It returns early when the order has exactly one basket
            // line. Otherwise a cursor walks every promotion that is active today (ToDate counts
            // as a whole day through dateadd), is order-level, applies to the warehouse or to a
            // blank warehouse, and fits the customer by all, specific or customer type. The ORDER
            // BY puts rows with a customer id or customer type id first. A later promotion's
            // UPDATE can rewrite the DiscountAmnt and PromotionLineId of a line that an earlier
            // one already set.
            Sql(@"
CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_GetSalesOrderPromotions]  
	@SessionId varchar(250), 
	@CallType char(1), 
	@CustomerLedger char(10),
	@CustomerAccount char(50),
	@WarehouseCode char(50), 
	@OrderId int, 
	@EntitledToOrderPromotions char(1) output
AS BEGIN
	create table #tmpOrderLinesToUpdate(OrderLineId int NOT NULL)

	/* Working Variables */
	DECLARE @FoundBreak char(1), @PriceListMethod char(2), @rowcount int, @WorkQty decimal(28,2), @PriceValue decimal(28,2), 
	@LoopCount int,
	@WorkQuantity decimal(28,2), @WorkUnit char(10), @WorkPriceOrDiscount decimal(28,2), @WorkPriceUnit char(10), 
	@NextWorkQuantity decimal(28,2),
	@MatchesRequired int, @QualifyingListNo int, 
	@QuantityMatchedinList1 int, @QuantityMatchedinList2 int, @QuantityMatchedinList3 int,
	@QualifyingNoToMatch1 int, @QualifyingNoToMatch2 int, @QualifyingNoToMatch3 int,
	@MultiplesFactor int, @MaxQtyOrderedInPromotion decimal(28,2), @PromoDiscount decimal(28,2), 
	@BasePrice decimal(28,2), @NewCalculatedPrice decimal(28,2), @NewCalculatedDiscount decimal(28,2),
	@PromotionOfferType char(1), @ProductBOCode varchar(50), @PriceListId int, @PriceDetailId int	
	
	/* Promotion_Result */	
    DECLARE @PromotionFreeProductBOId int, @PromotionOfferQuantity decimal(28,2) ,
    @PromotionOfferUnit char(10), @PromotionOfferPrice decimal(28,2) , 
    @PromotionOfferPriceUnit char(10) , 
   	@PromotionList1 int , @PromotionList1Selection int ,
	@PromotionList2 int , @PromotionList2Selection int ,
	@PromotionList3 int , @PromotionList3Selection int 
	
	/* Order Line Variables */
	DECLARE @OrderLineId int, @OrderLineQuantity decimal(28,4)
	
	/* Promotion */
	DECLARE @PromotionId int
	
	/* Promotion_Header */
	DECLARE @PromotionHeaderId int, @OverrideSpecialPrices bit, @PromotionTypeCode char(1), @PromotionGroupId int, 
	@QualifyingList1 int, @QualifyingList2 int, @QualifyingList3 int, @QualifyingNoOfMatches1 int, @QualifyingNoOfMatches2 int, 
	@QualifyingNoOfMatches3 int
	
	/* Promotion_Line */
	DECLARE @Promo_Offer_Type_Code char(1),@PromotionLineId int , @ProductBOId int,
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
	@OptionList1 int,	@OptionList2 int, @OptionList3 int,	@OptionSelect1 int, @OptionSelect2 int, @OptionSelect3 int

	/* Dictionary Lookup */
	DECLARE @CustomerId int
	
	/* User Order Basket Line */
	DECLARE @UOBLOrderLineId int, @UOBLProductDetailId int, @UOBLQuantity decimal(28,4), @UOBLPrice decimal(28,2)
	
	select @CustomerId = DictionaryId from Dictionary_Lookup
	where DictionaryType = 'AR Customer'
	and DictionaryColumn1 = @CustomerAccount
	and DictionaryColumn3 = @CustomerLedger
	
	set @EntitledToOrderPromotions = 'N'
	delete Promotion_Result where rtrim(SessionId) = rtrim(@SessionId) and rtrim(CallType) = rtrim(@CallType)
	
	/* If only one line on the order there is no need to test further */
	IF (SELECT count(*) FROM User_Order_Basket_Line_Details WHERE OrderId = @OrderId) = 1
	BEGIN
		RETURN 0
	END
	
	
	--get a list of the qualifying promotions of type 'Q' with multiple matches required
	DECLARE promheader_cursor CURSOR FOR 
	SELECT a.PromotionId, b.PromotionHeaderId, b.OverrideSpecialPrices, rtrim(c.Code), 
		b.PromotionList1Id, b.PromotionList2Id, b.PromotionList3Id, b.NumberOfMatches1,b.NumberOfMatches2,b.NumberOfMatches3, 
		b.PromotionGroupId
	FROM Promotion a (NOLOCK)
	JOIN Promotion_Header b (NOLOCK) ON b.PromotionId = a.PromotionId
	JOIN Promotion_Type c on c.PromotionTypeId = b.PromotionTypeId
	JOIN Promotion_Line d on d.PromotionHeaderId = b.PromotionHeaderId
	join Promotion_Offer_Type e on e.PromotionOfferTypeId = d.PromotionOfferTypeId
	WHERE 
		 ((a.WarehouseCode = @WarehouseCode) OR (a.WarehouseCode = ''))
		AND b.OrderLevelOnly = 'Y'
		AND (c.Code in ('Q','C','A')) /* QualifyList , Categories or All Products */ 
		AND ((b.CustomerTypeFlag = 'A') 
			OR 
		     (b.CustomerTypeFlag = 'S' AND b.CustomerId = @CustomerId) 
			OR 
		     (b.CustomerTypeFlag = 'T' AND EXISTS (SELECT TOP 1 * FROM Customer_Type_Link aa (NOLOCK) WHERE aa.CustomerId = @CustomerId 
			 AND aa.CustomerTypeId = b.CustomerTypeId)))
	AND getdate() >= a.FromDate AND getdate() < dateadd(d, 1, a.ToDate)
	and e.Code in ('D','I','O','L','V') /* Discount% , FreeProduct,OptionList,PriceList,Discount Value */
	ORDER BY b.CustomerId DESC, b.CustomerTypeId DESC
	
	OPEN promheader_cursor

	FETCH NEXT FROM promheader_cursor INTO @PromotionId, @PromotionHeaderId, @OverrideSpecialPrices, @PromotionTypeCode, 
		@QualifyingList1, @QualifyingList2, @QualifyingList3, 
		@QualifyingNoOfMatches1, @QualifyingNoOfMatches2, @QualifyingNoOfMatches3,
		@PromotionGroupId
	
	WHILE @@FETCH_STATUS <> -1
	BEGIN
	
		delete from #tmpOrderLinesToUpdate
			
		SELECT @PromotionLineId=PromotionLineId, @Promo_Offer_Type_Code =Promotion_Offer_Type.Code, 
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
			@ProductBOId=ProductBOId,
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
	
	
		IF @Promo_Offer_Type_Code = 'L' AND @PromotionTypeCode = 'C'
		BEGIN

			/* Get Maximum Quantity that has been ordered for this category and apply price list based on this quantity*/

			DECLARE orderline_cursor CURSOR FOR
			SELECT distinct a.OrderLineId
				FROM User_Order_Basket_Line_Details a (NOLOCK)
				join Product_Detail b (NOLOCK) on b.ProductDetailId = a.ProductDetailId
				join Product_BackOffice_Links c on c.ProductBOId = b.ProductBOId
				join Promotion_Header d (NOLOCK) on d.PromotionHeaderId = @PromotionHeaderId
				join Promotion_Group_Link e on e.ProductBOId = c.ProductBOId and e.PromotionGroupId = d.PromotionGroupId 
				WHERE a.OrderId = @OrderId and a.OrderSubLineNo = 0 and ParentOrderLineId is null
		     
			OPEN orderline_cursor

			FETCH NEXT FROM orderline_cursor INTO @OrderLineId
			WHILE @@Fetch_Status <> -1
			BEGIN

				insert #tmpOrderLinesToUpdate(OrderLineId)values(@OrderLineId)
			
			
				FETCH NEXT FROM orderline_cursor INTO @OrderLineId
			END
			DEALLOCATE orderline_cursor

			SELECT @MaxQtyOrderedInPromotion = sum(Quantity) -- 6
			FROM User_Order_Basket_Line_Details
			where OrderLineId in (select OrderLineId from #tmpOrderLinesToUpdate)

			DECLARE order_line_cursor1 CURSOR FOR SELECT OrderLineId,ProductDetailId,Quantity,Price
			FROM User_Order_Basket_Line_Details
			WHERE OrderLineId in (select OrderLineId from #tmpOrderLinesToUpdate)
			
			OPEN order_line_cursor1 
		
				
			FETCH NEXT FROM order_line_cursor1 INTO @UOBLOrderLineId, @UOBLProductDetailId, @UOBLQuantity, @UOBLPrice
			WHILE @@FETCH_STATUS <> -1
			BEGIN
				
				select @ProductBOId = ProductBOId from Product_Detail where ProductDetailId = @UOBLProductDetailId
				select @ProductBOCode = ProductBOCode from Product_BackOffice_Links	where ProductBOId = @ProductBOId
				select @PriceListId = PriceListId from Price_list where Code = @PriceUnitCode
				set @PriceDetailId = null
				set @NewCalculatedPrice = null
				select @PriceDetailId = PriceDetailId from Price_Detail 
					where PriceListId = @PriceListId and Price_Detail.ProductCode = @ProductBOCode

				select top 1 @NewCalculatedPrice =  Value from Price_Break
				where PriceDetailId = @PriceDetailId
				and BreakQuantity <= @MaxQtyOrderedInPromotion
				order by BreakQuantity DESC

			
				IF @NewCalculatedPrice < @UOBLPrice
				BEGIN
			
					SET @EntitledToOrderPromotions = 'Y'
					SET @PromotionOfferType = @Promo_Offer_Type_Code
					UPDATE User_Order_Basket_Line_Details
					SET DiscountAmnt = @UOBLPrice - @NewCalculatedPrice,
					PromotionLineId = @PromotionLineId,
					PromotionPriceFlag = 'Y',
					PromotionType = 'O'
					WHERE OrderLineId = @UOBLOrderLineId
					
					INSERT [Promotion_Result] ([SessionId],[CallType],[PromotionOfferType],[ProductBOId],[PromotionOfferQuantity],[PromotionOfferUnit],[PromotionOfferPrice],
					[PromotionOfferPriceUnit],[PromotionId],[PromotionHeaderId],[PromotionLineId],[PromotionList1Id] ,[PromotionList1Selection],
					[PromotionList2Id],	[PromotionList2Selection],[PromotionList3Id],[PromotionList3Selection],	[DateTimeStamp])
					VALUES(@SessionId,@CallType,@PromotionOfferType,@ProductBOId,@PromotionOfferQuantity,@PromotionOfferUnit,@NewCalculatedPrice,
					@PromotionOfferPriceUnit,@PromotionId,@PromotionHeaderId,@PromotionLineId,@PromotionList1,@PromotionList1Selection,
					@PromotionList2,@PromotionList2Selection,@PromotionList3,@PromotionList3Selection,GETDATE())
				END
				
				FETCH NEXT FROM order_line_cursor1 INTO @UOBLOrderLineId, @UOBLProductDetailId, @UOBLQuantity, @UOBLPrice
			END
			DEALLOCATE order_line_cursor1
			GOTO NextPromotion
		END
		
		IF @PromotionTypeCode = 'Q' OR @PromotionTypeCode = 'C' 
		BEGIN

			-- Qualifying List or Category need to sub how many matches to see if we qualify

			SET @MatchesRequired = 0
			set @QuantityMatchedinList1 = 0
			set @QuantityMatchedinList2 = 0
			set @QuantityMatchedinList3 = 0
			set @QualifyingNoToMatch1 = 0
			set @QualifyingNoToMatch2 = 0
			set @QualifyingNoToMatch3 = 0

			IF @QualifyingList1 <> 0
			begin
				SET @MatchesRequired = @MatchesRequired + @QualifyingNoOfMatches1
				SET @QualifyingNoToMatch1 = @QualifyingNoOfMatches1
			end
			
			IF @QualifyingList2 <> 0
			BEGIN
				SET @MatchesRequired = @MatchesRequired + @QualifyingNoOfMatches2
				SET @QualifyingNoToMatch2 = @QualifyingNoOfMatches2
			END
			IF @QualifyingList3 <> 0
			BEGIN
				SET @MatchesRequired = @MatchesRequired + @QualifyingNoOfMatches3
				SET @QualifyingNoToMatch3 = @QualifyingNoOfMatches3
			END

			IF @MatchesRequired <= 1
			BEGIN
				GOTO NextPromotion
			END

			DECLARE orderline_cursor CURSOR FOR
			SELECT distinct a.OrderLineId, a.Quantity, QListNo = case when b.PromotionListId = @QualifyingList1 then 1
					   when b.PromotionListId = @QualifyingList2 then 2
					   when b.PromotionListId = @QualifyingList3 then 3 end
			FROM User_Order_Basket_Line_Details a (NOLOCK)
			join Promotion_List_Header b (NOLOCK) on b.PromotionListId in (@QualifyingList1, @QualifyingList2, @QualifyingList3)
			join Promotion_List_Line c (NOLOCK) on c.PromotionListHeaderId = b.PromotionListHeaderId
			join Product_Detail p on p.ProductDetailId = a.ProductDetailId
			join Product_BackOffice_Links e on e.ProductBOId = p.ProductBOId
			join Promotion_Group_Link f on f.ProductBOId = e.ProductBOId
			WHERE a.OrderId = @OrderId and a.OrderSubLineNo = 0 and ParentOrderLineId is null
			and ((c.ProductOrPromotionCategory = 'P' and c.ProductBOId = e.ProductBOId) or
				 (c.ProductOrPromotionCategory = 'C' and c.PromotionGroupId = f.PromotionGroupId))
		     
			OPEN orderline_cursor

			FETCH NEXT FROM orderline_cursor INTO @OrderLineId, @OrderLineQuantity, @QualifyingListNo
			WHILE @@Fetch_Status <> -1
			BEGIN

				insert #tmpOrderLinesToUpdate(OrderLineId)values(@OrderLineId)
			
				IF @QualifyingListNo = 1 SET @QuantityMatchedinList1 = @QuantityMatchedinList1 + convert(int,@OrderLineQuantity) --6
				IF @QualifyingListNo = 2 SET @QuantityMatchedinList2 = @QuantityMatchedinList2 + convert(int,@OrderLineQuantity) --5
				IF @QualifyingListNo = 3 SET @QuantityMatchedinList3 = @QuantityMatchedinList3 + convert(int,@OrderLineQuantity) --4

				FETCH NEXT FROM orderline_cursor INTO @OrderLineId, @OrderLineQuantity, @QualifyingListNo
			END
			DEALLOCATE orderline_cursor
		
			IF @QuantityMatchedinList1 < @QualifyingNoToMatch1 OR @QuantityMatchedinList2 < @QualifyingNoToMatch2 OR @QuantityMatchedinList3 < @QualifyingNoToMatch3
			BEGIN
				GOTO NextPromotion
			END
		
			/* Getting lowest quantity ordered in this promotion */
			SET @MultiplesFactor = 1000
			IF @QualifyingNoToMatch1 <> 0 and @QuantityMatchedinList1 < @MultiplesFactor SET @MultiplesFactor = @QuantityMatchedinList1
			IF @QualifyingNoToMatch2 <> 0 and @QuantityMatchedinList2 < @MultiplesFactor SET @MultiplesFactor = @QuantityMatchedinList2
			IF @QualifyingNoToMatch3 <> 0 and @QuantityMatchedinList3 < @MultiplesFactor SET @MultiplesFactor = @QuantityMatchedinList3
		
			SELECT @MaxQtyOrderedInPromotion = max(Quantity) -- 6
			FROM User_Order_Basket_Line_Details
			where OrderLineId in (select OrderLineId from #tmpOrderLinesToUpdate)

		END
			
		
		
		If @PromotionTypeCode = 'A' -- All Products
		BEGIN
			/* Get Total Ordere */
			SELECT @MaxQtyOrderedInPromotion = sum(Quantity) -- 6
			FROM User_Order_Basket_Line_Details
			WHERE OrderId = @OrderId and OrderSubLineNo = 0 and ParentOrderLineId is null
			SET @MultiplesFactor = convert(int, @MaxQtyOrderedInPromotion)
			/* Apply to all lines */
			insert #tmpOrderLinesToUpdate(OrderLineId) 
			select OrderlineId from User_Order_Basket_Line_Details a
			WHERE a.OrderId = @OrderId and a.OrderSubLineNo = 0 and ParentOrderLineId is null
		END

		IF @Promo_Offer_Type_Code = 'D'
		BEGIN
			--get best discount based on quantity
			IF @Quantity1 = 0 SET @Quantity1 = 1
			
			SET @PromoDiscount = 0
			IF @MaxQtyOrderedInPromotion >= @Quantity1 SET @PromoDiscount = @PriceOrDiscount1
			IF @Quantity2 <> 0 and @MaxQtyOrderedInPromotion >= @Quantity2 SET @PromoDiscount = @PriceOrDiscount2
			IF @Quantity3 <> 0 and @MaxQtyOrderedInPromotion >= @Quantity3 SET @PromoDiscount = @PriceOrDiscount3
			IF @Quantity4 <> 0 and @MaxQtyOrderedInPromotion >= @Quantity4 SET @PromoDiscount = @PriceOrDiscount4
			IF @Quantity5 <> 0 and @MaxQtyOrderedInPromotion >= @Quantity5 SET @PromoDiscount = @PriceOrDiscount5
			IF @Quantity6 <> 0 and @MaxQtyOrderedInPromotion >= @Quantity6 SET @PromoDiscount = @PriceOrDiscount6
			IF @Quantity7 <> 0 and @MaxQtyOrderedInPromotion >= @Quantity7 SET @PromoDiscount = @PriceOrDiscount7
			IF @Quantity8 <> 0 and @MaxQtyOrderedInPromotion >= @Quantity8 SET @PromoDiscount = @PriceOrDiscount8
			IF @Quantity9 <> 0 and @MaxQtyOrderedInPromotion >= @Quantity9 SET @PromoDiscount = @PriceOrDiscount9
		
			print 'deb 2' + convert(char,@PromoDiscount)	
			/* Read through order lines, call get price & promo. Update if maxpromodiscount > discount calulated */
			IF @PromoDiscount > 0
			BEGIN
				DECLARE order_line_cursor2 CURSOR FOR SELECT OrderLineId,ProductDetailId,Quantity,Price
				FROM User_Order_Basket_Line_Details
				WHERE OrderLineId in (select OrderLineId from #tmpOrderLinesToUpdate)
			
				OPEN order_line_cursor2 
				
				FETCH NEXT FROM order_line_cursor2 INTO @UOBLOrderLineId, @UOBLProductDetailId, @UOBLQuantity, @UOBLPrice
				WHILE @@FETCH_STATUS <> -1
				
				BEGIN
					select @ProductBOId = ProductBOId from Product_Detail where ProductDetailId = @UOBLProductDetailId
					select @ProductBOCode = ProductBOCode from Product_BackOffice_Links	where ProductBOId = @ProductBOId
					
					
					SET @NewCalculatedDiscount = Round(@UOBLPrice * (@PromoDiscount / 100), 2)
					SET @NewCalculatedPrice = @UOBLPrice - @NewCalculatedDiscount
					
					SET @EntitledToOrderPromotions = 'Y'
					SET @PromotionOfferType = @Promo_Offer_Type_Code
						
					UPDATE User_Order_Basket_Line_Details
					SET DiscountAmnt = @UOBLPrice - @NewCalculatedPrice,
					PromotionLineId = @PromotionLineId,
					PromotionPriceFlag = 'Y',
					PromotionType = 'O'
					WHERE OrderLineId = @UOBLOrderLineId
					
					INSERT [Promotion_Result] ([SessionId],[CallType],[PromotionOfferType],[ProductBOId],[PromotionOfferQuantity],[PromotionOfferUnit],[PromotionOfferPrice],
					[PromotionOfferPriceUnit],[PromotionId],[PromotionHeaderId],[PromotionLineId],[PromotionList1Id] ,[PromotionList1Selection],
					[PromotionList2Id],	[PromotionList2Selection],[PromotionList3Id],[PromotionList3Selection],	[DateTimeStamp])
					VALUES(@SessionId,@CallType,@PromotionOfferType,@ProductBOId,@PromotionOfferQuantity,@PromotionOfferUnit,@NewCalculatedPrice,
					@PromotionOfferPriceUnit,@PromotionId,@PromotionHeaderId,@PromotionLineId,@PromotionList1,@PromotionList1Selection,
					@PromotionList2,@PromotionList2Selection,@PromotionList3,@PromotionList3Selection,GETDATE())
					

				
					FETCH NEXT FROM order_line_cursor2 INTO @UOBLOrderLineId, @UOBLProductDetailId, @UOBLQuantity, @UOBLPrice
				END
				DEALLOCATE order_line_cursor2
			END
	
			GOTO NextPromotion
		END
		
		IF @Promo_Offer_Type_Code = 'I'
		BEGIN
			SET @PromotionHeaderId = @PromotionHeaderId
			SET @PromotionId = @PromotionId
			SET @PromotionLineId = @PromotionLineId
			--product offer
			SET @PromotionOfferType = @Promo_Offer_Type_Code
			SET @PromotionFreeProductBOId = rtrim(@ProductBOId)
			IF @Multiples = 'Y'
				SET @PromotionOfferQuantity = rtrim(convert(char,@Quantity * @MultiplesFactor))
			ELSE
				SET @PromotionOfferQuantity = rtrim(convert(char,@Quantity))
			SET @PromotionOfferUnit = rtrim(@UnitCode)
			SET @PromotionOfferPrice = rtrim(convert(char,@Price))
			SET @PromotionOfferPriceUnit = rtrim(@PriceUnitCode)

			GOTO GotPromotionBreak
		END
				
		IF @Promo_Offer_Type_Code = 'O'
		BEGIN

			SET @PromotionHeaderId = @PromotionHeaderId
			SET @PromotionId = @PromotionId
			SET @PromotionLineId = @PromotionLineId
			--option list offer
			SET @PromotionOfferType = @Promo_Offer_Type_Code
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
		
GotPromotionBreak:


		IF @PromotionOfferType in ('I','O')
		BEGIN
			SET @EntitledToOrderPromotions = 'Y'
			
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
		
NextPromotion:
		set @PromotionOfferType = ''
		FETCH NEXT FROM promheader_cursor INTO @PromotionId, @PromotionHeaderId, @OverrideSpecialPrices, @PromotionTypeCode, 
		@QualifyingList1, @QualifyingList2, @QualifyingList3, 
		@QualifyingNoOfMatches1, @QualifyingNoOfMatches2, @QualifyingNoOfMatches3,
		@PromotionGroupId
	END
	DEALLOCATE promheader_cursor

	
END
            ");
        }
        
        /// <summary>
        /// Left empty, so rolling this migration back leaves the procedure created by Up in the
        /// database unchanged.
        /// </summary>
        public override void Down()
        {
        }
    }
}
