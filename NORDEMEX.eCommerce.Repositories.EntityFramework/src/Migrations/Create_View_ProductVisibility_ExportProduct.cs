namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Create_View_ProductVisibility_ExportProduct : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Create_View_ProductVisibility_ExportProduct));
        
        public override void Up()
        {
            Sql(@"IF EXISTS(SELECT 1 FROM SYS.VIEWS WHERE NAME='ProductVisibility' AND TYPE='v')
                    DROP VIEW ProductVisibility;
                 GO");

            Sql(@"CREATE VIEW [dbo].[ProductVisibility] As
                    Select ROW_NUMBER() OVER(Partition by pd.ProductDetailId ORDER BY pd.ProductDetailId) AS ItemVisible, 
                    pd.ProductDetailId, ct.Code as ItemVisibleCode
                     from 
                    Product_Detail pd Join Product_Visibility pv on pd.ProductDetailId = pv.ProductDetailId
                    join Customer_Type ct on ct.CustomerTypeId = pv.CustomerTypeId
                    Where ct.GroupType = 'VisibilityGroup';");
            
            Sql(@"IF EXISTS (SELECT *
                   FROM   sys.objects
                   WHERE  object_id = OBJECT_ID(N'[dbo].[udf_StripHTML]')
                          AND type IN ( N'FN', N'IF', N'TF', N'FS', N'FT' ))
				           DROP FUNCTION [dbo].[udf_StripHTML]				 
                    GO ");
            
            Sql(@"Create FUNCTION [dbo].[udf_StripHTML] (@HTMLText VARCHAR(MAX))
                RETURNS VARCHAR(MAX) AS
                BEGIN
                    DECLARE @Start INT
                    DECLARE @End INT
                    DECLARE @Length INT
                    SET @Start = CHARINDEX('<',@HTMLText)
                    SET @End = CHARINDEX('>',@HTMLText,CHARINDEX('<',@HTMLText))
                    SET @Length = (@End - @Start) + 1
                    WHILE @Start > 0 AND @End > 0 AND @Length > 0
                    BEGIN
                        SET @HTMLText = STUFF(@HTMLText,@Start,@Length,'')
                        SET @Start = CHARINDEX('<',@HTMLText)
                        SET @End = CHARINDEX('>',@HTMLText,CHARINDEX('<',@HTMLText))
                        SET @Length = (@End - @Start) + 1
                    END
	                SET @HTMLText = REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE
					                (@HTMLText,
					                '&lt;', '<'),
					                '&gt;', '>'),
					                '&nbsp;', ' '),
					                '&amp;','&'),
					                '&quot;','""'),
                                    '&apos;', '''')
                    RETURN LTRIM(RTRIM(@HTMLText))
                END");

            Sql(@"Update System_Configuration set SystemConfigColumn12='false,false', SystemConfigColumn13='false,false',
                    Notes='Data Elements Format :Show on B2C (true/false), Show on B2B(true/false)'+CHAR(13)+'
                    Example : true,false'+CHAR(13)+'
                    1 - Change User Password'+CHAR(13)+'
                    2 - Change Billing Address'+CHAR(13)+'
                    3 - Change Shipping Address'+CHAR(13)+'
                    4 - Store Credits'+CHAR(13)+'
                    5 - Saved Orders'+CHAR(13)+'
                    6 - View My Orders'+CHAR(13)+'
                    7 - View My Invoices'+CHAR(13)+'
                    8 - View Orders -> Allocation Qty'+CHAR(13)+'
                    9 - View External ERP Orders'+CHAR(13)+'
                    10 - View Account Number'+CHAR(13)+'
                    11 - Send Email for Address Changes'+CHAR(13)+'
                    12 - Download Product'+CHAR(13)+'
                    13 - Download Price'
                    where SystemConfigType='My Account Category Display'");
        }
        
        public override void Down()
        {
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201908141200100_Create_View_ProductVisibility_ExportProduct"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
