/*
 * Entity Framework migration that replaces a SQL Server stored procedure, which imports product
 * rows from the staging table ProductImport$ into the catalogue tables. Up drops any existing copy
 * of the procedure and then creates the new one. Down does nothing. The class is partial: its
 * other half supplies the migration id and the target model read from the resources. The procedure
 * itself reads the staging rows in Id order inside one transaction, turns names into ids, writes
 * every related row for each product, and commits only after the last row.
 */
using System;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    /// <summary>
    /// Replaced stored proc of 
    /// changing Tax Code to lookup table from tickbox to new Tax Code Lookup Dictionary Table
    /// </summary> 
    public sealed partial class InsertProductImport : DbMigration, IMigrationMetadata
    {
        /// <summary>
        /// The drop has to run before the create, because CREATE PROCEDURE fails if the name
        /// already exists. The two statements go in separate Sql calls because SQL Server requires
        /// CREATE PROCEDURE to be the first statement of its batch. Both calls run inside the
        /// migration's transaction, so if the create fails the drop is undone as well.
        /// </summary>
        public override void Up()
        {
            // The existence test covers both T-SQL and CLR procedure types ('P' and 'PC'). That
            // lets the migration run on a database with either kind of procedure under this name,
            // or with none at all, and on a database with none it simply skips the drop.
            Sql(
               @"IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[Sp_NORDEMEX_eCommerce_InsertProductImport]') AND type in (N'P', N'PC'))
                    DROP PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_InsertProductImport]
                ");

            Sql(@"
CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_InsertProductImport]
AS 
BEGIN
/* NEED TO IMPORT STOCK LEVELS */

	/* Working Variables */
	declare @ExcelLineNo int, 
	@DVPId int, @BrandId int, @TypeOfGoodsId int, @GroupId int, @SubGroupId int, 
	@ColourId int, @SizeId int,
	@ConfigurationId int, @TaxCodeLookupId int, 
	@AssProdId1 int, @AssProdId2 int, @AssProdId3 int,
	@FilterTypeId int, @FilterItemId int, @ProductBOCode varchar(50),
	@ProductBOGroupId  int, @ProductBOSupplierId int,@ProductBOManagerId int, @ProductBOAnalysisCode0Id int,
	@ProductBOAnalysisCode1Id int,@ProductBOAnalysisCode2Id int,
	@ProductBOAnalysisCode3Id int,@ProductBOAnalysisCode4Id int,@ProductBOAnalysisCode5Id int,@ProductBOAnalysisCode6Id int,
	@ProductBOAnalysisCode7Id int,@ProductBOAnalysisCode8Id int,@ProductBOAnalysisCode9Id int,
	@ProductGenericId int, @ProductDetailId int, @ProductBOId int
	/* ProductImport$ table */

	declare @Web_Product_Code varchar(255),@SKU_Code varchar(255),@Generic_Code varchar(255), @Generic_Default varchar(255),
	@Available varchar(255),@Active_Product varchar(255),@Exists_In_Back_Office varchar(255),@Product_Type varchar(255),
	@DVP_Code varchar(255), @Product_Name varchar(255), @Product_Description varchar(255),
	@Hyperlink varchar(255), @Brand varchar(255),@Types_of_Goods varchar(255),@Group varchar(255),@Sub_Group varchar(255),
	@Colour varchar(255),@Size varchar(255),@Configuartion_Description varchar(255),@Tax_Code varchar(255),@Trade_Price varchar(255),
	@Main_Image varchar(255),@Image_Option_1 varchar(255),@Image_Option_2 varchar(255),@Image_Option_3 varchar(255),
	@Product_Specification varchar(255),@Product_Manual varchar(255),@Other_Document varchar(255),@Association_Code_1 varchar(255),
	@Association_Code_2 varchar(255),@Association_Code_3 varchar(255),
	@Filter_Type_1 varchar(255),@Filter_Item_Description_1 varchar(255),@Filter_Type_2 varchar(255),@Filter_Item_Description_2 varchar(255),
	@Filter_Type_3 varchar(255),@Filter_Item_Description_3 varchar(255),@Filter_Type_4 varchar(255),@Filter_Item_Description_4 varchar(255),
	@Filter_Type_5 varchar(255),@Filter_Item_Description_5 varchar(255),@Filter_Type_6 varchar(255),@Filter_Item_Description_6 varchar(255),
	@Filter_Type_7 varchar(255),@Filter_Item_Description_7 varchar(255),@Filter_Type_8 varchar(255),@Filter_Item_Description_8 varchar(255),
	@Filter_Type_9 varchar(255),@Filter_Item_Description_9 varchar(255),@Filter_Type_10 varchar(255),@Filter_Item_Description_10 varchar(255),
	@Filter_Type_11 varchar(255),@Filter_Item_Description_11 varchar(255),@Filter_Type_12 varchar(255),@Filter_Item_Description_12 varchar(255),
	@Astute_Product_Code varchar(255),@Astute_Full_Description varchar(255),@Astute_Summary_Description varchar(255),
	@Astute_Short_Description varchar(255),@Astute_Product_Group varchar(255),@Astute_Supplier varchar(255),
	@Astute_Product_Manager varchar(255),@Astute_Sales_Price float,@Astute_Cost_Price float,
	@Analysis_Code_1 varchar(255),@Analysis_Code_2 varchar(255),@Analysis_Code_3 varchar(255),@Analysis_Code_4 varchar(255),
	@Analysis_Code_5 varchar(255),@Analysis_Code_6 varchar(255),@Analysis_Code_7 varchar(255),@Analysis_Code_8 varchar(255),
	@Analysis_Code_9 varchar(255),@Analysis_Code_10 varchar(255)

	BEGIN TRANSACTION
	
	Set @ExcelLineNo = 1

	declare line_cursor CURSOR FOR select
			[Web Product Code],[SKU Code],[Generic Code],[Generic Default],[Available for sale],[Active product],
			[Exists in Back Office],[Product Type],[DVP Code],[Product Name],[Product Description],[Hyperlink],
			[Brand],[Types of Goods],[Group],[Sub Group],[Colour],[Size],[Configuartion Description],
			[Tax Code],[Trade Price],[Main Image],[Image option1],[Image option 2],[Image option 3],
			[Product Specification],[Product Manual],[Other Document],[Association Code 1],[Association Code 2],[Association Code 3],
			[Filter Type 1],[Filter Item Description 1],[Filter Type 2],[Filter Item Description 2],
			[Filter Type 3],[Filter Item Description 3],[Filter Type 4],[Filter Item Description 4],
			[Filter Type 5],[Filter Item Description 5],[Filter Type 6],[Filter Item Description 6],
			[Filter Type 7],[Filter Item Description 7],[Filter Type 8],[Filter Item Description 8],
			[Filter Type 9],[Filter Item Description 9],[Filter Type 10],[Filter Item Description 10],
			[Filter Type 11],[Filter Item Description 11],[Filter Type 12],[Filter Item Description 12],
			[Astute Product Code],[Astute Full Description],[Astute Summary Description],[Astute Short Description],
			[Astute Product Group],[Astute Supplier],[Astute Product Manager],[Astute Sales Price],[Astute Cost Price],
			[Analysis Code 1],[Analysis Code 2],[Analysis Code 3],[Analysis Code 4],[Analysis Code 5],[Analysis Code 6],
			[Analysis Code 7],[Analysis Code 8],[Analysis Code 9],[Analysis Code 10] 
			from ProductImport$
			Order By Id
	open line_cursor
	fetch next from line_cursor into @Web_Product_Code,@SKU_Code,@Generic_Code, @Generic_Default,@Available,
	@Active_Product,@Exists_In_Back_Office,@Product_Type,@DVP_Code, @Product_Name, @Product_Description,
	@Hyperlink, @Brand,@Types_of_Goods,@Group,@Sub_Group,@Colour,@Size,@Configuartion_Description,@Tax_Code,@Trade_Price,
	@Main_Image,@Image_Option_1,@Image_Option_2,@Image_Option_3,@Product_Specification,@Product_Manual,@Other_Document,
	@Association_Code_1,@Association_Code_2,@Association_Code_3,
	@Filter_Type_1,@Filter_Item_Description_1,@Filter_Type_2,@Filter_Item_Description_2,
	@Filter_Type_3,@Filter_Item_Description_3,@Filter_Type_4,@Filter_Item_Description_4,
	@Filter_Type_5,@Filter_Item_Description_5,@Filter_Type_6,@Filter_Item_Description_6,
	@Filter_Type_7,@Filter_Item_Description_7,@Filter_Type_8,@Filter_Item_Description_8,
	@Filter_Type_9,@Filter_Item_Description_9,@Filter_Type_10,@Filter_Item_Description_10,
	@Filter_Type_11,@Filter_Item_Description_11,@Filter_Type_12,@Filter_Item_Description_12,
	@Astute_Product_Code,@Astute_Full_Description,@Astute_Summary_Description,@Astute_Short_Description,@Astute_Product_Group,@Astute_Supplier,
	@Astute_Product_Manager,@Astute_Sales_Price,@Astute_Cost_Price,@Analysis_Code_1,@Analysis_Code_2,@Analysis_Code_3,@Analysis_Code_4,
	@Analysis_Code_5,@Analysis_Code_6,@Analysis_Code_7,@Analysis_Code_8,@Analysis_Code_9,@Analysis_Code_10
	while @@FETCH_STATUS <> -1
	begin
		Set @ExcelLineNo = @ExcelLineNo + 1
		
		If LEN(ISNULL(@DVP_Code,'')) != 0
		Begin
			select @DVPId = ProductDetailId from Product_Detail where ProductDetailCode = @DVP_Code
			if @@ROWCOUNT= 0 PRINT 'Invalid DVP Code - At Line Number ' + convert(char,@ExcelLineNo)
		end
		Else
		Begin
			set @DVPId = 0
		End
				
		select @BrandId = null, @TypeOfGoodsId = null, @GroupId = null, @SubGroupId = null, @ColourId = null, @SizeId = null, @ConfigurationId = null, @TaxCodeLookupId = null, @AssProdId1 = null, @AssProdId2 = null, @AssProdId3 = null
		select @BrandId = BrandId from All_Brands where BrandName = @Brand
		if @@ROWCOUNT= 0 PRINT 'Invalid Brand - At Line Number ' + convert(char,@ExcelLineNo)
		
		select @TypeOfGoodsId = TypeOfGoodsId from All_Type_of_Goods_Categories where TypeofGoodsName = @Types_of_Goods
		if @@ROWCOUNT= 0 PRINT 'Invalid Type Of Goods - At Line Number ' + convert(char,@ExcelLineNo)
		
		select @GroupId = GroupId from All_Groups where GroupName = @Group
		if @@ROWCOUNT= 0 PRINT 'Invalid Group - At Line Number ' + convert(char,@ExcelLineNo)
		
		select @SubGroupId = SubGroupId from All_SubGroups where SubGroupName = @Sub_Group
		if @@ROWCOUNT= 0 PRINT 'Invalid Sub Group - At Line Number ' + convert(char,@ExcelLineNo)
		
		select @ColourId = ColourId from All_Colours where ColourName = @Colour
		if @@ROWCOUNT= 0 PRINT 'Invalid Colour - At Line Number ' + convert(char,@ExcelLineNo)
		
		select @SizeId = SizeId from All_Sizes where SizeCode = @Size
		if @@ROWCOUNT= 0 PRINT 'Invalid Size - At Line Number ' + convert(char,@ExcelLineNo)

		select @ConfigurationId = ConfigurationId from All_Configuration_Options where ConfigurationDesc = @Configuartion_Description
		if @@ROWCOUNT= 0 PRINT 'Invalid Configuration Option - At Line Number ' + convert(char,@ExcelLineNo)

		select @TaxCodeLookupId = Dictionary_Lookup.DictionaryId from Dictionary_Lookup 
			where DictionaryType = 'Tax Codes'
			and DictionaryColumn1 = @Tax_Code
		if @@ROWCOUNT= 0 PRINT 'Invalid Tax Code - At Line Number ' + convert(char,@ExcelLineNo)
		
		If LEN(ISNULL(@Association_Code_1,'')) != 0
		Begin
			select @AssProdId1 = ProductDetailId from Product_Detail where ProductDetailCode = @Association_Code_1
			if @@ROWCOUNT= 0 PRINT 'Invalid Ass Product Code1 - At Line Number ' + convert(char,@ExcelLineNo)
		End
		
		If LEN(ISNULL(@Association_Code_2,'')) != 0
		Begin
			select @AssProdId2 = ProductDetailId from Product_Detail where ProductDetailCode = @Association_Code_2
			if @@ROWCOUNT= 0 PRINT 'Invalid Ass Product Code2 - At Line Number ' + convert(char,@ExcelLineNo)
		End
		
		If LEN(ISNULL(@Association_Code_3,'')) != 0
		Begin
			select @AssProdId3 = ProductDetailId from Product_Detail where ProductDetailCode = @Association_Code_3
			if @@ROWCOUNT= 0 PRINT 'Invalid Ass Product Code3 - At Line Number ' + convert(char,@ExcelLineNo)
		End
		
		if @Product_Type IS NULL PRINT 'Invalid Product Type - At Line Number ' + convert(char,@ExcelLineNo)
	
		if @Product_Type not in ('K','N','D') PRINT 'Invalid Product Type - At Line Number ' + convert(char,@ExcelLineNo)	
		
		-- Insert Product Generic 
			IF ISNULL(@Generic_Default,'Y') != 'N'
			BEGIN
				SET @Generic_Default = 'Y'
				IF LEN(ISNULL(@Generic_Code,'')) = 0 SET @Generic_Code = @Web_Product_Code
				INSERT Product_Generic(ProductGenericCode,ProductGenericName,ProductGenericDescription,
					ProductGenericHyperLink,DateTimeStamp)
				VALUES (@Generic_Code,@Product_Name,@Product_Description,@Hyperlink,'01-Jan-1900')
				IF @@ERROR != 0
				BEGIN
					PRINT 'ERROR ON INSERT OF Product_Generic - At Line Number  ' 
						+ convert(char,@ExcelLineNo) 
						+ 'generic ' 
						+ @Generic_Code + @Web_Product_Code + @Product_Name
					Deallocate line_cursor
					ROLLBACK TRANSACTION
					RETURN -1
				END
			END

			SELECT @ProductGenericId = ProductGenericId from Product_Generic WHERE ProductGenericCode = @Generic_Code
			IF @@ROWCOUNT = 0
			BEGIN
				PRINT 'Invalid Generic Code - At Line Number  ' + convert(char,@ExcelLineNo)
				Deallocate line_cursor
				ROLLBACK TRANSACTION
				RETURN -1
			END

		-- Insert Product Detail
			INSERT Product_Detail(ProductGenericId,ProductDetailCode,ProductDetailName,ProductDetailDescription,
			ProductDetailSKUCode,
			ProductDetailStockAvailableFlag,ProductDetailHyperLink,ProductDetailTaxCodeLookupId,
			ProductDetailKitComponentFlag,
			ProductDetailAvailableForSaleFlag,ProductDetailGenericDefaultFlag,ProductDetailActiveFlag,
			ProductDetailBOExistsFlag,ColourId,SizeId,ConfigurationId,BrandId,DvpId,DateTimeStamp,
			IsOnPromotion,ProductBOId)
			VALUES(@ProductGenericId,@Web_Product_Code,@Product_Name,@Product_Description,
			@SKU_Code,
			'Y',@Hyperlink,@TaxCodeLookupId,
			@Product_Type,
			@Available,@Generic_Default,@Active_Product,
			@Exists_In_Back_Office,@ColourId,@SizeId,@ConfigurationId,@BrandId,@DVPId,'01-Jan-1900',0,null)
			IF @@ERROR != 0
			BEGIN
				PRINT 'ERROR ON INSERT OF Product_Detail - At Line Number  ' + convert(char,@ExcelLineNo)
				Deallocate line_cursor
				ROLLBACK TRANSACTION
				RETURN -1
			END
			
			SELECT @ProductDetailId = ProductDetailId from Product_Detail WHERE ProductDetailCode = @Web_Product_Code
			IF @@ROWCOUNT = 0
			BEGIN
				PRINT 'Invalid Product Code - At Line Number  ' + convert(char,@ExcelLineNo)
				Deallocate line_cursor
				ROLLBACK TRANSACTION
				RETURN -1
			END
		
		-- Insert Product Link
			insert Product_Links (ProductDetailId,SubGroupId,GroupId,TypeofGoodsId,ProductLinkPrimaryRecordFlag,DateTimeStamp)
			values(@ProductDetailId,@SubGroupId,@GroupId,@TypeOfGoodsId,'Y','01 Jan 2011')
			IF @@ERROR != 0
			BEGIN
				PRINT 'ERROR ON INSERT OF Product_Links - At Line Number  ' + convert(char,@ExcelLineNo)
				Deallocate line_cursor
				ROLLBACK TRANSACTION
				RETURN -1
			END
			
		-- Insert Product Prices
			insert Product_Prices (ProductDetailId,CurrencyId,ProductPriceValue,DateTimeStamp,UnitCode,UnitType,WarehouseCode)
			values(@ProductDetailId,1,@Trade_Price,'01 Jan 1900','EA','1','01')
			IF @@ERROR != 0
			BEGIN
				PRINT 'ERROR ON INSERT OF Product_Prices - At Line Number  ' + convert(char,@ExcelLineNo)
				Deallocate line_cursor
				ROLLBACK TRANSACTION
				RETURN -1
			END
		
		-- Insert Product Images
			If LEN(ISNULL(@Main_Image,'')) != 0 
			Begin
				insert Product_Images(ProductDetailId,ProductImageTypeFlag,ProductImageSmall,ProductImageMedium,ProductImageLarge,ProductImageXLarge,DateTimeStamp)
				values(@ProductDetailId,0,@Main_Image,@Main_Image,@Main_Image,@Main_Image,'01 Jan 1900')
				If @@ERROR != 0
				Begin
					Print 'ERROR ON INSERT OF Product_Images 0 - At Line Number  ' + convert(char,@ExcelLineNo)
					Deallocate line_cursor
					Rollback Transaction
					Return -1
				End
			End
			
			If LEN(ISNULL(@Image_Option_1,'')) != 0 
			Begin
				insert Product_Images(ProductDetailId,ProductImageTypeFlag,ProductImageSmall,ProductImageMedium,ProductImageLarge,ProductImageXLarge,DateTimeStamp)
				values(@ProductDetailId,1,@Image_Option_1,@Image_Option_1,@Image_Option_1,@Image_Option_1,'01 Jan 1900')
				If @@ERROR != 0
				Begin
					Print 'ERROR ON INSERT OF Product_Images 1 - At Line Number  ' + convert(char,@ExcelLineNo)
					Deallocate line_cursor
					Rollback Transaction
					Return -1
				End
			End
			
			If LEN(ISNULL(@Image_Option_2,'')) != 0 
			Begin
				insert Product_Images(ProductDetailId,ProductImageTypeFlag,ProductImageSmall,ProductImageMedium,ProductImageLarge,ProductImageXLarge,DateTimeStamp)
				values(@ProductDetailId,2,@Image_Option_2,@Image_Option_2,@Image_Option_2,@Image_Option_2,'01 Jan 1900')
				If @@ERROR != 0
				Begin
					Print 'ERROR ON INSERT OF Product_Images 2 - At Line Number  ' + convert(char,@ExcelLineNo)
					Deallocate line_cursor
					Rollback Transaction
					Return -1
				End
			End
			
			If LEN(ISNULL(@Image_Option_3,'')) != 0 
			Begin
				insert Product_Images(ProductDetailId,ProductImageTypeFlag,ProductImageSmall,ProductImageMedium,ProductImageLarge,ProductImageXLarge,DateTimeStamp)
				values(@ProductDetailId,3,@Image_Option_3,@Image_Option_3,@Image_Option_3,@Image_Option_3,'01 Jan 1900')
				If @@ERROR != 0
				Begin
					Print 'ERROR ON INSERT OF Product_Images 3 - At Line Number  ' + convert(char,@ExcelLineNo)
					Deallocate line_cursor
					Rollback Transaction
					Return -1
				End
			End
		
		-- Insert Product Documents
			If LEN(ISNULL(@Product_Specification,'')) != 0 
			Begin
				insert Product_Documents(ProductDetailId,ProductDocumentTypeFlag,ProductDocumentName,DateTimeStamp)
				values(@ProductDetailId,0,@Product_Specification,'01 Jan 1900')
				If @@ERROR != 0
				Begin
					Print 'ERROR ON INSERT OF Product_Documents Specification - At Line Number  ' + convert(char,@ExcelLineNo)
					Deallocate line_cursor
					Rollback Transaction
					Return -1
				End
			End
			
			If LEN(ISNULL(@Product_Manual,'')) != 0 
			Begin
				insert Product_Documents(ProductDetailId,ProductDocumentTypeFlag,ProductDocumentName,DateTimeStamp)
				values(@ProductDetailId,1,@Product_Manual,'01 Jan 1900')
				If @@ERROR != 0
				Begin
					Print 'ERROR ON INSERT OF Product_Documents Manual - At Line Number  ' + convert(char,@ExcelLineNo)
					Deallocate line_cursor
					Rollback Transaction
					Return -1
				End
			End
			
			If LEN(ISNULL(@Other_Document,'')) != 0 
			Begin
				insert Product_Documents(ProductDetailId,ProductDocumentTypeFlag,ProductDocumentName,DateTimeStamp)
				values(@ProductDetailId,2,@Other_Document,'01 Jan 1900')
				If @@ERROR != 0
				Begin
					Print 'ERROR ON INSERT OF Product_Documents Manual - At Line Number  ' + convert(char,@ExcelLineNo)
					Deallocate line_cursor
					Rollback Transaction
					Return -1
				End
			End
		
		-- Insert Product Associations
			If LEN(ISNULL(@Association_Code_1,'')) != 0 
			Begin
				insert Product_Associations(MainProductId,AssociatedProductId,DateTimeStamp)
				values(@ProductDetailId,@AssProdId1,'01 Jan 1900')
				If @@ERROR != 0
				Begin
					Print 'ERROR ON INSERT OF Product_Documents Association 1 - At Line Number  ' + convert(char,@ExcelLineNo)
					Deallocate line_cursor
					Rollback Transaction
					Return -1
				End
			End
			
			If LEN(ISNULL(@Association_Code_2,'')) != 0 
			Begin
				insert Product_Associations(MainProductId,AssociatedProductId,DateTimeStamp)
				values(@ProductDetailId,@AssProdId2,'01 Jan 1900')
				If @@ERROR != 0
				Begin
					Print 'ERROR ON INSERT OF Product_Documents Association 2 - At Line Number  ' + convert(char,@ExcelLineNo)
					Deallocate line_cursor
					Rollback Transaction
					Return -1
				End
			End
			
			If LEN(ISNULL(@Association_Code_3,'')) != 0 
			Begin
				insert Product_Associations(MainProductId,AssociatedProductId,DateTimeStamp)
				values(@ProductDetailId,@AssProdId3,'01 Jan 1900')
				If @@ERROR != 0
				Begin
					Print 'ERROR ON INSERT OF Product_Documents Association 3 - At Line Number  ' + convert(char,@ExcelLineNo)
					Deallocate line_cursor
					Rollback Transaction
					Return -1
				End
			End
		
		-- Insert Product Filter Items
			IF LEN(ISNULL(@Filter_Type_1,'')) > 0
			BEGIN
				select @FilterTypeId = FilterTypeId from All_Filter_Types where FilterTypeDesc = @Filter_Type_1
				if @@ROWCOUNT= 0 PRINT 'Invalid FilterType 1 - At Line Number ' + convert(char,@ExcelLineNo)
				set @FilterItemId = null
				select @FilterItemId = FilterItemId from All_Filter_Items where FilterTypeId = @FilterTypeId and FilterItemDesc = @Filter_Item_Description_1
				if @@ROWCOUNT= 0 PRINT 'Invalid FilterDesc 1 - At Line Number ' + convert(char,@ExcelLineNo)
				Insert Product_FilterItems(ProductDetailId,FilterItemId,DateTimeStamp)
				Values(@ProductDetailId,@FilterItemId,'01 Jan 1900')
				If @@ERROR != 0
				Begin
						Print 'ERROR ON INSERT OF Product_Filter 1 - At Line Number  ' + convert(char,@ExcelLineNo)
						Deallocate line_cursor
						Rollback Transaction
						Return -1
				End
			END
			
			IF LEN(ISNULL(@Filter_Type_2,'')) > 0
			BEGIN
				select @FilterTypeId = FilterTypeId from All_Filter_Types where FilterTypeDesc = @Filter_Type_2
				if @@ROWCOUNT= 0 PRINT 'Invalid FilterType 2 - At Line Number ' + convert(char,@ExcelLineNo)
				set @FilterItemId = null
				select @FilterItemId = FilterItemId from All_Filter_Items where FilterTypeId = @FilterTypeId and FilterItemDesc = @Filter_Item_Description_2
				if @@ROWCOUNT= 0 PRINT 'Invalid FilterDesc 2 - At Line Number ' + convert(char,@ExcelLineNo)
				Insert Product_FilterItems(ProductDetailId,FilterItemId,DateTimeStamp)
				Values(@ProductDetailId,@FilterItemId,'01 Jan 1900')
				If @@ERROR != 0
				Begin
						Print 'ERROR ON INSERT OF Product_Filter 2 - At Line Number  ' + convert(char,@ExcelLineNo)
						Deallocate line_cursor
						Rollback Transaction
						Return -1
				End
			END
			
			IF LEN(ISNULL(@Filter_Type_3,'')) > 0
			BEGIN
				select @FilterTypeId = FilterTypeId from All_Filter_Types where FilterTypeDesc = @Filter_Type_3
				if @@ROWCOUNT= 0 PRINT 'Invalid FilterType 3 - At Line Number ' + convert(char,@ExcelLineNo)
				set @FilterItemId = null
				select @FilterItemId = FilterItemId from All_Filter_Items where FilterTypeId = @FilterTypeId and FilterItemDesc = @Filter_Item_Description_3
				if @@ROWCOUNT= 0 PRINT 'Invalid FilterDesc 3 - At Line Number ' + convert(char,@ExcelLineNo)
				Insert Product_FilterItems(ProductDetailId,FilterItemId,DateTimeStamp)
				Values(@ProductDetailId,@FilterItemId,'01 Jan 1900')
				If @@ERROR != 0
				Begin
						Print 'ERROR ON INSERT OF Product_Filter 3 - At Line Number  ' + convert(char,@ExcelLineNo)
						Deallocate line_cursor
						Rollback Transaction
						Return -1
				End
			END
			
			IF LEN(ISNULL(@Filter_Type_4,'')) > 0
			BEGIN
				select @FilterTypeId = FilterTypeId from All_Filter_Types where FilterTypeDesc = @Filter_Type_4
				if @@ROWCOUNT= 0 PRINT 'Invalid FilterType 4 - At Line Number ' + convert(char,@ExcelLineNo)
				set @FilterItemId = null
				select @FilterItemId = FilterItemId from All_Filter_Items where FilterTypeId = @FilterTypeId and FilterItemDesc = @Filter_Item_Description_4
				if @@ROWCOUNT= 0 PRINT 'Invalid FilterDesc 4 - At Line Number ' + convert(char,@ExcelLineNo)
				Insert Product_FilterItems(ProductDetailId,FilterItemId,DateTimeStamp)
				Values(@ProductDetailId,@FilterItemId,'01 Jan 1900')
				If @@ERROR != 0
				Begin
						Print 'ERROR ON INSERT OF Product_Filter 4 - At Line Number  ' + convert(char,@ExcelLineNo)
						Deallocate line_cursor
						Rollback Transaction
						Return -1
				End
			END
			
			IF LEN(ISNULL(@Filter_Type_5,'')) > 0
			BEGIN
				select @FilterTypeId = FilterTypeId from All_Filter_Types where FilterTypeDesc = @Filter_Type_5
				if @@ROWCOUNT= 0 PRINT 'Invalid FilterType 5 - At Line Number ' + convert(char,@ExcelLineNo)
				set @FilterItemId = null
				select @FilterItemId = FilterItemId from All_Filter_Items where FilterTypeId = @FilterTypeId and FilterItemDesc = @Filter_Item_Description_5
				if @@ROWCOUNT= 0 PRINT 'Invalid FilterDesc 5 - At Line Number ' + convert(char,@ExcelLineNo)
				Insert Product_FilterItems(ProductDetailId,FilterItemId,DateTimeStamp)
				Values(@ProductDetailId,@FilterItemId,'01 Jan 1900')
				If @@ERROR != 0
				Begin
						Print 'ERROR ON INSERT OF Product_Filter 5 - At Line Number  ' + convert(char,@ExcelLineNo)
						Deallocate line_cursor
						Rollback Transaction
						Return -1
				End
			END
			
			IF LEN(ISNULL(@Filter_Type_6,'')) > 0
			BEGIN
				select @FilterTypeId = FilterTypeId from All_Filter_Types where FilterTypeDesc = @Filter_Type_6
				if @@ROWCOUNT= 0 PRINT 'Invalid FilterType 6 - At Line Number ' + convert(char,@ExcelLineNo)
				set @FilterItemId = null
				select @FilterItemId = FilterItemId from All_Filter_Items where FilterTypeId = @FilterTypeId and FilterItemDesc = @Filter_Item_Description_6
				if @@ROWCOUNT= 0 PRINT 'Invalid FilterDesc 6 - At Line Number ' + convert(char,@ExcelLineNo)
				Insert Product_FilterItems(ProductDetailId,FilterItemId,DateTimeStamp)
				Values(@ProductDetailId,@FilterItemId,'01 Jan 1900')
				If @@ERROR != 0
				Begin
						Print 'ERROR ON INSERT OF Product_Filter 6 - At Line Number  ' + convert(char,@ExcelLineNo)
						Deallocate line_cursor
						Rollback Transaction
						Return -1
				End
			END
			
			IF LEN(ISNULL(@Filter_Type_7,'')) > 0
			BEGIN
				select @FilterTypeId = FilterTypeId from All_Filter_Types where FilterTypeDesc = @Filter_Type_7
				if @@ROWCOUNT= 0 PRINT 'Invalid FilterType 7 - At Line Number ' + convert(char,@ExcelLineNo)
				set @FilterItemId = null
				select @FilterItemId = FilterItemId from All_Filter_Items where FilterTypeId = @FilterTypeId and FilterItemDesc = @Filter_Item_Description_7
				if @@ROWCOUNT= 0 PRINT 'Invalid FilterDesc 7 - At Line Number ' + convert(char,@ExcelLineNo)
				Insert Product_FilterItems(ProductDetailId,FilterItemId,DateTimeStamp)
				Values(@ProductDetailId,@FilterItemId,'01 Jan 1900')
				If @@ERROR != 0
				Begin
						Print 'ERROR ON INSERT OF Product_Filter 7 - At Line Number  ' + convert(char,@ExcelLineNo)
						Deallocate line_cursor
						Rollback Transaction
						Return -1
				End
			END
			
			IF LEN(ISNULL(@Filter_Type_8,'')) > 0
			BEGIN
				select @FilterTypeId = FilterTypeId from All_Filter_Types where FilterTypeDesc = @Filter_Type_8
				if @@ROWCOUNT= 0 PRINT 'Invalid FilterType 8 - At Line Number ' + convert(char,@ExcelLineNo)
				set @FilterItemId = null
				select @FilterItemId = FilterItemId from All_Filter_Items where FilterTypeId = @FilterTypeId and FilterItemDesc = @Filter_Item_Description_8
				if @@ROWCOUNT= 0 PRINT 'Invalid FilterDesc 8 - At Line Number ' + convert(char,@ExcelLineNo)
				Insert Product_FilterItems(ProductDetailId,FilterItemId,DateTimeStamp)
				Values(@ProductDetailId,@FilterItemId,'01 Jan 1900')
				If @@ERROR != 0
				Begin
						Print 'ERROR ON INSERT OF Product_Filter 8 - At Line Number  ' + convert(char,@ExcelLineNo)
						Deallocate line_cursor
						Rollback Transaction
						Return -1
				End
			END
			
			IF LEN(ISNULL(@Filter_Type_9,'')) > 0
			BEGIN
				select @FilterTypeId = FilterTypeId from All_Filter_Types where FilterTypeDesc = @Filter_Type_9
				if @@ROWCOUNT= 0 PRINT 'Invalid FilterType 9 - At Line Number ' + convert(char,@ExcelLineNo)
				set @FilterItemId = null
				select @FilterItemId = FilterItemId from All_Filter_Items where FilterTypeId = @FilterTypeId and FilterItemDesc = @Filter_Item_Description_9
				if @@ROWCOUNT= 0 PRINT 'Invalid FilterDesc 9 - At Line Number ' + convert(char,@ExcelLineNo)
				Insert Product_FilterItems(ProductDetailId,FilterItemId,DateTimeStamp)
				Values(@ProductDetailId,@FilterItemId,'01 Jan 1900')
				If @@ERROR != 0
				Begin
						Print 'ERROR ON INSERT OF Product_Filter 9 - At Line Number  ' + convert(char,@ExcelLineNo)
						Deallocate line_cursor
						Rollback Transaction
						Return -1
				End
			END
			
			IF LEN(ISNULL(@Filter_Type_10,'')) > 0
			BEGIN
				select @FilterTypeId = FilterTypeId from All_Filter_Types where FilterTypeDesc = @Filter_Type_10
				if @@ROWCOUNT= 0 PRINT 'Invalid FilterType 10 - At Line Number ' + convert(char,@ExcelLineNo)
				set @FilterItemId = null
				select @FilterItemId = FilterItemId from All_Filter_Items where FilterTypeId = @FilterTypeId and FilterItemDesc = @Filter_Item_Description_10
				if @@ROWCOUNT= 0 PRINT 'Invalid FilterDesc 10 - At Line Number ' + convert(char,@ExcelLineNo)
				Insert Product_FilterItems(ProductDetailId,FilterItemId,DateTimeStamp)
				Values(@ProductDetailId,@FilterItemId,'01 Jan 1900')
				If @@ERROR != 0
				Begin
						Print 'ERROR ON INSERT OF Product_Filter 10 - At Line Number  ' + convert(char,@ExcelLineNo)
						Deallocate line_cursor
						Rollback Transaction
						Return -1
				End
			END
			
			IF LEN(ISNULL(@Filter_Type_11,'')) > 0
			BEGIN
				select @FilterTypeId = FilterTypeId from All_Filter_Types where FilterTypeDesc = @Filter_Type_11
				if @@ROWCOUNT= 0 PRINT 'Invalid FilterType 11 - At Line Number ' + convert(char,@ExcelLineNo)
				set @FilterItemId = null
				select @FilterItemId = FilterItemId from All_Filter_Items where FilterTypeId = @FilterTypeId and FilterItemDesc = @Filter_Item_Description_11
				if @@ROWCOUNT= 0 PRINT 'Invalid FilterDesc 11 - At Line Number ' + convert(char,@ExcelLineNo)
				Insert Product_FilterItems(ProductDetailId,FilterItemId,DateTimeStamp)
				Values(@ProductDetailId,@FilterItemId,'01 Jan 1900')
				If @@ERROR != 0
				Begin
						Print 'ERROR ON INSERT OF Product_Filter 11 - At Line Number  ' + convert(char,@ExcelLineNo)
						Deallocate line_cursor
						Rollback Transaction
						Return -1
				End
			END
			
			IF LEN(ISNULL(@Filter_Type_12,'')) > 0
			BEGIN
				select @FilterTypeId = FilterTypeId from All_Filter_Types where FilterTypeDesc = @Filter_Type_12
				if @@ROWCOUNT= 0 PRINT 'Invalid FilterType 12 - At Line Number ' + convert(char,@ExcelLineNo)
				set @FilterItemId = null
				select @FilterItemId = FilterItemId from All_Filter_Items where FilterTypeId = @FilterTypeId and FilterItemDesc = @Filter_Item_Description_12
				if @@ROWCOUNT= 0 PRINT 'Invalid FilterDesc 12 - At Line Number ' + convert(char,@ExcelLineNo)
				Insert Product_FilterItems(ProductDetailId,FilterItemId,DateTimeStamp)
				Values(@ProductDetailId,@FilterItemId,'01 Jan 1900')
				If @@ERROR != 0
				Begin
						Print 'ERROR ON INSERT OF Product_Filter 12 - At Line Number  ' + convert(char,@ExcelLineNo)
						Deallocate line_cursor
						Rollback Transaction
						Return -1
				End
			END
			
		-- Insert Product BackOffice Links
		
		set @ProductBOCode = @Astute_Product_Code
		
		IF LEN(ISNULL(@ProductBOCode,'')) = 0 PRINT 'Invalid Astute Product Code At Line Number ' + convert(char,@ExcelLineNo)

		IF LEN(ISNULL(@Astute_Full_Description,'')) = 0 PRINT 'Invalid Astute Full Description - At Line Number ' + convert(char,@ExcelLineNo)
		
		IF LEN(ISNULL(@Astute_Summary_Description,'')) = 0 PRINT 'Invalid Astute Summary Description - At Line Number ' + convert(char,@ExcelLineNo)
		
		IF LEN(ISNULL(@Astute_Short_Description,'')) = 0 PRINT 'Invalid Astute Short Description - At Line Number ' + convert(char,@ExcelLineNo)

		select @ProductBOGroupId = null, @ProductBOSupplierId = null, @ProductBOManagerId = null, @ProductBOAnalysisCode0Id = null, @ProductBOAnalysisCode1Id = null, @ProductBOAnalysisCode2Id = null, @ProductBOAnalysisCode3Id = null, @ProductBOAnalysisCode4Id = null, @ProductBOAnalysisCode5Id = null, @ProductBOAnalysisCode6Id = null, @ProductBOAnalysisCode7Id = null, @ProductBOAnalysisCode8Id = null, @ProductBOAnalysisCode9Id = null
		select @ProductBOGroupId = DictionaryId from Dictionary_Lookup 
		where DictionaryType = 'Group'
		and DictionaryColumn1 = @Astute_Product_Group
		if @@ROWCOUNT= 0 PRINT 'Invalid Astute Product Group At Line Number ' + convert(char,@ExcelLineNo)
		
		select @ProductBOSupplierId = DictionaryId from Dictionary_Lookup 
		where DictionaryType = 'AP Supplier'
		and DictionaryColumn1 = @Astute_Supplier
		if @@ROWCOUNT= 0 PRINT 'Invalid Astute Supplier At Line Number ' + convert(char,@ExcelLineNo)

		select @ProductBOManagerId = DictionaryId from Dictionary_Lookup 
		where DictionaryType = 'Manager'
		and DictionaryColumn2 = @Astute_Product_Manager
		if @@ROWCOUNT= 0 PRINT 'Invalid Astute Supplier At Line Number ' + convert(char,@ExcelLineNo)
		
		IF LEN(@Analysis_Code_1) > 0
		BEGIN
			select @ProductBOAnalysisCode0Id = DictionaryId from Dictionary_Lookup 
			where DictionaryType = 'Analysis Code'
			and DictionaryColumn1 = @Analysis_Code_1
			and DictionaryColumn3 = 29
			if @@ROWCOUNT= 0 PRINT 'Invalid Analysis Code 1 ' + convert(char,@ExcelLineNo)
		END
		ELSE
		BEGIN
			SET @ProductBOAnalysisCode0Id = 2 --.N/A
		END
		
		IF LEN(@Analysis_Code_2) > 0
		BEGIN
			select @ProductBOAnalysisCode1Id = DictionaryId from Dictionary_Lookup 
			where DictionaryType = 'Analysis Code'
			and DictionaryColumn1 = @Analysis_Code_2
			and DictionaryColumn3 = 30
			if @@ROWCOUNT= 0 PRINT 'Invalid Analysis Code 2 ' + convert(char,@ExcelLineNo)
		END
		ELSE
		BEGIN
			SET @ProductBOAnalysisCode1Id = 2 --.N/A
		END
		
		
		
		IF LEN(@Analysis_Code_3) > 0
		BEGIN
			select @ProductBOAnalysisCode2Id = DictionaryId from Dictionary_Lookup 
			where DictionaryType = 'Analysis Code'
			and DictionaryColumn1 = @Analysis_Code_3
			and DictionaryColumn3 = 31
			if @@ROWCOUNT= 0 PRINT 'Invalid Analysis Code 3 ' + convert(char,@ExcelLineNo)
		END
		ELSE
		BEGIN
			SET @ProductBOAnalysisCode2Id = 2 --.N/A
		END
		
		IF LEN(@Analysis_Code_4) > 0
		BEGIN
			select @ProductBOAnalysisCode3Id = DictionaryId from Dictionary_Lookup 
			where DictionaryType = 'Analysis Code'
			and DictionaryColumn1 = @Analysis_Code_4
			and DictionaryColumn3 = 32
			if @@ROWCOUNT= 0 PRINT 'Invalid Analysis Code 4 ' + convert(char,@ExcelLineNo)
		END
		ELSE
		BEGIN
			SET @ProductBOAnalysisCode3Id = 2 --.N/A
		END
		
		IF LEN(@Analysis_Code_5) > 0
		BEGIN
			select @ProductBOAnalysisCode4Id = DictionaryId from Dictionary_Lookup 
			where DictionaryType = 'Analysis Code'
			and DictionaryColumn1 = @Analysis_Code_5
			and DictionaryColumn3 = 33
			if @@ROWCOUNT= 0 PRINT 'Invalid Analysis Code 5 ' + convert(char,@ExcelLineNo)
		END
		ELSE
		BEGIN
			SET @ProductBOAnalysisCode4Id = 2 --.N/A
		END
		
		IF LEN(@Analysis_Code_6) > 0
		BEGIN
			select @ProductBOAnalysisCode5Id = DictionaryId from Dictionary_Lookup 
			where DictionaryType = 'Analysis Code'
			and DictionaryColumn1 = @Analysis_Code_6
			and DictionaryColumn3 = 34
			if @@ROWCOUNT= 0 PRINT 'Invalid Analysis Code 6 ' + convert(char,@ExcelLineNo)
		END
		ELSE
		BEGIN
			SET @ProductBOAnalysisCode5Id = 2 --.N/A
		END
		
		IF LEN(@Analysis_Code_7) > 0
		BEGIN
			select @ProductBOAnalysisCode6Id = DictionaryId from Dictionary_Lookup 
			where DictionaryType = 'Analysis Code'
			and DictionaryColumn1 = @Analysis_Code_7
			and DictionaryColumn3 = 35
			if @@ROWCOUNT= 0 PRINT 'Invalid Analysis Code 7 ' + convert(char,@ExcelLineNo)
		END
		ELSE
		BEGIN
			SET @ProductBOAnalysisCode6Id = 2 --.N/A
		END
		
		IF LEN(@Analysis_Code_8) > 0
		BEGIN
			select @ProductBOAnalysisCode7Id = DictionaryId from Dictionary_Lookup 
			where DictionaryType = 'Analysis Code'
			and DictionaryColumn1 = @Analysis_Code_8
			and DictionaryColumn3 = 36
			if @@ROWCOUNT= 0 PRINT 'Invalid Analysis Code 8 ' + convert(char,@ExcelLineNo)
		END
		ELSE
		BEGIN
			SET @ProductBOAnalysisCode7Id = 2 --.N/A
		END
		
		IF LEN(@Analysis_Code_9) > 0
		BEGIN
			select @ProductBOAnalysisCode8Id = DictionaryId from Dictionary_Lookup 
			where DictionaryType = 'Analysis Code'
			and DictionaryColumn1 = @Analysis_Code_9
			and DictionaryColumn3 = 37
			if @@ROWCOUNT= 0 PRINT 'Invalid Analysis Code 9 ' + convert(char,@ExcelLineNo)
		END
		ELSE
		BEGIN
			SET @ProductBOAnalysisCode8Id = 2 --.N/A
		END

		IF LEN(@Analysis_Code_10) > 0
		BEGIN
			select @ProductBOAnalysisCode9Id = DictionaryId from Dictionary_Lookup 
			where DictionaryType = 'Analysis Code'
			and DictionaryColumn1 = @Analysis_Code_10
			and DictionaryColumn3 = 38
			if @@ROWCOUNT= 0 PRINT 'Invalid Analysis Code 10 ' + convert(char,@ExcelLineNo)
		END
		ELSE
		BEGIN
			SET @ProductBOAnalysisCode9Id = 2 --.N/A
		END
		
		Insert Product_BackOffice_Links(ProductBOCode,ProductBOFullDesc,
		ProductBOSummaryDesc,ProductBOShortDesc,ProductBOGroupId,ProductBOSupplierId,
		ProductBOManagerId,ProductBOBaseSalesPrice,ProductBOBaseCostPrice,ProductBOAnalysisCode0Id,
		ProductBOAnalysisCode1Id,ProductBOAnalysisCode2Id,ProductBOAnalysisCode3Id,ProductBOAnalysisCode4Id,
		ProductBOAnalysisCode5Id,ProductBOAnalysisCode6Id,ProductBOAnalysisCode7Id,ProductBOAnalysisCode8Id,
		ProductBOAnalysisCode9Id,ProductBOFreeStockAlertLevel,DateTimeStamp)
		Values(@ProductBOCode,@Astute_Full_Description,
		@Astute_Summary_Description,@Astute_Short_Description,@ProductBOGroupId,@ProductBOSupplierId,
		@ProductBOManagerId,@Astute_Sales_Price,@Astute_Cost_Price,@ProductBOAnalysisCode0Id,
		@ProductBOAnalysisCode1Id,@ProductBOAnalysisCode2Id,@ProductBOAnalysisCode3Id,@ProductBOAnalysisCode4Id,
		@ProductBOAnalysisCode5Id,@ProductBOAnalysisCode6Id,@ProductBOAnalysisCode7Id,@ProductBOAnalysisCode8Id,
		@ProductBOAnalysisCode9Id,0,'01 Jan 1900')
		If @@ERROR != 0
		Begin
				Print 'ERROR ON INSERT OF Product_BO Details - At Line Number  ' + convert(char,@ExcelLineNo)
				Deallocate line_cursor
				Rollback Transaction
				Return -1
		End
			
		set @ProductBOId = null
		select @ProductBOId = ProductBOId from Product_BackOffice_Links where ProductBOCode = @ProductBOCode
		
		Update Product_Detail
		set ProductBOId = @ProductBOId
		where ProductDetailId = @ProductDetailId
					
	-- Get next row
				
		fetch next from line_cursor into @Web_Product_Code,@SKU_Code,@Generic_Code, @Generic_Default,@Available,
		@Active_Product,@Exists_In_Back_Office,@Product_Type,@DVP_Code, @Product_Name, @Product_Description,
		@Hyperlink, @Brand,@Types_of_Goods,@Group,@Sub_Group,@Colour,@Size,@Configuartion_Description,@Tax_Code,@Trade_Price,
		@Main_Image,@Image_Option_1,@Image_Option_2,@Image_Option_3,@Product_Specification,@Product_Manual,@Other_Document,
		@Association_Code_1,@Association_Code_2,@Association_Code_3,
		@Filter_Type_1,@Filter_Item_Description_1,@Filter_Type_2,@Filter_Item_Description_2,
		@Filter_Type_3,@Filter_Item_Description_3,@Filter_Type_4,@Filter_Item_Description_4,
		@Filter_Type_5,@Filter_Item_Description_5,@Filter_Type_6,@Filter_Item_Description_6,
		@Filter_Type_7,@Filter_Item_Description_7,@Filter_Type_8,@Filter_Item_Description_8,
		@Filter_Type_9,@Filter_Item_Description_9,@Filter_Type_10,@Filter_Item_Description_10,
		@Filter_Type_11,@Filter_Item_Description_11,@Filter_Type_12,@Filter_Item_Description_12,
		@Astute_Product_Code,@Astute_Full_Description,@Astute_Summary_Description,@Astute_Short_Description,@Astute_Product_Group,@Astute_Supplier,
		@Astute_Product_Manager,@Astute_Sales_Price,@Astute_Cost_Price,@Analysis_Code_1,@Analysis_Code_2,@Analysis_Code_3,@Analysis_Code_4,
		@Analysis_Code_5,@Analysis_Code_6,@Analysis_Code_7,@Analysis_Code_8,@Analysis_Code_9,@Analysis_Code_10
	end
	deallocate line_cursor

	COMMIT TRANSACTION
END
            ", false);
        }

        /// <summary>
        /// Down is empty. Rolling back past this migration therefore leaves in the database
        /// whatever procedure Up created, and it neither drops it nor puts back an earlier
        /// definition.
        /// </summary>
        public override void Down()
        {
        }
    }
}
