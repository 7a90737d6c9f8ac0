-- The stored procedures and functions of the migrations that the code (or those procedures) calls,
-- each as its latest migration's Sql() text, batches parted by GO. stubs/SqlServer keeps them in
-- sys.sql_modules and runs them.
-- migration 201603031200109_SetOnPromotionFlagv04
IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[Sp_NORDEMEX_eCommerce_SetOnPromotionFlag]') AND type in (N'P', N'PC'))
	                DROP PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_SetOnPromotionFlag]
GO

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
END       
GO
-- migration 201601261200097_Exec_SetOnPromotionFlagv01
IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[Sp_NORDEMEX_eCommerce_Exec_SetOnPromotionFlag]') AND type in (N'P', N'PC'))
	                DROP PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_Exec_SetOnPromotionFlag]
GO

CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_Exec_SetOnPromotionFlag] 	
                    AS
                    BEGIN

					delete ProductCustomerPromotion

                    update Product_Detail set IsOnPromotion = null

                    declare	@PromotionPriceFound char(1), @ProductBOCode char(50), @ProductBOId int	

                    declare back_office CURSOR FOR SELECT ProductBOCode, ProductBOId
                    from Product_BackOffice_Links	

                    open back_office
                    fetch next from back_office into @ProductBOCode, @ProductBOId
                    while @@FETCH_STATUS <> -1
                    begin

	                    execute [dbo].[Sp_NORDEMEX_eCommerce_SetOnPromotionFlag]  
	                    @ProductBOCode,	@PromotionPriceFound Output
	                    if @PromotionPriceFound = 'Y'
	                    begin
		                    update Product_Detail
		                    set IsOnPromotion = 1
		                    where ProductBOId = @ProductBOId
		                    and ProductDetailActiveFlag = 'Y'
		                    and ProductDetailAvailableForSaleFlag = 'Y'
	                    end
	
	                    fetch next from back_office into @ProductBOCode, @ProductBOId
                    end
                    deallocate back_office
                    END                   
                    
            
GO
-- migration 201508301200029_SalesScoreFunctionAndProcedure
Create FUNCTION [dbo].[SplitString]
                    (    	 
                          @Input NVARCHAR(MAX),
                          @Character CHAR(1)
                    )
                    RETURNS @Output TABLE (
	                      id int Identity(1,1),
                          Item NVARCHAR(1000)
                    )
                    AS
                    BEGIN
                          DECLARE @StartIndex INT, @EndIndex INT
 
                          SET @StartIndex = 1
                          IF SUBSTRING(@Input, LEN(@Input) - 1, LEN(@Input)) <> @Character
                          BEGIN
                                SET @Input = @Input + @Character
                          END
 
                          WHILE CHARINDEX(@Character, @Input) > 0
                          BEGIN
                                SET @EndIndex = CHARINDEX(@Character, @Input)
           
                                INSERT INTO @Output(Item)
                                SELECT SUBSTRING(@Input, @StartIndex, @EndIndex - 1)
           
                                SET @Input = SUBSTRING(@Input, @EndIndex + 1, LEN(@Input))
                          END
 
                          RETURN
                    END
