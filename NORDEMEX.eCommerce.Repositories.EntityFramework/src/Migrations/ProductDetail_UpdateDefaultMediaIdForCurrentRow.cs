/*
 * Fills Product_Detail.DefaultMediaId from the product's media. It sorts after the migration that
 * adds that column, which this UPDATE needs.
 */
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class ProductDetail_UpdateDefaultMediaIdForCurrentRow : DbMigration
    {
        public override void Up()
        {
            // Only media rows with sequence 1 and type 1 qualify. Products with no such row keep
            // their current value, for example NULL.
            Sql(@"UPDATE P
                SET P.DefaultMediaId = PM.MediaId
                FROM dbo.Product_Detail AS P
                INNER JOIN dbo.Product_Media AS PM 
                ON PM.ProductMediasequence=1 AND PM.ProductMediaType=1
                AND PM.ProductDetailId = P.ProductDetailId");
        }
        
        /// <summary>
        /// No undo, so the copied ids remain.
        /// </summary>
        public override void Down()
        {
        }
    }
}
