/*
 * Replaces a SQL Server stored procedure through an Entity Framework migration. Up drops any
 * existing procedure of that name and then creates it anew, in two separate Sql calls that run in
 * that order. Given a product code, the procedure resolves the product's back-office, detail and
 * generic ids. It then walks every promotion line whose date window covers the current time and
 * decides for each whether the product qualifies. For each line that qualifies it writes
 * customer-to-product rows into ProductCustomerPromotion, may flag the generic product as on
 * promotion, and reports 'Y' or 'N' through its output parameter.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations {
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class SetOnPromotionFlagv04 : DbMigration {
        public override void Up() {
            // Object types P and PC match both T-SQL and CLR procedures, so either kind under this
            // name is removed. The IF EXISTS guard lets this step pass on a database where the
            // procedure was never created.
            Sql(@"IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[Sp_NORDEMEX_eCommerce_SetOnPromotionFlag]') AND type in (N'P', N'PC'))
	                DROP PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_SetOnPromotionFlag]");
            // The window test adds one day to ToDate, so a ToDate at midnight keeps the promotion
            // live until just before the next midnight. Type 'P' rows are limited to this product
            // in the cursor query. 'C' rows need a group link, and 'Q' rows need the product in a
            // qualifying list, either directly or through a listed group. Any other type qualifies
            // outright. Flag 'U' writes one row per customer whose 'P' price list code equals
            // Description, 'A' writes customer 0, and 'S' writes the header's CustomerId. Generic
            // inserts are skipped when an identical row already exists.
            Sql(@"
CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_SetOnPromotionFlag] 
	@ProductCode char(50),@PromotionPriceFound char(1) Output
AS BEGIN
	DECLARE @ProductBOId int, @PromotionId int , @PromotionHeaderId int, @OverrideSpecialPrices int, @PromotionTypeCode char(1), 
		@QualifyingList1 int, @QualifyingList2 int, @QualifyingList3 int, 
		@QualifyingNoOfMatches1 int, @QualifyingNoOfMatches2 int, @QualifyingNoOfMatches3 int,
		@PromotionGroupId int, @ProductDetailId int, @PromotionOfferTypeId int, @PromotionOfferTypeCode char(1),
		@CustomerTypeFlag char(1), @CustomerId int, @Description char(20), @ProductGenericId int, 
		@ProductDetatailCode varchar(50), @ProductGenericCode varchar(50), @GenericProductId int

	SELECT @ProductBOId = ProductBOId
		from Product_BackOffice_Links where ProductBOCode = @ProductCode

	SELECT @ProductDetailId = ProductDetailId, @ProductGenericId = ProductGenericId , @ProductDetatailCode = ProductDetailCode
		from Product_Detail where ProductBOId = @ProductBOId

	SELECT @ProductGenericCode = ProductGenericCode from Product_Generic where ProductGenericId = @ProductGenericId

	if @ProductGenericCode <> @ProductDetatailCode
	begin
		select @GenericProductId = ProductDetailId from Product_Detail where ProductDetailCode = @ProductGenericCode
	end
	else
	begin
		set @GenericProductId = 0
	end

	
	SET @PromotionPriceFound = 'N'

	--get a list of the qualifying promotions
	DECLARE promheader_cursor CURSOR FOR 
	SELECT a.PromotionId, b.PromotionHeaderId, b.OverrideSpecialPrices, rtrim(c.Code), 
		b.PromotionList1Id, b.PromotionList2Id, b.PromotionList3Id, b.NumberOfMatches1,b.NumberOfMatches2,b.NumberOfMatches3, 
		b.PromotionGroupId, b.CustomerTypeFlag , d.PromotionOfferTypeId, b.CustomerId, b.Description 
	FROM Promotion a (NOLOCK)
	JOIN Promotion_Header b (NOLOCK) ON b.PromotionId = a.PromotionId
	JOIN Promotion_Type c on c.PromotionTypeId = b.PromotionTypeId
	JOIN Promotion_Line d on d.PromotionHeaderId = b.PromotionHeaderId
	WHERE ((c.Code = 'P' AND  b.ProductBOId = @ProductBOId) 
			OR
		     (c.Code <> 'P'))
	AND getdate() >= a.FromDate AND getdate() < dateadd(d, 1, a.ToDate)
	ORDER BY b.CustomerId DESC, b.CustomerTypeId DESC
	
	OPEN promheader_cursor
	
	FETCH NEXT FROM promheader_cursor INTO @PromotionId, @PromotionHeaderId, @OverrideSpecialPrices, @PromotionTypeCode, 
		@QualifyingList1, @QualifyingList2, @QualifyingList3, 
		@QualifyingNoOfMatches1, @QualifyingNoOfMatches2, @QualifyingNoOfMatches3,
		@PromotionGroupId, @CustomerTypeFlag, @PromotionOfferTypeId, @CustomerId, @Description
	
	WHILE @@FETCH_STATUS <> -1
	BEGIN

	
		IF @PromotionTypeCode = 'C' 
		BEGIN

			IF NOT EXISTS (SELECT * FROM Promotion_Group_Link aa (NOLOCK) WHERE aa.ProductBOId = @ProductBOId
				and aa.PromotionGroupId = @PromotionGroupId)
			BEGIN
				GOTO NextProductPromotion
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
				
			GOTO NextProductPromotion
		END


FoundAQPromotion:
		
		SET @PromotionPriceFound = 'Y'

		SELECT @PromotionOfferTypeCode = Code from Promotion_Offer_Type 
		where Promotion_Offer_Type.PromotionOfferTypeId =@PromotionOfferTypeId


		if @CustomerTypeFlag = 'U'
		begin

			INSERT INTO [dbo].[ProductCustomerPromotion]([CustomerLookupId],[ProductDetailId],[OfferType],[PromotionHeaderId])
			select CustomerId,@ProductDetailId,	@PromotionOfferTypeCode, @PromotionHeaderId
			FROM Price_Pointer a (NOLOCK)
	        JOIN Price_List b (NOLOCK) 
			ON b.PriceListId = a.PriceListId 
			where (b.PriceType = 'P')
			and b.Code = @Description

			if @GenericProductId <> 0
			begin
				INSERT INTO [dbo].[ProductCustomerPromotion]([CustomerLookupId],[ProductDetailId],[OfferType],[PromotionHeaderId])
				select CustomerId,@GenericProductId,@PromotionOfferTypeCode, @PromotionHeaderId
				FROM Price_Pointer a (NOLOCK)
				JOIN Price_List b (NOLOCK) 
				ON b.PriceListId = a.PriceListId 
				where (b.PriceType = 'P')
				and b.Code = @Description
				and not exists (select * from ProductCustomerPromotion x
							where x.CustomerLookupId = a.CustomerId 
							and x.ProductDetailId = @GenericProductId 
							and x.OfferType = @PromotionOfferTypeCode
							and x.PromotionHeaderId = @PromotionHeaderId)

                update Product_Detail
		        set IsOnPromotion = 1
		        where ProductDetailId = @GenericProductId
		        and ProductDetailActiveFlag = 'Y'
		        and ProductDetailAvailableForSaleFlag = 'Y'
			end

	
			
		end
		if @CustomerTypeFlag = 'A'
		begin
			/* 0 Defines All */
			INSERT INTO [dbo].[ProductCustomerPromotion]([CustomerLookupId],[ProductDetailId],[OfferType],[PromotionHeaderId])
			VALUES (0,@ProductDetailId,  @PromotionOfferTypeCode,@PromotionHeaderId)

			if @GenericProductId <> 0
			begin
				INSERT INTO [dbo].[ProductCustomerPromotion]([CustomerLookupId],[ProductDetailId],[OfferType],[PromotionHeaderId])
				select 0,@GenericProductId,@PromotionOfferTypeCode, @PromotionHeaderId
				where not exists (select * from ProductCustomerPromotion x
							where x.CustomerLookupId = 0
							and x.ProductDetailId = @GenericProductId 
							and x.OfferType = @PromotionOfferTypeCode
							and x.PromotionHeaderId = @PromotionHeaderId)

                update Product_Detail
		        set IsOnPromotion = 1
		        where ProductDetailId = @GenericProductId
		        and ProductDetailActiveFlag = 'Y'
		        and ProductDetailAvailableForSaleFlag = 'Y'
			end
		end
		if @CustomerTypeFlag = 'S'
		begin
			/* 0 means All */
			INSERT INTO [dbo].[ProductCustomerPromotion]([CustomerLookupId],[ProductDetailId],[OfferType],[PromotionHeaderId])
			VALUES (@CustomerId,@ProductDetailId,  @PromotionOfferTypeCode,@PromotionHeaderId)

			if @GenericProductId <> 0
			begin
				INSERT INTO [dbo].[ProductCustomerPromotion]([CustomerLookupId],[ProductDetailId],[OfferType],[PromotionHeaderId])
				select @CustomerId,@GenericProductId,@PromotionOfferTypeCode, @PromotionHeaderId
				where not exists (select * from ProductCustomerPromotion x
							where x.CustomerLookupId = @CustomerId
							and x.ProductDetailId = @GenericProductId 
							and x.OfferType = @PromotionOfferTypeCode
							and x.PromotionHeaderId = @PromotionHeaderId)

                update Product_Detail
		        set IsOnPromotion = 1
		        where ProductDetailId = @GenericProductId
		        and ProductDetailActiveFlag = 'Y'
		        and ProductDetailAvailableForSaleFlag = 'Y'
			end
		end

	
NextProductPromotion:
		
		FETCH NEXT FROM promheader_cursor INTO @PromotionId, @PromotionHeaderId, @OverrideSpecialPrices, @PromotionTypeCode, 
		@QualifyingList1, @QualifyingList2, @QualifyingList3, 
		@QualifyingNoOfMatches1, @QualifyingNoOfMatches2, @QualifyingNoOfMatches3,
		@PromotionGroupId, @CustomerTypeFlag, @PromotionOfferTypeId, @CustomerId, @Description

	END

SkipProductPromotion:
	DEALLOCATE promheader_cursor
	-- now look for group promotion

NoPromotions:


ErrHandler:
	RETURN
END       ");

        }
        
        /// <summary>
        /// Nothing is undone here, so after a rollback past this migration the procedure created by
        /// Up stays in the database unchanged.
        /// </summary>
        public override void Down() {
           
        }
    }
}