GO
Create PROCEDURE [dbo].[Sp_GetProductItemFormOrderLine]
                AS
                create table #Temp (ID INT IDENTITY(1,1),Qty decimal(18,2),pid int,groupid int)
                Create table #OutputLine (ID INT IDENTITY(1,1),Qty decimal(18,2),groupid int ,outputValue nvarchar(max))
                Create table #ProductUpdatetable (Id int, item int)
                create table #group (ID INT IDENTITY(1,1),groupid int)
                create table #topproduct(ID INT,Qty decimal(18,2),groupid int,outputValue nvarchar(max))

                DECLARE @i AS INT = 1
                DECLARE @j AS INT
                DECLARE @k AS INT 
                DECLARE @COUNT AS INT
                DECLARE @COUNTPId AS INT
                DECLARE @COUNTtopId AS INT
                DECLARE @groupid AS int
                DECLARE @OutputValueString AS varchar(max)
                Declare @ItemId as int

                update product_detail set HoldSalesScore=0,DateTimeStamp=GETDATE()
                --Temp table
                insert into #Temp (Qty ,pid ,groupid )
                Select  (sum(ol.quantity)) as Qty,ol.productdetailId,pl.groupid from User_Order_History_Line_Details as ol,Product_Links as pl where ol.ProductDetailId=pl.ProductDetailId 
                   group by ol.productdetailId,pl.groupid

                --#OutputLine table
                insert into #OutputLine (Qty,groupid,outputValue) (
                select Qty , groupid,  
                  (SELECT STUFF((SELECT ',' + Convert(varchar(10),Tmp.pid) 
                   from #Temp Tmp where Tmp.Qty = div1.Qty and Tmp.groupid = div1.groupid FOR XML PATH('')), 1, 1, '')) AS [OutputValue]
                   from
                (select Qty ,groupid from #Temp group by #Temp.groupid ,#Temp.Qty ) as div1 
                 group by groupid , Qty)

                --#group table
                insert into #group (groupid) select distinct(groupid) from #OutputLine

                SELECT @COUNT=COUNT(*) FROM #group

                WHILE @i <= @COUNT
                BEGIN
	                SELECT @groupid=groupid FROM #group WHERE id= @i

	                --#topproduct table
	                insert into #topproduct (ID,Qty,groupid,outputValue) Select top 5 ROW_NUMBER() OVER(order by qty DESC)  AS Row,Qty,groupid,outputValue from #OutputLine where groupid=@groupid 	
		
	                SELECT @COUNTtopId=COUNT(*) FROM #topproduct	
	
	                set @j = 1
	                WHILE @j <= @COUNTtopId
	                BEGIN			
		                Select @OutputValueString=o.outputvalue from #topproduct as o where Id=@j --order by o.Qty desc
				
		                Insert into #ProductUpdatetable(id,item) (Select id,item from dbo.SplitString(@OutputValueString,','))
	
		                Select @COUNTPId=count(*) from #ProductUpdatetable

		                set @k =1		
		                while @k <= @COUNTPId
		                begin 				
			                Select @ItemId=item from #ProductUpdatetable where id=@k
			
			                if @j = 1			
				                Update Product_Detail set HoldSalesScore=5,DateTimeStamp=GETDATE() where ProductDetailId=@ItemId			
			                else if @j=2
				                Update Product_Detail set HoldSalesScore=4,DateTimeStamp=GETDATE() where ProductDetailId=@ItemId
			                else if @j=3
				                Update Product_Detail set HoldSalesScore=3,DateTimeStamp=GETDATE() where ProductDetailId=@ItemId
			                else if @j=4
				                Update Product_Detail set HoldSalesScore=2,DateTimeStamp=GETDATE() where ProductDetailId=@ItemId
			                else if @j=5
				                Update Product_Detail set HoldSalesScore=1,DateTimeStamp=GETDATE() where ProductDetailId=@ItemId

			                set @k = @k + 1
		                end	
		                delete from #ProductUpdatetable		
	                set @j = @j + 1	
	                END 
	                delete from #topproduct
	                SET @i = @i + 1
                END
 
                 drop table #Temp
                 drop table #OutputLine
                 drop table #group
                 drop table #ProductUpdatetable
                 drop table #topproduct
                
GO
-- migration 201512201200078_SPGetPostCodeDetail
Create PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_GetPostCodeDetail]  @PostCode NVARCHAR(12),  @PostCodeGroup NVARCHAR(max)  AS  DECLARE @str varchar(MAX)  SET @str=@PostCodeGroup  SELECT Top 1 PCL.* FROM dbo.PostCodeGroupsLine PCL,  dbo.PostCodeGroups AS PC 	  WHERE PC.PostCodeGroupId=PCL.PostCodeGroupId AND  (@PostCode BETWEEN FromPostCode AND ToPostCode) AND   CHARINDEX(','+PC.Code+',', ','+@PostCodeGroup+',') > 0   ORDER BY FromPostCode DESC 
GO
-- migration 201506261200018_MediaChanges_SP
CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_MoveFolder]
                @SourceMediaId int=0,
                @desMediaId int =0,
                @OldPath nvarchar(200),
                @NewName Nvarchar(200),
                @NewFullPath nvarchar(2000)
                AS

                ;WITH tblParent AS
                (
                SELECT *
                FROM [MediaLibrarys] WHERE MediaId = @SourceMediaId
                UNION ALL
                SELECT [MediaLibrarys].*
                FROM [MediaLibrarys]  JOIN tblParent  ON [MediaLibrarys].ParentMediaId = tblParent.MediaId
                )
                update [MediaLibrarys] set FolderPath=replace(FolderPath,@OldPath,@NewFullPath)
                where MediaId in(select MediaId from  tblParent)
GO
CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_RenameFileOrFolder]
                @MediaId int=0,
                @OldName nvarchar(200),
                @NewName Nvarchar(200),
                @NewFullPath nvarchar(2000)
                AS
                Declare @OldPath nvarchar(max)=(Select FolderPath from [MediaLibrarys] where MediaId=@MediaId)
                ---- update Parent 

                Update [MediaLibrarys] set FolderPath=@NewFullPath,Name=@newName
                WHERE MediaId=@MediaId AND Name=@OldName

                ;WITH tblChild AS
                (
                SELECT *
                FROM [MediaLibrarys] WHERE MediaId = @MediaId
                UNION ALL
                SELECT [MediaLibrarys].*
                FROM [MediaLibrarys]  JOIN tblChild  ON [MediaLibrarys].ParentMediaId = tblChild.MediaId
                )
                Update [MediaLibrarys] set FolderPath=replace(FolderPath,@OldPath,@NewFullPath)
                where MediaId in(select MediaId from tblChild) AND MediaId<>@MediaId
