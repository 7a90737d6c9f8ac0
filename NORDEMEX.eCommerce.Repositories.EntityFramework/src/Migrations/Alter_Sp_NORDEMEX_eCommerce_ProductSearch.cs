namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;

    public partial class Alter_Sp_NORDEMEX_eCommerce_ProductSearch : DbMigration
    {
        public override void Up()
        {
            // Search terms that contain a space use FREETEXTTABLE. Single words use CONTAINS with
            // a prefix term, so "shoe" becomes "shoe*" and matches shoes. RowIndex is 0 when a
            // field contains the term as a substring, which sorts those rows first. In the second
            // branch the LIKE comparison uses @SearchTerm as given, and only the CONTAINS term is
            // wrapped in quotes and *.
            Sql(@"

ALTER PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_ProductSearch]	        
	@SearchTerm NVARCHAR(250)
AS
IF(@SearchTerm LIKE '% %')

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
END

ELSE

BEGIN
	  DECLARE @ContainsTerm NVARCHAR(4000) = '""'+ @SearchTerm + '*""';
      SELECT ProductDetailId,
      (CASE WHEN
      ProductDetailCode like '%' + @SearchTerm + '%' OR
      ProductDetailName like  '%' + @SearchTerm + '%' OR
      ProductGenericName like  '%' + @SearchTerm + '%' OR
      ProductDetailSKUCode like '%' + @SearchTerm + '%'
      THEN 0 ELSE 1 END)
      as RowIndex
      FROM ProductSearch
      where Contains((ProductDetailCode, ProductDetailName, ProductGenericName, ProductDetailSKUCode,
      ProductDetailDescription), @ContainsTerm)       
      Order By RowIndex
END
                ");
        }
        
        /// <summary>
        /// Down is empty, so rolling back does not restore the earlier procedure body.
        /// </summary>
        public override void Down()
        {
        }
    }
}
