/*
 * Makes Product_Detail.ProductBOId a required integer column and removes any default constraint on
 * it. Down reverses both steps: it makes the column nullable again and adds a default of 0.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class ProductDetailsProductBOId : DbMigration
    {
        public override void Up()
        {
            // SQL Server rejects this ALTER if any existing row still holds NULL in ProductBOId.
            Sql("ALTER TABLE [dbo].[Product_Detail] ALTER COLUMN [ProductBOId] INTEGER NOT NULL");

            // The default constraint's name is not known in advance, so it is looked up in
            // sys.default_constraints by table and column id and dropped through dynamic SQL. If
            // the column has no default, the variable stays NULL and nothing is dropped.
            Sql(@"DECLARE @ConstraintName NVARCHAR(200)
                  SELECT  @ConstraintName = Name
                  FROM    SYS.DEFAULT_CONSTRAINTS
                  WHERE   PARENT_OBJECT_ID = OBJECT_ID('dbo.Product_Detail')
                          AND PARENT_COLUMN_ID = ( SELECT column_id
                                                   FROM   sys.columns
                                                   WHERE  NAME = N'ProductBOId'
                                                          AND object_id = OBJECT_ID(N'dbo.Product_Detail')
                                                 )
                  IF @ConstraintName IS NOT NULL
                      EXEC('ALTER TABLE dbo.Product_Detail DROP CONSTRAINT ' + @ConstraintName)");

        }

        public override void Down()
        {
            // declare db defaults
            Sql(@"ALTER TABLE [dbo].[Product_Detail] ALTER COLUMN [ProductBOId] INTEGER NULL");

            // Unlike the lookup in Up, this gives the default a fixed name.
            Sql(@"ALTER TABLE [dbo].[Product_Detail] ADD CONSTRAINT [DF_Product_Detail_ProductBOId] DEFAULT 0 FOR ProductBOId");
        }
    }
}
