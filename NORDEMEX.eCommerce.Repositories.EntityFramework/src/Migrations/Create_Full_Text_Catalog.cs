namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Create_Full_Text_Catalog : DbMigration
    {
        public override void Up()
        {
            Sql(@"IF NOT EXISTS (SELECT 1 FROM sys.fulltext_catalogs WHERE [name] = 'FTSearch')
	                CREATE FULLTEXT CATALOG FTSearch", true);

            Sql(@"IF NOT EXISTS( SELECT *  FROM sys.columns c INNER JOIN sys.fulltext_index_columns fic ON 
	                c.object_id = fic.object_id AND c.column_id = fic.column_id
	                WHERE c.object_id = OBJECT_ID('ProductSearch'))
                CREATE FULLTEXT INDEX ON ProductSearch
	            (ProductDetailCode,
	            ProductDetailName,
	            ProductDetailSKUCode,
	            ProductDetailDescription,
	            ProductGenericName
	            LANGUAGE 1033) 
            KEY INDEX Pk_S_ProductSearch ON FTSearch", true);
        }
        
        public override void Down()
        {
            Sql("DROP FULLTEXT INDEX ON ProductSearch", true);
            Sql("DROP FULLTEXT CATALOG FTSearch", true);
        }
    }
}
