/*
 * Switches eight description columns across the brand, category, group and product tables to
 * nvarchar(max) on Up and to varchar(250) on Down, using one ALTER statement per column.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class UpdateDescriptionToMax : DbMigration
    {
        public override void Up()
        {
            Sql("ALTER TABLE All_Brands ALTER COLUMN BrandDescription nvarchar(max)");
            Sql("ALTER TABLE All_Type_of_Goods_Categories ALTER COLUMN TypeofGoodsDesc nvarchar(max)");
            Sql("ALTER TABLE All_SubGroups ALTER COLUMN SubGroupDescription nvarchar(max)");
            Sql("ALTER TABLE All_Groups ALTER COLUMN GroupDescription nvarchar(max)");
            // ProductGenericDescription and ProductBOFullDesc were already widened by migrations
            // whose Ids sort earlier, so these two statements leave those columns as they are.
            Sql("ALTER TABLE Product_Generic ALTER COLUMN ProductGenericDescription nvarchar(max)");
            Sql("ALTER TABLE Product_BackOffice_Links ALTER COLUMN ProductBOFullDesc nvarchar(max)");
            Sql("ALTER TABLE Product_Detail ALTER COLUMN ProductDetailDescription nvarchar(max)");
            Sql("ALTER TABLE Product_Detail ALTER COLUMN ProductDetailDescription2 nvarchar(max)");  
        }
        
        public override void Down()
        {
            // Narrowing succeeds only while every stored value fits in 250 characters. It also
            // changes the columns to a non-Unicode type, so characters outside the database's code
            // page do not survive.
            Sql("ALTER TABLE All_Brands ALTER COLUMN BrandDescription varchar(250)");
            Sql("ALTER TABLE All_Type_of_Goods_Categories ALTER COLUMN TypeofGoodsDesc varchar(250)");
            Sql("ALTER TABLE All_SubGroups ALTER COLUMN SubGroupDescription varchar(250)");
            Sql("ALTER TABLE All_Groups ALTER COLUMN GroupDescription varchar(250)");
            Sql("ALTER TABLE Product_Generic ALTER COLUMN ProductGenericDescription varchar(250)");
            Sql("ALTER TABLE Product_BackOffice_Links ALTER COLUMN ProductBOFullDesc varchar(250)");
            Sql("ALTER TABLE Product_Detail ALTER COLUMN ProductDetailDescription varchar(250)");
            Sql("ALTER TABLE Product_Detail ALTER COLUMN ProductDetailDescription2 varchar(250)");
        }
    }
}
