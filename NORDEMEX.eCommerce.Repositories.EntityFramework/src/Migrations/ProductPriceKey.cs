/*
 * Replaces the XAK1Product_Prices key with a unique index over product detail, currency, unit
 * code, unit type and warehouse, so each such combination can have only one price row.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class ProductPriceKey : DbMigration
    {
        public override void Up()
        {
            Sql("ALTER TABLE [dbo].[Product_Prices] DROP CONSTRAINT [XAK1Product_Prices]");
            // Removes any index still carrying this name, so that CreateIndex below does not
            // collide with it.
            Sql("IF EXISTS (SELECT 1 FROM sys.indexes WHERE name = N'XAK1Product_Prices' AND object_id = OBJECT_ID(N'[dbo].[Product_Prices]')) DROP INDEX [XAK1Product_Prices] ON [dbo].[Product_Prices]");
            
            CreateIndex("dbo.Product_Prices", new[] {"ProductDetailId", "CurrencyId", "UnitCode", "UnitType", "WarehouseCode"},
                unique: true, name: "XAK1Product_Prices");
        }
        
        public override void Down()
        {
            DropIndex("dbo.Product_Prices", "XAK1Product_Prices");
        }
    }
}
