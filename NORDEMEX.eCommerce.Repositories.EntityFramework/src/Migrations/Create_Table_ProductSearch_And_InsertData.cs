/*
 * Builds ProductSearch, a flattened copy of product detail fields plus the generic name, and fills
 * it from the existing product tables in one pass.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Create_Table_ProductSearch_And_InsertData : DbMigration
    {
        public override void Up()
        {
            // Id is the identity key that the search procedure joins to FREETEXTTABLE's KEY
            // column.
            Sql (@"CREATE TABLE [dbo].[ProductSearch](
	            [Id] [int] IDENTITY(1,1) NOT NULL,
	            [ProductDetailId] [int] NOT NULL,
	            [ProductGenericId] [int] NOT NULL,	
	            [ProductDetailCode] [varchar](50) NOT NULL,
	            [ProductDetailName] [varchar](250) NULL,
	            [ProductDetailDescription] [nvarchar](max) NULL,
	            [ProductDetailSKUCode] [varchar](250) NULL,
	            [ProductGenericName] [varchar](250) NULL,
                CONSTRAINT [Pk_S_ProductSearch] PRIMARY KEY ([Id] ASC))");

            // With no column list, the SELECT maps by position onto every column after Id, so its
            // order must match the table definition. The inner join skips any detail row whose
            // ProductGenericId has no Product_Generic match.
            Sql (@"Insert into ProductSearch
                SELECT 
                  pd.ProductDetailId , 
                  pd.ProductGenericId , 
                  pd.ProductDetailCode ,
                  pd.ProductDetailName ,
                  pd.ProductDetailDescription,
                  pd.ProductDetailSKUCode,
                  pg.ProductGenericName  
                  FROM  [dbo].[Product_Detail] AS pd 
		                Inner Join 
		                Product_Generic as pg ON 
	                pd.ProductGenericId = pg.ProductGenericId
                ");
        }
        
        public override void Down()
        {
        }
    }
}
