/*
 * Removes 29 columns from seven SQL Server tables as an Entity Framework 6 code-first migration.
 * Most are small, medium, large and extra-large image columns, plus the size settings on
 * ECommerce_Control. Up queues one raw SQL statement per column through Sql, and the migration
 * runner executes them in the order written when this migration is applied. Each statement first
 * looks the column up in INFORMATION_SCHEMA.COLUMNS, so a column that is already gone is skipped
 * instead of raising an error. Down is empty.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class DropNotUsedColumn : DbMigration
    {
        /// <summary>
        /// Every block follows the same pattern: an existence test keyed on COLUMN_NAME and
        /// TABLE_NAME, then ALTER TABLE ... DROP COLUMN when the test finds a row. To drop another
        /// column, copy a block and change both names in the test and in the ALTER, because a
        /// mismatch would either skip the drop or run it against a column the test never checked.
        /// </summary>
        public override void Up()
        {
            // The ECommerce_Control group removes the four brand image size columns and ResizeBy.
            // The lookup filters only by table and column name, with no TABLE_SCHEMA condition, so
            // a table of the same name in any schema of the database satisfies it.
            Sql(@"IF EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS where COLUMN_NAME = 'BrandImgSize_S' and TABLE_NAME = 'ECommerce_Control')
	               ALTER TABLE ECommerce_Control DROP COLUMN BrandImgSize_S
                GO");
            Sql(@"IF EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS where COLUMN_NAME = 'BrandImgSize_M' and TABLE_NAME = 'ECommerce_Control')
	               ALTER TABLE ECommerce_Control DROP COLUMN BrandImgSize_M
                GO");
            Sql(@"IF EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS where COLUMN_NAME = 'BrandImgSize_L' and TABLE_NAME = 'ECommerce_Control')
	               ALTER TABLE ECommerce_Control DROP COLUMN BrandImgSize_L
                GO");
            Sql(@"IF EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS where COLUMN_NAME = 'BrandImgSize_XL' and TABLE_NAME = 'ECommerce_Control')
	               ALTER TABLE ECommerce_Control DROP COLUMN BrandImgSize_XL
                GO");
            // SQL Server rejects DROP COLUMN while a default constraint, index or foreign key
            // still references the column, so any such object has to be removed before this
            // statement runs.
            Sql(@"IF EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS where COLUMN_NAME = 'ResizeBy' and TABLE_NAME = 'ECommerce_Control')
	               ALTER TABLE ECommerce_Control DROP COLUMN ResizeBy
                GO");
            
            // The table name must match the stored name exactly as INFORMATION_SCHEMA reports it,
            // or the test finds no row and the drop is skipped without any message.
            Sql(@"IF EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS where COLUMN_NAME = 'SmallImg' and TABLE_NAME = 'Medialibrarys')
	               ALTER TABLE Medialibrarys DROP COLUMN SmallImg
                GO");
            Sql(@"IF EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS where COLUMN_NAME = 'MediumImg' and TABLE_NAME = 'Medialibrarys')
	               ALTER TABLE Medialibrarys DROP COLUMN MediumImg
                GO");
            Sql(@"IF EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS where COLUMN_NAME = 'LargeImg' and TABLE_NAME = 'Medialibrarys')
	               ALTER TABLE Medialibrarys DROP COLUMN LargeImg
                GO");
            Sql(@"IF EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS where COLUMN_NAME = 'XLargeImg' and TABLE_NAME = 'Medialibrarys')
	               ALTER TABLE Medialibrarys DROP COLUMN XLargeImg
                GO");

            // All_brands, All_Type_of_Goods_Categories, All_Groups and All_SubGroups each lose the
            // same four sizes, Small, Medium, Large and XLarge, with the entity name as prefix.
            Sql(@"IF EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS where COLUMN_NAME = 'BrandImageSmall' and TABLE_NAME = 'All_brands')
	               ALTER TABLE All_brands DROP COLUMN BrandImageSmall
                GO");
            Sql(@"IF EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS where COLUMN_NAME = 'BrandImageMedium' and TABLE_NAME = 'All_brands')
	               ALTER TABLE All_brands DROP COLUMN BrandImageMedium
                GO");
            Sql(@"IF EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS where COLUMN_NAME = 'BrandImageLarge' and TABLE_NAME = 'All_brands')
	               ALTER TABLE All_brands DROP COLUMN BrandImageLarge
                GO");
            Sql(@"IF EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS where COLUMN_NAME = 'BrandImageXLarge' and TABLE_NAME = 'All_brands')
	               ALTER TABLE All_brands DROP COLUMN BrandImageXLarge
                GO");

            Sql(@"IF EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS where COLUMN_NAME = 'TypeofGoodsImageSmall' and TABLE_NAME = 'All_Type_of_Goods_Categories')
	               ALTER TABLE All_Type_of_Goods_Categories DROP COLUMN TypeofGoodsImageSmall
                GO");
            Sql(@"IF EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS where COLUMN_NAME = 'TypeofGoodsImageMedium' and TABLE_NAME = 'All_Type_of_Goods_Categories')
	               ALTER TABLE All_Type_of_Goods_Categories DROP COLUMN TypeofGoodsImageMedium
                GO");
            Sql(@"IF EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS where COLUMN_NAME = 'TypeofGoodsImageLarge' and TABLE_NAME = 'All_Type_of_Goods_Categories')
	               ALTER TABLE All_Type_of_Goods_Categories DROP COLUMN TypeofGoodsImageLarge
                GO");
            Sql(@"IF EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS where COLUMN_NAME = 'TypeofGoodsImageXLarge' and TABLE_NAME = 'All_Type_of_Goods_Categories')
	               ALTER TABLE All_Type_of_Goods_Categories DROP COLUMN TypeofGoodsImageXLarge
                GO");

            Sql(@"IF EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS where COLUMN_NAME = 'GroupImageSmall' and TABLE_NAME = 'All_Groups')
	               ALTER TABLE All_Groups DROP COLUMN GroupImageSmall
                GO");
            Sql(@"IF EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS where COLUMN_NAME = 'GroupImageMedium' and TABLE_NAME = 'All_Groups')
	               ALTER TABLE All_Groups DROP COLUMN GroupImageMedium
                GO");
            Sql(@"IF EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS where COLUMN_NAME = 'GroupImageLarge' and TABLE_NAME = 'All_Groups')
	               ALTER TABLE All_Groups DROP COLUMN GroupImageLarge
                GO");
            Sql(@"IF EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS where COLUMN_NAME = 'GroupImageXLarge' and TABLE_NAME = 'All_Groups')
	               ALTER TABLE All_Groups DROP COLUMN GroupImageXLarge
                GO");

            Sql(@"IF EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS where COLUMN_NAME = 'SubGroupImageSmall' and TABLE_NAME = 'All_SubGroups')
	               ALTER TABLE All_SubGroups DROP COLUMN SubGroupImageSmall
                GO");
            Sql(@"IF EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS where COLUMN_NAME = 'SubGroupImageMedium' and TABLE_NAME = 'All_SubGroups')
	               ALTER TABLE All_SubGroups DROP COLUMN SubGroupImageMedium
                GO");
            Sql(@"IF EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS where COLUMN_NAME = 'SubGroupImageLarge' and TABLE_NAME = 'All_SubGroups')
	               ALTER TABLE All_SubGroups DROP COLUMN SubGroupImageLarge
                GO");
            Sql(@"IF EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS where COLUMN_NAME = 'SubGroupImageXLarge' and TABLE_NAME = 'All_SubGroups')
	               ALTER TABLE All_SubGroups DROP COLUMN SubGroupImageXLarge
                GO");

            // Product_Media is the last table handled, and its four drops end the statements Up
            // issues.
            Sql(@"IF EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS where COLUMN_NAME = 'ProductImageSmall' and TABLE_NAME = 'Product_Media')
	               ALTER TABLE Product_Media DROP COLUMN ProductImageSmall
                GO");
            Sql(@"IF EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS where COLUMN_NAME = 'ProductImageMedium' and TABLE_NAME = 'Product_Media')
	               ALTER TABLE Product_Media DROP COLUMN ProductImageMedium
                GO");
            Sql(@"IF EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS where COLUMN_NAME = 'ProductImageLarge' and TABLE_NAME = 'Product_Media')
	               ALTER TABLE Product_Media DROP COLUMN ProductImageLarge
                GO");
            Sql(@"IF EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS where COLUMN_NAME = 'ProductImageXLarge' and TABLE_NAME = 'Product_Media')
	               ALTER TABLE Product_Media DROP COLUMN ProductImageXLarge
                GO");
        }
        
        /// <summary>
        /// Nothing is recreated here, so after rolling back past this migration, code that reads
        /// any of the dropped columns will not find them, and their former data cannot be restored
        /// from this method.
        /// </summary>
        public override void Down()
        {
        }
    }
}
