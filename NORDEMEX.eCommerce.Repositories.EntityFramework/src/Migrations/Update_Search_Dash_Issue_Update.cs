namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Update_Search_Dash_Issue_Update : DbMigration
    {
        public override void Up()
        {
            Sql(@"IF EXISTS (
                  SELECT * FROM sysobjects WHERE id = object_id(N'RemoveSpecialChars') 
                  AND xtype IN (N'FN', N'IF', N'TF')
                ) DROP FUNCTION [RemoveSpecialChars]");

            Sql(@"IF EXISTS (
                  SELECT * FROM sysobjects WHERE id = object_id(N'ReplaceSpecialCharsWithSpace') 
                  AND xtype IN (N'FN', N'IF', N'TF')
                ) DROP FUNCTION [ReplaceSpecialCharsWithSpace]");

            Sql(@"IF EXISTS (
                  SELECT * FROM sysobjects WHERE id = object_id(N'udf_StripHTML') 
                  AND xtype IN (N'FN', N'IF', N'TF')
                ) DROP FUNCTION [udf_StripHTML]");

            Sql(@"IF EXISTS (
                  SELECT * FROM sysobjects WHERE id = object_id(N'RemoveDoubleSpaces') 
                  AND xtype IN (N'FN', N'IF', N'TF')
                ) DROP FUNCTION [RemoveDoubleSpaces]");

            Sql(@"CREATE FUNCTION [dbo].[udf_StripHTML] (@HTMLText NVARCHAR(MAX))
                    RETURNS NVARCHAR(MAX) AS
                    BEGIN
                        DECLARE @Start INT
                        DECLARE @End INT
                        DECLARE @Length INT
                        SET @Start = CHARINDEX('<',@HTMLText)
                        SET @End = CHARINDEX('>',@HTMLText,CHARINDEX('<',@HTMLText))
                        SET @Length = (@End - @Start) + 1
                        WHILE @Start > 0 AND @End > 0 AND @Length > 0
                        BEGIN
                            SET @HTMLText = STUFF(@HTMLText,@Start,@Length,' ')
                            SET @Start = CHARINDEX('<',@HTMLText)
                            SET @End = CHARINDEX('>',@HTMLText,CHARINDEX('<',@HTMLText))
                            SET @Length = (@End - @Start) + 1
                        END
                        RETURN LTRIM(RTRIM(@HTMLText))
                    END");

            Sql(@"CREATE FUNCTION [dbo].[RemoveDoubleSpaces](@inputString NVARCHAR(MAX))
	                RETURNS NVARCHAR(MAX)
                    AS
		                BEGIN
		
		                SET @inputString = REPLACE(REPLACE(REPLACE(REPLACE(
                                                       RTRIM(LTRIM(@inputString)), 
                                                       CHAR(13) + CHAR(10), ' '),
                                                       '  ', ' |'),
                                                       '| ', ''),
                                                       '|','')
		             RETURN @inputString;
                  END;
		          GO"); //this function is to be used inside all functions in order to remove double spaces

            Sql(@"CREATE FUNCTION [dbo].[RemoveSpecialChars](@inputString NVARCHAR(MAX))
                    RETURNS NVARCHAR(MAX)
                    AS
                        BEGIN
	                    
                        SET @inputString = dbo.RemoveDoubleSpaces(@inputString)

	                    DECLARE @regex INT
	                    SET @regex = PATINDEX('%[^a-zA-Z0-9 ]%', @inputString)

	                    WHILE @regex > 0
	                    BEGIN
		                    SET @inputString = STUFF(@inputString, @regex, 1, '' )
		                    SET @regex = PATINDEX('%[^a-zA-Z0-9 ]%', @inputString)
	                    END

                     RETURN @inputString;
                  END;
                  GO");

            Sql(@"CREATE FUNCTION [dbo].[ReplaceSpecialCharsWithSpace](@inputString NVARCHAR(MAX))
                    RETURNS NVARCHAR(MAX)
                    AS
                        BEGIN
	                    
                        SET @inputString = dbo.RemoveDoubleSpaces(@inputString)

	                    DECLARE @regex INT
	                    SET @regex = PATINDEX('%[^a-zA-Z0-9 ]%', @inputString)

	                    WHILE @regex > 0
	                    BEGIN
		                    SET @inputString = STUFF(@inputString, @regex, 1, ' ' )
		                    SET @regex = PATINDEX('%[^a-zA-Z0-9 ]%', @inputString)
	                    END

                     RETURN @inputString;
                  END;
                  GO");

            Sql(@"UPDATE PD
                  SET ProductDetailName_Search = [dbo].[RemoveSpecialChars](PD_Main.ProductDetailName),
                      ProductDetailCode_Search = [dbo].[RemoveSpecialChars](PD_Main.ProductDetailCode)
                  FROM dbo.Product_Detail AS PD_Main
                  INNER JOIN dbo.Product_Detail AS PD
                  ON PD.ProductDetailId = PD_Main.ProductDetailId");

            Sql(@"UPDATE PG
                  SET ProductGenericName_Search = [dbo].[RemoveSpecialChars](PG_Main.ProductGenericName)
                  FROM dbo.Product_Generic AS PG_Main
                  INNER JOIN dbo.Product_Generic AS PG
                  ON Pg.ProductGenericId = PG_Main.ProductGenericId
                ");

            Sql(@"UPDATE SE
                SET 
                SEOTitle_Search = [dbo].[RemoveSpecialChars](SE_Main.SEOTitle),
                MetaKeyword_Search = [dbo].[RemoveSpecialChars](SE_Main.MetaKeyword),
                MetaDescription_Search = [dbo].[RemoveSpecialChars](SE_Main.MetaDescription)
                FROM dbo.SEODetails AS SE_Main
                INNER JOIN dbo.SEODetails AS SE
                ON SE.SEODetailId = SE_Main.SEODetailId
                ");

            Sql(@"UPDATE PD
                  SET ProductDetailDescription_Search = [dbo].[RemoveSpecialChars](dbo.udf_StripHTML(PD_Main.ProductDetailDescription)),
                  ProductDetailDescription2_Search = [dbo].[RemoveSpecialChars](dbo.udf_StripHTML(PD_Main.ProductDetailDescription2))
                  FROM dbo.Product_Detail AS PD_Main
                  INNER JOIN dbo.Product_Detail AS PD
                  ON PD.ProductDetailId = PD_Main.ProductDetailId");

            Sql(@"UPDATE PG
                  SET ProductGenericDescription_Search = [dbo].[RemoveSpecialChars](dbo.udf_StripHTML(PG_Main.ProductGenericDescription))
                  FROM dbo.Product_Generic AS PG_Main
                  INNER JOIN dbo.Product_Generic AS PG
                  ON Pg.ProductGenericId = PG_Main.ProductGenericId
                ");


            Sql(@"UPDATE PD
                SET ProductDetailCode_Search = 
                [dbo].[ReplaceSpecialCharsWithSpace](PD_Main.ProductDetailCode)
                FROM dbo.Product_Detail AS PD_Main
                INNER JOIN dbo.Product_Detail AS PD
                ON PD.ProductDetailId = PD_Main.ProductDetailId");

        }

        public override void Down()
        {
        }
    }
}
