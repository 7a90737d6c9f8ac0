/*
 * Installs a SQL Server stored procedure that applies one promotion-line record, sent as a
 * tab-separated string, to the Promotion_Line table. Up first drops any procedure of that name and
 * then creates it, so running it again replaces the body rather than failing. The procedure splits
 * its data parameter into up to 65 positional fields and resolves codes to ids through lookup
 * tables. It then finds the Promotion_Header whose ids match, treating a null on both sides as
 * equal, and inserts, updates or deletes a line according to the method flag. Entity Framework
 * identifies this migration through the Id and Target members in the designer half of this partial
 * class.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;

    public partial class TransferPromotionDetail : DbMigration
    {
        /// <summary>
        /// The two statements run as separate Sql calls, in this order. SQL Server requires CREATE
        /// PROCEDURE to be the only statement in its batch, so it cannot share a batch with the
        /// conditional drop. The drop must come first, because creating a procedure whose name
        /// already exists raises an error. No table data is read or changed here: the procedure
        /// body is only created, and its table references are resolved when it runs.
        /// </summary>
        public override void Up()
        {
            // Looks the name up in sys.objects under type P (SQL procedure) or PC (CLR procedure)
            // and drops the procedure only when it is found, so this step succeeds both on a fresh
            // database and on one that already has the procedure.
            Sql(@"IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[Sp_NORDEMEX_eCommerce_Transfer_PromotionDetail]') AND type in (N'P', N'PC'))
                    DROP PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_Transfer_PromotionDetail]
                ");

            // The body parses its input before any lookup. @Pos is taken before a tab is appended,
            // so the appended tab only ends the last field: for 'A<tab>B' the loop reads 'A', then
            // 'B', and stops when no tab is left, while input with no tab at all yields no fields.
            // An empty field (two adjacent tabs) keeps its '' default, and fields past 65 are
            // ignored. Unknown promotion or type codes return -10005, and an unknown product for
            // type 'P' returns -1; otherwise it returns 0. Insert adds a line only when the header
            // has none, and update and delete act on the line found for the header.
            Sql(@"
CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_Transfer_PromotionDetail]
	@ASDMethod char(1), 
    @ASDType char(1), 
    @ASDData varchar(8000)
AS
BEGIN
	DECLARE @RetErrCode int

	DECLARE @Pos int
	DECLARE @FieldCount int
	DECLARE @FieldName varchar(10)
	
	DECLARE @ADPDUniqueId varchar(250)
	DECLARE @ADPOfferType varchar(250)
	DECLARE @ADPQuantity1 varchar(250)
	DECLARE @ADPQuantity2 varchar(250)
	DECLARE @ADPQuantity3 varchar(250)
	DECLARE @ADPQuantity4 varchar(250)
	DECLARE @ADPQuantity5 varchar(250)
	DECLARE @ADPQuantity6 varchar(250)
	DECLARE @ADPQuantity7 varchar(250)
	DECLARE @ADPQuantity8 varchar(250)
	DECLARE @ADPQuantity9 varchar(250)
	DECLARE @ADPUnit1 varchar(250)
	DECLARE @ADPUnit2 varchar(250)
	DECLARE @ADPUnit3 varchar(250)
	DECLARE @ADPUnit4 varchar(250)
	DECLARE @ADPUnit5 varchar(250)
	DECLARE @ADPUnit6 varchar(250)
	DECLARE @ADPUnit7 varchar(250)
	DECLARE @ADPUnit8 varchar(250)
	DECLARE @ADPUnit9 varchar(250)
	DECLARE @ADPPriceOrDiscount1 varchar(250)
	DECLARE @ADPPriceOrDiscount2 varchar(250)
	DECLARE @ADPPriceOrDiscount3 varchar(250)
	DECLARE @ADPPriceOrDiscount4 varchar(250)
	DECLARE @ADPPriceOrDiscount5 varchar(250)
	DECLARE @ADPPriceOrDiscount6 varchar(250)
	DECLARE @ADPPriceOrDiscount7 varchar(250)
	DECLARE @ADPPriceOrDiscount8 varchar(250)
	DECLARE @ADPPriceOrDiscount9 varchar(250)
	DECLARE @ADPPriceUnit1 varchar(250)
	DECLARE @ADPPriceUnit2 varchar(250)
	DECLARE @ADPPriceUnit3 varchar(250)
	DECLARE @ADPPriceUnit4 varchar(250)
	DECLARE @ADPPriceUnit5 varchar(250)
	DECLARE @ADPPriceUnit6 varchar(250)
	DECLARE @ADPPriceUnit7 varchar(250)
	DECLARE @ADPPriceUnit8 varchar(250)
	DECLARE @ADPPriceUnit9 varchar(250)
	DECLARE @ADPOfferASLCode varchar(250)
	DECLARE @ADPOfferALAAccount varchar(250)
	DECLARE @ProductNodeKey varchar(250)
	DECLARE @ADPOfferQuantity varchar(250)
	DECLARE @ADPOfferUnit varchar(250)
	DECLARE @ADPOfferPriceType varchar(250)
	DECLARE @ADPOfferPrice varchar(250)
	DECLARE @ADPOfferPriceUnit varchar(250)
	DECLARE @ADPOfferMuliples varchar(250)
	DECLARE @ADPOfferLimit varchar(250)
	DECLARE @ADPOfferTakenUp varchar(250)
	DECLARE @ADLPUniqueIdList varchar(250)
	DECLARE @ADPSelections varchar(250)
	DECLARE @ADPUniqueId varchar(250)
	DECLARE @ADPHUniqueId varchar(250)
	DECLARE @ADPPromotionCode varchar(250)
	DECLARE @ADPPromotionType varchar(250)
	DECLARE @ALAAccount varchar(250)
	DECLARE @ASLCode varchar(250)
	DECLARE @ASAIdPromoCat varchar(250)
	DECLARE @ASACodePromoCat varchar(250)
	DECLARE @HeaderADPListCode1 varchar(250)
	DECLARE @HeaderADPListCode2 varchar(250)
	DECLARE @HeaderADPListCode3 varchar(250)
	DECLARE @ADPListCode1 varchar(250)
	DECLARE @ADPListCode2 varchar(250)
	DECLARE @ADPListCode3 varchar(250)
	
	DECLARE @PromotionId int, @PromotionTypeId int, @PromotionTypeCode nvarchar(10), @ProductBOId int, 
	@PromotionGroupId int, @PromotionList1Id int, @PromotionList2Id int, @PromotionList3Id int,
	@PromotionHeaderId int,
	@PromotionOfferTypeId int, @LineProductBOId int, @PromotionPriceOfferTypeId int,
	@NoOfSelections1 int, @NoofSelections2 int, @NoofSelections3 int, @Multiples bit,
	@OfferListId1 int, @OfferListId2 int, @OfferListId3 int, @PromotionLineId int
			
	set @RetErrCode = 0
	set @FieldCount = 0
	set @Pos = charindex(char(9), @ASDData, 1)
	set @ASDData = @ASDData + char(9)
	
	set @ADPDUniqueId = ''			-- 1
	set @ADPOfferType = ''			-- 2
	set @ADPQuantity1 = ''			-- 3
	set @ADPQuantity2 = ''			-- 4
	set @ADPQuantity3 = ''			-- 5
	set @ADPQuantity4 = ''			-- 6
	set @ADPQuantity5 = ''			-- 7
	set @ADPQuantity6 = ''			-- 8
	set @ADPQuantity7 = ''			-- 9
	set @ADPQuantity8 = ''			-- 10
	set @ADPQuantity9 = ''			-- 11
	set @ADPUnit1 = ''				-- 12
	set @ADPUnit2 = ''				-- 13
	set @ADPUnit3 = ''				-- 14
	set @ADPUnit4 = ''				-- 15
	set @ADPUnit5 = ''				-- 16
	set @ADPUnit6 = ''				-- 17
	set @ADPUnit7 = ''				-- 18
	set @ADPUnit8 = ''				-- 19
	set @ADPUnit9 = ''				-- 20
	set @ADPPriceOrDiscount1 = ''	-- 21
	set @ADPPriceOrDiscount2 = ''	-- 22
	set @ADPPriceOrDiscount3 = ''	-- 23
	set @ADPPriceOrDiscount4 = ''	-- 24
	set @ADPPriceOrDiscount5 = ''	-- 25
	set @ADPPriceOrDiscount6 = ''	-- 26
	set @ADPPriceOrDiscount7 = ''	-- 27
	set @ADPPriceOrDiscount8 = ''	-- 28
	set @ADPPriceOrDiscount9 = ''	-- 29
	set @ADPPriceUnit1 = ''			-- 30
	set @ADPPriceUnit2 = ''			-- 31
	set @ADPPriceUnit3 = ''			-- 32
	set @ADPPriceUnit4 = ''			-- 33
	set @ADPPriceUnit5 = ''			-- 34
	set @ADPPriceUnit6 = ''			-- 35
	set @ADPPriceUnit7 = ''			-- 36
	set @ADPPriceUnit8 = ''			-- 37
	set @ADPPriceUnit9 = ''			-- 38
	set @ADPOfferASLCode = ''		-- 39
	set @ADPOfferALAAccount = ''	-- 40
	set @ProductNodeKey = ''		-- 41
	set @ADPOfferQuantity = ''		-- 42
	set @ADPOfferUnit = ''			-- 43
	set @ADPOfferPriceType = ''		-- 44
	set @ADPOfferPrice = ''			-- 45
	set @ADPOfferPriceUnit = ''		-- 46
	set @ADPOfferMuliples = ''		-- 47
	set @ADPOfferLimit = ''			-- 48
	set @ADPOfferTakenUp = ''		-- 49
	set @ADLPUniqueIdList = ''		-- 50
	set @ADPSelections = ''			-- 51
	set @ADPUniqueId = ''			-- 52
	set @ADPHUniqueId = ''			-- 53
	set @ADPPromotionCode = ''		-- 54
	set @ADPPromotionType = ''		-- 55
	set @ALAAccount = ''			-- 56
	set @ASLCode = ''				-- 57
	set @ASAIdPromoCat = ''			-- 58
	set @ASACodePromoCat = ''		-- 59
	set @HeaderADPListCode1 = ''	-- 60
	set @HeaderADPListCode2 = ''	-- 61
	set @HeaderADPListCode3 = ''	-- 62
	set @ADPListCode1 = ''			-- 63
	set @ADPListCode2 = ''			-- 64
	set @ADPListCode3 = ''			-- 65
	while @Pos <> 0
	begin
		set @FieldCount = @FieldCount + 1
		
		if @Pos > 1
		begin
			if @FieldCount = 1 set @ADPDUniqueId = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 2 set @ADPOfferType = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 3 set @ADPQuantity1 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 4 set @ADPQuantity2 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 5 set @ADPQuantity3 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 6 set @ADPQuantity4 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 7 set @ADPQuantity5 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 8 set @ADPQuantity6 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 9 set @ADPQuantity7 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 10 set @ADPQuantity8 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 11 set @ADPQuantity9 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 12 set @ADPUnit1 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 13 set @ADPUnit2 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 14 set @ADPUnit3 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 15 set @ADPUnit4 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 16 set @ADPUnit5 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 17 set @ADPUnit6 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 18 set @ADPUnit7 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 19 set @ADPUnit8 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 20 set @ADPUnit9 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 21 set @ADPPriceOrDiscount1 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 22 set @ADPPriceOrDiscount2 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 23 set @ADPPriceOrDiscount3 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 24 set @ADPPriceOrDiscount4 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 25 set @ADPPriceOrDiscount5 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 26 set @ADPPriceOrDiscount6 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 27 set @ADPPriceOrDiscount7 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 28 set @ADPPriceOrDiscount8 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 29 set @ADPPriceOrDiscount9 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 30 set @ADPPriceUnit1 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 31 set @ADPPriceUnit2 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 32 set @ADPPriceUnit3 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 33 set @ADPPriceUnit4 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 34 set @ADPPriceUnit5 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 35 set @ADPPriceUnit6 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 36 set @ADPPriceUnit7 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 37 set @ADPPriceUnit8 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 38 set @ADPPriceUnit9 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 39 set @ADPOfferASLCode = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 40 set @ADPOfferALAAccount = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 41 set @ProductNodeKey = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 42 set @ADPOfferQuantity = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 43 set @ADPOfferUnit = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 44 set @ADPOfferPriceType = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 45 set @ADPOfferPrice = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 46 set @ADPOfferPriceUnit = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 47 set @ADPOfferMuliples = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 48 set @ADPOfferLimit = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 49 set @ADPOfferTakenUp = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 50 set @ADLPUniqueIdList = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 51 set @ADPSelections = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 52 set @ADPUniqueId = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 53 set @ADPHUniqueId = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 54 set @ADPPromotionCode = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 55 set @ADPPromotionType = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 56 set @ALAAccount = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 57 set @ASLCode = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 58 set @ASAIdPromoCat = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 59 set @ASACodePromoCat = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 60 set @HeaderADPListCode1 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 61 set @HeaderADPListCode2 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 62 set @HeaderADPListCode3 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 63 set @ADPListCode1 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 64 set @ADPListCode2 = substring(@ASDData, 1, @Pos - 1)
			if @FieldCount = 65 set @ADPListCode3 = substring(@ASDData, 1, @Pos - 1)
		end
		
		set @ASDData = substring(@ASDData, @Pos + 1, 8000)
		set @Pos = charindex(char(9), @ASDData, 1)
	end
	
	select @PromotionId=PromotionId 
	from Promotion
	where Promotion.PromotionCode = @ADPPromotionCode
	if isnull(@PromotionId, 0) = 0
	begin
		set @RetErrCode = -10005
		return @RetErrCode
	end

	select @PromotionTypeId=PromotionTypeId, @PromotionTypeCode = Code
	from Promotion_Type
	where Promotion_Type.Code = @ADPPromotionType
	if isnull(@PromotionTypeId, 0) = 0
	begin
		set @RetErrCode = -10005
		return @RetErrCode
	end
	
	if @PromotionTypeCode = 'P'	/* Product */
	begin
		select @ProductBOId = ProductBOId from Product_BackOffice_Links
		where ProductBOCode = @ALAAccount
		if isnull(@ProductBOId, 0) = 0
		begin
			return -1
		end
	end
	else
	begin
		set @ProductBOId = NULL
	end
	
	if @PromotionTypeCode = 'C' /* Promotion Category */
	begin
		select @PromotionGroupId=PromotionGroupId from Promotion_Group 
		where Promotion_Group.Code = @ASACodePromoCat
		if @PromotionGroupId = 0
		begin
			return -1
		end
	end
	else
	begin
		set @PromotionGroupId = null
	end
	
	if @PromotionTypeCode = 'Q' /* Qualifying List */
	begin

		select @PromotionList1Id = Promotion_List.PromotionListId from Promotion_List
		where Promotion_List.Code = @HeaderADPListCode1
		if @PromotionList1Id = 0
		begin
			return -1
		end

		select @PromotionList2Id = Promotion_List.PromotionListId from Promotion_List
		where Promotion_List.Code = @HeaderADPListCode2
		
	 	select @PromotionList3Id = Promotion_List.PromotionListId from Promotion_List
		where Promotion_List.Code = @HeaderADPListCode3
	end
	else
	begin
		set @PromotionList1Id = null
		set @PromotionList2Id = null
		set @PromotionList3Id = null
	end
	
	select @PromotionHeaderId = PromotionHeaderId 
	from Promotion_Header
	where Promotion_Header.PromotionId = @PromotionId
	and Promotion_Header.PromotionTypeId = @PromotionTypeId
	and rtrim(Promotion_Header.BackOfficeReference) = RTRIM(convert(char,@ADPUniqueId))
	and (Promotion_Header.ProductBOId = @ProductBOId or @ProductBOId IS NULL AND Promotion_Header.ProductBOId IS NULL)
	and (Promotion_Header.PromotionGroupId = @PromotionGroupId or @PromotionGroupId IS NULL AND Promotion_Header.PromotionGroupId IS NULL)
	and (Promotion_Header.PromotionList1Id = @PromotionList1Id or @PromotionList1Id IS NULL AND Promotion_Header.PromotionList1Id IS NULL)
	and (Promotion_Header.PromotionList2Id = @PromotionList2Id or @PromotionList2Id IS NULL AND Promotion_Header.PromotionList2Id IS NULL)
	and (Promotion_Header.PromotionList3Id = @PromotionList3Id or @PromotionList3Id IS NULL AND Promotion_Header.PromotionList3Id IS NULL)
	
	select @PromotionOfferTypeId = PromotionOfferTypeId
	from Promotion_Offer_Type
	where Promotion_Offer_Type.Code = @ADPOfferType
	
	select @PromotionPriceOfferTypeId = PromotionPriceOfferTypeId
	from Promotion_Price_Offer_Type
	where Promotion_Price_Offer_Type.Code = @ADPOfferPriceType

	if @ADPOfferType = 'L'
	begin
		set @ADPOfferPriceUnit = rtrim(@ADPOfferALAAccount)
	end
	else
	begin
		select @LineProductBOId = ProductBOId from Product_BackOffice_Links
		where ProductBOCode = @ADPOfferALAAccount
	end

	select @NoOfSelections1 = CONVERT(int,SUBSTRING(@ADPSelections,1,1))
	select @NoOfSelections2 = CONVERT(int,SUBSTRING(@ADPSelections,2,1))
	select @NoOfSelections3 = CONVERT(int,SUBSTRING(@ADPSelections,3,1))
	
	if @ADPOfferMuliples = 'Y'
		set @Multiples = 1
	else
		set @Multiples = 0
		
		
	select @OfferListId1 = Promotion_List.PromotionListId from Promotion_List
	where Promotion_List.Code = @ADPListCode1

	select @OfferListId2 = Promotion_List.PromotionListId from Promotion_List
	where Promotion_List.Code = @ADPListCode2
	
 	select @OfferListId3 = Promotion_List.PromotionListId from Promotion_List
	where Promotion_List.Code = @ADPListCode3
	
	if @ASDMethod in ('U','D')
	begin
		select @PromotionLineId = PromotionLineId 
		from Promotion_Line
		where Promotion_Line.PromotionHeaderId = @PromotionHeaderId

	end
	
	if @ASDMethod = 'I'
	begin 
		insert into Promotion_Line
			([PromotionHeaderId],[PromotionOfferTypeId],
			[Quantity1],[Quantity2],[Quantity3],[Quantity4],[Quantity5],[Quantity6],[Quantity7],[Quantity8],[Quantity9],
			[Unit1],[Unit2],[Unit3],[Unit4],[Unit5],[Unit6],[Unit7],[Unit8],[Unit9],
			[PriceOrDiscount1],[PriceOrDiscount2],[PriceOrDiscount3],[PriceOrDiscount4],[PriceOrDiscount5],[PriceOrDiscount6],[PriceOrDiscount7],[PriceOrDiscount8],[PriceOrDiscount9],
			[PriceUnit1],[PriceUnit2],[PriceUnit3],[PriceUnit4],[PriceUnit5],[PriceUnit6],[PriceUnit7],[PriceUnit8],[PriceUnit9],
			[ProductBOId],[Quantity],[UnitCode],[PromotionPriceOfferTypeId],[Price],[PriceUnitCode],
			[Multiples],[QuantityLimit],[QuantityTaken],
			[PromotionList1Id],[PromotionList2Id],[PromotionList3Id],
			[PromotionList1Selection],[PromotionList2Selection],[PromotionList3Selection],
			[BackOfficeReference],[DateTimeStamp])
			select @PromotionHeaderId,@PromotionOfferTypeId,
			@ADPQuantity1,@ADPQuantity2,@ADPQuantity3,@ADPQuantity4,@ADPQuantity5,@ADPQuantity6,@ADPQuantity7,@ADPQuantity8,@ADPQuantity9,
			@ADPUnit1,@ADPUnit2,@ADPUnit3,@ADPUnit4,@ADPUnit5,@ADPUnit6,@ADPUnit7,@ADPUnit8,@ADPUnit9,
			@ADPPriceOrDiscount1,@ADPPriceOrDiscount2,@ADPPriceOrDiscount3,@ADPPriceOrDiscount4,@ADPPriceOrDiscount5,@ADPPriceOrDiscount6,@ADPPriceOrDiscount7,@ADPPriceOrDiscount8,@ADPPriceOrDiscount9,
			@ADPPriceUnit1,@ADPPriceUnit2,@ADPPriceUnit3,@ADPPriceUnit4,@ADPPriceUnit5,@ADPPriceUnit6,@ADPPriceUnit7,@ADPPriceUnit8,@ADPPriceUnit9,
			@LineProductBOId,@ADPOfferQuantity,@ADPOfferUnit,@PromotionPriceOfferTypeId,@ADPOfferPrice,
			@ADPOfferPriceUnit,@Multiples,@ADPOfferLimit,@ADPOfferTakenUp,
			@OfferListId1,@OfferListId2,@OfferListId3,@NoOfSelections1,@NoofSelections2,@NoofSelections3, 
			@ADPDUniqueId,GETDATE()
			where not exists (
			select * 
				from Promotion_Line where PromotionHeaderId = @PromotionHeaderId)
	end

	if @ASDMethod = 'U' 
	begin
		update Promotion_Line
		set [PromotionHeaderId]=@PromotionHeaderId,[PromotionOfferTypeId]=@PromotionOfferTypeId,
				[Quantity1]=@ADPQuantity1,[Quantity2]=@ADPQuantity2,[Quantity3]=@ADPQuantity3,
				[Quantity4]=@ADPQuantity4,[Quantity5]=@ADPQuantity5,[Quantity6]=@ADPQuantity6,
				[Quantity7]=@ADPQuantity7,[Quantity8]=@ADPQuantity8,[Quantity9]=@ADPQuantity9,
				[Unit1]=@ADPUnit1,[Unit2]=@ADPUnit2,[Unit3]=@ADPUnit3,[Unit4]=@ADPUnit4,[Unit5]=@ADPUnit5,
				[Unit6]=@ADPUnit6,[Unit7]=@ADPUnit7,[Unit8]=@ADPUnit8,[Unit9]=@ADPUnit9,
				[PriceOrDiscount1]=@ADPPriceOrDiscount1,[PriceOrDiscount2]=@ADPPriceOrDiscount2,[PriceOrDiscount3]=@ADPPriceOrDiscount3,
				[PriceOrDiscount4]=@ADPPriceOrDiscount4,[PriceOrDiscount5]=@ADPPriceOrDiscount5,[PriceOrDiscount6]=@ADPPriceOrDiscount6,
				[PriceOrDiscount7]=@ADPPriceOrDiscount7,[PriceOrDiscount8]=@ADPPriceOrDiscount8,[PriceOrDiscount9]=@ADPPriceOrDiscount9,
				[PriceUnit1]=@ADPPriceUnit1,[PriceUnit2]=@ADPPriceUnit2,[PriceUnit3]=@ADPPriceUnit3,[PriceUnit4]=@ADPPriceUnit4,
				[PriceUnit5]=@ADPPriceUnit5,[PriceUnit6]=@ADPPriceUnit6,[PriceUnit7]=@ADPPriceUnit7,[PriceUnit8]=@ADPPriceUnit8,
				[PriceUnit9]=@ADPPriceUnit9,
				[ProductBOId]=@LineProductBOId,[Quantity]=@ADPOfferQuantity,[UnitCode]=@ADPOfferUnit,
				[PromotionPriceOfferTypeId]=@PromotionPriceOfferTypeId,[Price]=@ADPOfferPrice,[PriceUnitCode]=@ADPOfferPriceUnit,
				[Multiples]=@Multiples,[QuantityLimit]=@ADPOfferLimit,[QuantityTaken]=@ADPOfferTakenUp,
				[PromotionList1Id]=@OfferListId1,[PromotionList2Id]=@OfferListId2,[PromotionList3Id]=@OfferListId3,
				[PromotionList1Selection]=@NoOfSelections1,[PromotionList2Selection]=@NoOfSelections2,
				[PromotionList3Selection]=@NoOfSelections3,
				[BackOfficeReference] = @ADPDUniqueId,
				[DateTimeStamp]=getdate()
				where PromotionLineId =@PromotionLineId
	end

	if @ASDMethod = 'D' 
	begin
		delete Promotion_Line
		where PromotionLineId =@PromotionLineId
		
	end
	
	return 0
END
            ");

        }
        
        /// <summary>
        /// Left empty, so rolling back this migration neither drops nor restores the procedure. It
        /// stays in the form Up last created, and a later migration must drop or replace it
        /// explicitly.
        /// </summary>
        public override void Down()
        {
        }
    }
}
