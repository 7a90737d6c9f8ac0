/*
 * Derives product sales scores from order history. A SplitString function turns a delimited list
 * into numbered rows. A procedure ranks products within each product group by total ordered
 * quantity and writes scores 5 down to 1 into Product_Detail.HoldSalesScore, leaving 0 for every
 * other product. The procedure works through temporary tables that it creates and drops within one
 * run.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class SalesScoreFunctionAndProcedure : DbMigration
    {
        /// <summary>
        /// The function is created before the procedure, whose inner loop calls dbo.SplitString on
        /// each tier's product list.
        /// </summary>
        public override void Up()
        {
            // Returns one row per piece of @Input cut at @Character, with id counting from 1 in
            // each call. Each loop pass stores the text before the first delimiter as Item and
            // keeps only the text after it, stopping when no delimiter is left. A delimiter is
            // appended first when the end check does not find one. Example: '12,34' with ','
            // becomes '12,34,' and yields (1,'12') and (2,'34').
            Sql(@"Create FUNCTION [dbo].[SplitString]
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
                    END");


            // Resets every HoldSalesScore to 0 and totals ordered quantity per product and group
            // from order lines joined to Product_Links. Products with equal totals in one group
            // are merged into a comma list. For each group, up to five of these tiers are numbered
            // by descending quantity, and tier j gives its products score 6 - j. Example:
            // quantities 10, 8, 8, 3 for products 1 to 4 give lists '1', '2,3', '4' and scores 5,
            // 4, 4, 3. Work tables are emptied after each pass, so counts and ids restart at 1. A
            // product in several groups keeps the score from the group processed last.
            Sql(@"Create PROCEDURE [dbo].[Sp_GetProductItemFormOrderLine]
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
                ");
        }
        
        public override void Down()
        {
        }
    }
}
