/*
 * Adds a nullable ProductDetailSKUCode_Search column to Product_Detail and rebuilds the table's
 * full-text index so it covers that column alongside the four existing search columns. The index
 * is dropped and recreated because its column list is fixed when it is created. Both index
 * statements run outside the migration transaction. The column is filled last, after the index
 * that covers it exists.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class Add_ProductDetailSKUCode_Search_In_ProductDetail : DbMigration
    {
        public override void Up()
        {
            
            Sql(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE Name = N'ProductDetailSKUCode_Search' AND Object_ID = Object_ID(N'dbo.Product_Detail'))
                BEGIN
                    ALTER TABLE Product_Detail
	                ADD ProductDetailSKUCode_Search NVARCHAR(MAX) NULL
                END");
            

            // Drops any existing full-text index on Product_Detail. The true argument runs the
            // statement outside the migration transaction, because SQL Server does not allow
            // full-text index DDL inside a user transaction.
            Sql(@"IF EXISTS (SELECT * FROM sys.fulltext_indexes fti 	
                    WHERE fti.OBJECT_ID = OBJECT_ID(N'[dbo].[Product_Detail]') )
	                    DROP FULLTEXT INDEX ON [dbo].[Product_Detail]
                    GO ", true);
            
            // Needs the XPKProduct_Detail key index, the FC_Product_Search catalog and the
            // NORDEMEX_Stoplist stoplist to exist. Language 1033 is US English word breaking.
            Sql(@"CREATE FULLTEXT INDEX ON [dbo].[Product_Detail] 
                (
                     [ProductDetailCode_Search] LANGUAGE 1033,
	                 [ProductDetailName_Search] LANGUAGE 1033,
	                 [ProductDetailDescription_Search] LANGUAGE 1033,
	                 [ProductDetailDescription2_Search] LANGUAGE 1033,
                     [ProductDetailSKUCode_Search] LANGUAGE 1033
                ) 
                KEY INDEX XPKProduct_Detail ON FC_Product_Search
                WITH
                    CHANGE_TRACKING = AUTO,
                    STOPLIST= NORDEMEX_Stoplist
                ;
            ", true);
            

            // The self join on ProductDetailId pairs each row with itself. Each row's search
            // column is set from its own SKU code, passed through dbo.RemoveSpecialChars.
            Sql(@"UPDATE PD
                  SET ProductDetailSKUCode_Search = [dbo].[RemoveSpecialChars](PD_Main.ProductDetailSKUCode)
                  FROM dbo.Product_Detail AS PD_Main
                  INNER JOIN dbo.Product_Detail AS PD
                  ON PD.ProductDetailId = PD_Main.ProductDetailId");
            

            // This runs after the previous fill and writes every row again, so the value that
            // stays in the column comes from dbo.ReplaceSpecialCharsWithSpace.
            Sql(@"UPDATE PD
                SET ProductDetailSKUCode_Search = 
                [dbo].[ReplaceSpecialCharsWithSpace](PD_Main.ProductDetailSKUCode)
                FROM dbo.Product_Detail AS PD_Main
                INNER JOIN dbo.Product_Detail AS PD
                ON PD.ProductDetailId = PD_Main.ProductDetailId");
        }
        
        /// <summary>
        /// Down is empty, so a rollback leaves the column, the rebuilt index and the filled values
        /// in place.
        /// </summary>
        public override void Down()
        {
        }
    }
}
