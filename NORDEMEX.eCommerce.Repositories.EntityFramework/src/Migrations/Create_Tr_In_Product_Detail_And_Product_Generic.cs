/*
 * Adds four triggers that keep ProductSearch in step with Product_Detail and Product_Generic:
 * inserts add search rows, updates rewrite them and deletes remove them. The insert and update
 * triggers re-read the changed rows from the base tables through INSERTED and join Product_Generic
 * for the generic name. Up creates the triggers and Down drops them by name, so the names in the
 * two methods must stay equal.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Create_Tr_In_Product_Detail_And_Product_Generic : DbMigration
    {
        /// <summary>
        /// The ProductSearch table must already exist because every trigger writes to it; the
        /// migration that creates it carries an earlier Id.
        /// </summary>
        public override void Up()
        {
           // Keeps ProductSearch in step with new Product_Detail rows. Every new ProductDetailId
           // is taken from INSERTED. A row is copied only if its ProductGenericId
           // matches a Product_Generic row.
           Sql(@"CREATE TRIGGER Tr_NORDEMEX_Insert_Product_Detail_to_ProductSearch
               ON  Product_Detail 
               AFTER INSERT AS 
            BEGIN	
	            DECLARE @ProductDetailId int
	            SELECT @ProductDetailId=ProductDetailId FROM INSERTED

	            INSERT INTO ProductSearch
	            SELECT 
		              pd.ProductDetailId , 
		              pd.ProductGenericId , 
		              pd.ProductDetailCode ,
		              pd.ProductDetailName ,
		              pd.ProductDetailDescription,
		              pd.ProductDetailSKUCode,
		              pg.ProductGenericName  
              FROM  Product_Detail AS pd Inner Join Product_Generic as pg ON 
	            pd.ProductGenericId = pg.ProductGenericId
	            where 
	            pd.ProductDetailId IN (SELECT ProductDetailId FROM INSERTED)
            END");
            

            // The body runs only when one of the five copied Product_Detail columns appears in the
            // UPDATE's SET list; UPDATE() is true even if the value is set to what it already was.
            // The final statement rewrites each ProductSearch row whose ProductDetailId is in
            // INSERTED from the current Product_Detail and Product_Generic rows. A detail row with
            // no matching Product_Generic row is not touched.
            Sql(@"CREATE TRIGGER Tr_NORDEMEX_Update_Product_Detail_to_ProductSearch
                   ON  Product_Detail 
                   AFTER Update AS 
                BEGIN 	
	                IF UPDATE(ProductGenericId) OR UPDATE (ProductDetailCode) OR UPDATE(ProductDetailName) OR UPDATE(ProductDetailDescription)
	                OR UPDATE(ProductDetailSKUCode)
	                BEGIN
		                DECLARE @ProductDetailId int, 
		                @ProductGenericId int, 
		                @ProductDetailCode varchar(50),
		                @ProductDetailName varchar(250),
		                @ProductDetailDescription nvarchar(max),
		                @ProductDetailSKUCode varchar(250),
		                @ProductGenericName varchar(250)

		                SELECT @ProductDetailId = ProductDetailId FROM INSERTED

		                SELECT @ProductGenericId = pd.ProductGenericId,
		                @ProductDetailCode=pd.ProductDetailCode,
		                @ProductDetailName=pd.ProductDetailName,
		                @ProductDetailDescription=pd.ProductDetailDescription,
		                @ProductDetailSKUCode=pd.ProductDetailSKUCode,
		                @ProductGenericName=pg.ProductGenericName  
		                FROM  [Product_Detail] AS pd Inner Join Product_Generic as pg ON 
		                pd.ProductGenericId = pg.ProductGenericId where pd.ProductDetailId = @ProductDetailId

		                Update ps Set ProductGenericId=pd.ProductGenericId,
		                ProductDetailCode = pd.ProductDetailCode ,
			                  ProductDetailName = pd.ProductDetailName ,
			                  ProductDetailDescription = pd.ProductDetailDescription,
			                  ProductDetailSKUCode = pd.ProductDetailSKUCode,
			                  ProductGenericName = pg.ProductGenericName
		                FROM ProductSearch AS ps Inner Join [Product_Detail] AS pd ON ps.ProductDetailId = pd.ProductDetailId
		                Inner Join Product_Generic as pg ON pd.ProductGenericId = pg.ProductGenericId
		                Where	
		                ps.ProductDetailId IN (SELECT ProductDetailId FROM INSERTED)
	                END
                END");

            // Removes the search rows whose ProductDetailId is among those read from DELETED.
            Sql(@"CREATE TRIGGER Tr_NORDEMEX_Delete_Product_Detail_to_ProductSearch
                   ON  Product_Detail 
                   AFTER DELETE AS 
                BEGIN	
		                Delete From ProductSearch where ProductDetailId IN (SELECT DELETED.ProductDetailId FROM DELETED)		
                END");
            // Copies a renamed ProductGenericName to every search row sharing that
            // ProductGenericId. For example, renaming generic 7 rewrites the name on all
            // ProductSearch rows whose ProductGenericId is 7. Updates to other Product_Generic
            // columns skip the body.
            Sql(@"CREATE TRIGGER Tr_NORDEMEX_Update_Product_Generic_to_ProductSearch
               ON  Product_Generic 
               AFTER Update AS 
            BEGIN 	
	            IF UPDATE(ProductGenericName)
	            BEGIN
		            DECLARE		
		            @ProductGenericId int,
		            @ProductGenericName varchar(250)
		            SELECT @ProductGenericId = ProductGenericId FROM INSERTED
		            SELECT @ProductGenericName = ProductGenericName  
		            FROM  Product_Generic
		            where ProductGenericId = @ProductGenericId
		            Update ps Set ProductGenericName = pg.ProductGenericName
		            FROM ProductSearch AS ps Inner Join Product_Generic AS pg ON ps.ProductGenericId = pg.ProductGenericId
		            where pg.ProductGenericId IN (SELECT ProductGenericId FROM INSERTED)
	            END
            END
        ");
        }
        
        /// <summary>
        /// Dropping the triggers leaves ProductSearch and its rows in place, so from then on the
        /// search data no longer follows product changes.
        /// </summary>
        public override void Down()
        {
            // Each name must equal the one in its CREATE TRIGGER, or SQL Server raises an error on
            // the DROP.
            Sql("Drop Trigger Tr_NORDEMEX_Insert_Product_Detail_to_ProductSearch");
            Sql("Drop Trigger Tr_NORDEMEX_Update_Product_Detail_to_ProductSearch");
            Sql("Drop Trigger Tr_NORDEMEX_Delete_Product_Detail_to_ProductSearch");
            Sql("Drop Trigger Tr_NORDEMEX_Update_Product_Generic_to_ProductSearch");
        }
    }
}
