/*
 * Creates the stored procedure that searches ProductSearch by full-text matching and ranks
 * substring hits first.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Create_Sp_NORDEMEX_eCommerce_ProductSearch : DbMigration
    {
        public override void Up()
        {
            // FREETEXTTABLE picks the candidate rows, so a row must match the full-text index to
            // appear at all. RowIndex is 0 when the term also occurs as a substring in code, name,
            // generic name or SKU, and 1 otherwise; for example, a row found only through its
            // description gets 1 and sorts after the others.
            Sql(@"Create PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_ProductSearch]	        
	                @SearchTerm NVARCHAR(250)
                AS
                BEGIN		
                SELECT ProductDetailId,
	                (CASE WHEN 
		                ProductDetailCode like '%' + @SearchTerm + '%' OR
		                ProductDetailName like  '%' + @SearchTerm + '%' OR
		                ProductGenericName like  '%' + @SearchTerm + '%' OR
		                ProductDetailSKUCode like '%' + @SearchTerm + '%'
		                THEN 0 ELSE 1 END)
		                as RowIndex
	                FROM ProductSearch		        
		                INNER JOIN FREETEXTTABLE(ProductSearch,(ProductDetailCode,ProductDetailName,ProductGenericName,ProductDetailSKUCode,
			                ProductDetailDescription), @SearchTerm)AS fttpd ON id = fttpd.[KEY]	                 
	                Order By RowIndex 
                END");
        }
        
        public override void Down()
        {
        }
    }
}