GO
CREATE Procedure [dbo].[Sp_NORDEMEX_eCommerce_UpdateParentId]
                @OldParentId int,
                @newParenId int
                as
                delete MediaLibrarys where MediaId=@OldParentId
                update MediaLibrarys set ParentMediaId=@newParenId where ParentMediaId=@OldParentId

                ;WITH tblTemp as
                (
                 SELECT ROW_NUMBER() Over(PARTITION BY Name,folderpath ORDER BY Name)As RowNumber,*
                        FROM [MediaLibrarys] WHERE MediaId = @newParenId 
                 UNION ALL
                 SELECT ROW_NUMBER() Over(PARTITION BY [MediaLibrarys].Name,[MediaLibrarys].folderpath ORDER BY MediaLibrarys.Name)As RowNumber
                 ,[MediaLibrarys].*
                        FROM [MediaLibrarys]  JOIN tblTemp  ON [MediaLibrarys].ParentMediaId = tblTemp.MediaId
		                 where  [MediaLibrarys].MediaType='File' 

                )
                DELETE FROM MediaLibrarys where MediaId in(select MediaId from tblTemp where RowNumber >1)
GO
CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_DeleteFolderByMediaId]
                @id BIGINT
                AS
                WITH tblParent AS
                (
                    SELECT *
                        FROM [MediaLibrarys] WHERE MediaId = @id
                    UNION ALL
                    SELECT [MediaLibrarys].*
                        FROM [MediaLibrarys]  JOIN tblParent  ON [MediaLibrarys].ParentMediaId = tblParent.MediaId
                )
                DELETE FROM [MediaLibrarys] 
                WHERE MediaId In(select MediaId FROM  tblParent WHERE IsSystemFolder=0)
GO
