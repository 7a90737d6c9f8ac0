/*
 * Removes the brand, type-of-good, product and group image path columns (sizes S, M, L, X) and the
 * document and JSON path columns from ECommerce_Control.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Delete_Columns_EcommereceControl : DbMigration
    {
        public override void Up()
        {
            // One statement drops all 18 columns, so if any is missing or still has a dependent
            // constraint, the whole statement fails and none are dropped.
            Sql(@"ALTER TABLE ECommerce_Control 
            DROP COLUMN BrandImagePathName_S, BrandImagePathName_M, BrandImagePathName_L, BrandImagePathName_X,
			TOGImagePathName_S, TOGImagePathName_M, TOGImagePathName_L, TOGImagePathName_X,
			ProductImagePathName_S, ProductImagePathName_M, ProductImagePathName_L, ProductImagePathName_X,
			GroupImagePathName_S, GroupImagePathName_M, GroupImagePathName_L, GroupImagePathName_X,
			ProductDocumentPathName, ProductJsonFilePathName");
        }
        
        public override void Down()
        {
        }
    }
}
