/*
 * Migration that creates a standalone line table with no foreign keys. It holds a code, a name,
 * order weight limits, a weight slab, a minimum quantity, and packaging and shipping costs per
 * line. Down drops the table.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class MagentoLine : DbMigration
    {
        public override void Up()
        {
            // Every column except the identity key is nullable, so a row may hold only some
            // settings. Weights and costs are stored as floating-point doubles, not fixed
            // decimals.
            CreateTable(
                "dbo.Magento_Line",
                c => new
                    {
                        MagentoLineId = c.Int(nullable: false, identity: true),
                        LineCode = c.String(nullable: true, maxLength: 20),
                        BaseCode = c.Int(nullable: true),
                        LineName = c.String(nullable: true, maxLength: 50),
                        MaximumOrderWeight = c.Double(nullable: true),
                        MinimumOrderWeight = c.Double(nullable: true),
                        LineWeightSlab = c.Double(nullable: true),
                        MinimumOrderQty = c.Int(nullable: true),
                        PackagingCost = c.Double(nullable: true),
                        ShippingCost = c.Double(nullable: true),
                        Comment = c.String(nullable: true, maxLength: 50),
                    })
                .PrimaryKey(t => t.MagentoLineId, name: "PK_Magento_Line");
        }
        
        public override void Down()
        {
            DropTable("dbo.Magento_Line");
        }
    }
}
