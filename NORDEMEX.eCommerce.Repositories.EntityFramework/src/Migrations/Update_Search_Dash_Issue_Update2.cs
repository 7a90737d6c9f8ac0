/*
 * Rebuilds SQL Server full-text search for products and SEO details on dedicated _Search columns.
 * Up first adds six nullable NVARCHAR(MAX) columns, each guarded by a sys.columns check so a
 * column that already exists is skipped. It then drops any existing full-text index on
 * Product_Detail, Product_Generic and SEODetails and creates new ones over the _Search columns in
 * the FC_Product_Search catalog. Last it turns on the server option 'transform noise words'. The
 * columns must exist before the indexes that list them, and the drops must come first because a
 * table can hold only one full-text index.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Update_Search_Dash_Issue_Update2 : DbMigration
    {
        public override void Up()
        {
            Sql(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE Name = N'ProductDetailName_Search' AND Object_ID = Object_ID(N'dbo.Product_Detail'))
                BEGIN
                    ALTER TABLE Product_Detail
	                ADD ProductDetailName_Search NVARCHAR(MAX) NULL
                END");
            
            Sql(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE Name = N'ProductDetailCode_Search' AND Object_ID = Object_ID(N'dbo.Product_Detail'))
                BEGIN
                    ALTER TABLE Product_Detail
	                ADD ProductDetailCode_Search NVARCHAR(MAX) NULL
                END");

            Sql(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE Name = N'ProductGenericName_Search' AND Object_ID = Object_ID(N'dbo.Product_Generic'))
                BEGIN
                    ALTER TABLE Product_Generic
	                ADD ProductGenericName_Search NVARCHAR(MAX) NULL
                END");

            Sql(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE Name = N'SEOTitle_Search' AND Object_ID = Object_ID(N'dbo.SEODetails'))
                BEGIN
                    ALTER TABLE SEODetails
	                ADD SEOTitle_Search NVARCHAR(MAX) NULL
                END");

            Sql(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE Name = N'MetaKeyword_Search' AND Object_ID = Object_ID(N'dbo.SEODetails'))
                BEGIN
                    ALTER TABLE SEODetails
	                ADD MetaKeyword_Search NVARCHAR(MAX) NULL
                END");

            Sql(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE Name = N'MetaDescription_Search' AND Object_ID = Object_ID(N'dbo.SEODetails'))
                BEGIN
                    ALTER TABLE SEODetails
	                ADD MetaDescription_Search NVARCHAR(MAX) NULL
                END");

            // Passing true runs this statement outside the migration's transaction, which
            // full-text index DDL needs because SQL Server rejects it inside a user transaction.
            // The IF EXISTS guard keeps the drop from failing on a table that has no full-text
            // index.
            Sql(@"IF EXISTS (SELECT * FROM sys.fulltext_indexes fti 	
                    WHERE fti.OBJECT_ID = OBJECT_ID(N'[dbo].[Product_Detail]') )
	                    DROP FULLTEXT INDEX ON [dbo].[Product_Detail]
                    GO ", true);

            Sql(@"IF EXISTS (SELECT * FROM sys.fulltext_indexes fti 	
                    WHERE fti.OBJECT_ID = OBJECT_ID(N'[dbo].[Product_Generic]') )
	                    DROP FULLTEXT INDEX ON [dbo].[Product_Generic]
                    GO ", true);

            Sql(@"IF EXISTS (SELECT * FROM sys.fulltext_indexes fti 	
                    WHERE fti.OBJECT_ID = OBJECT_ID(N'[dbo].[SEODetails]') )
	                    DROP FULLTEXT INDEX ON [dbo].[SEODetails]
                    GO ", true);

            // Each column uses LCID 1033 (US English) word breaking. CHANGE_TRACKING = AUTO makes
            // SQL Server carry later row changes into the index by itself, so writing the _Search
            // columns is enough for searches to see new values. The key index named here must be a
            // unique single-column index on the table.
            Sql(@"CREATE FULLTEXT INDEX ON [dbo].[Product_Detail] 
                (
                     [ProductDetailCode_Search] LANGUAGE 1033,
	                 [ProductDetailName_Search] LANGUAGE 1033,
	                 [ProductDetailDescription_Search] LANGUAGE 1033,
	                 [ProductDetailDescription2_Search] LANGUAGE 1033
                ) 
                KEY INDEX XPKProduct_Detail ON FC_Product_Search
                WITH
                    CHANGE_TRACKING = AUTO,
                    STOPLIST= NORDEMEX_Stoplist
                ;
            ", true);

            Sql(@"CREATE FULLTEXT INDEX ON [dbo].[Product_Generic]
                (
                    [ProductGenericName_Search] LANGUAGE 1033,
	                [ProductGenericDescription_Search] LANGUAGE 1033
                ) 
                KEY INDEX XPKProduct_Generic ON FC_Product_Search
                WITH
                    CHANGE_TRACKING = AUTO,
                    STOPLIST= NORDEMEX_Stoplist
                ;
            ", true);

            Sql(@"CREATE FULLTEXT INDEX ON [dbo].[SEODetails]
                (
                    [SEOTitle_Search] LANGUAGE 1033,
	                [MetaKeyword_Search] LANGUAGE 1033,
	                [MetaDescription_Search] LANGUAGE 1033
                ) 
                KEY INDEX PK_SEODetails ON FC_Product_Search
                WITH
                    CHANGE_TRACKING = AUTO,
                    STOPLIST= NORDEMEX_Stoplist
                ;
            ", true);

            // 'transform noise words' is an advanced option, so 'show advanced options' must be
            // enabled and RECONFIGURE run before it can be set. The setting applies to the whole
            // server and stops full-text queries that contain stoplist words from failing with an
            // error.
            Sql(@"sp_configure 'show advanced options', 1;
                RECONFIGURE;
                GO
                sp_configure 'transform noise words', 1;
                RECONFIGURE;
                GO
            ", true);
        }
        
        /// <summary>
        /// Down is empty, so reverting keeps the added columns and the rebuilt full-text indexes.
        /// </summary>
        public override void Down()
        {
        }
    }
}
