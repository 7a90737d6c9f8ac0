/*
 * Creates the PostCodeGroups table, links each row to an Area, and removes the table again on
 * rollback. It combines with the generated partial class whose Id and stored Target model identify
 * this migration.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class PostCodeGroups : DbMigration
    {
        public override void Up()
        {
            // Code is unique across all groups through its index, not just within one Area.
            // ParcelLimit, the two thresholds and LastModified get database defaults, so inserts
            // may omit them. Money uses two decimals and weight four.
            CreateTable(
                "dbo.PostCodeGroups",
                c => new
                    {
                        PostCodeGroupId = c.Int(nullable: false, identity: true),
                        Code = c.String(nullable: false, maxLength: 10),
                        Name = c.String(maxLength: 50),
                        AreaId = c.Int(nullable: false),
                        PostcodesInclude = c.String(nullable: false, maxLength: 10),
                        PostcodesExclude = c.String(nullable: false, maxLength: 10),
                        ParcelLimit = c.Int(nullable: false, defaultValue: 0),
                        ShippingRate = c.Int(nullable: false),
                        MinFreeDeliveryAmount = c.Decimal(nullable: false, precision: 28, scale: 2, defaultValue: 0m),
                        MinFreeDeliveryWeight = c.Decimal(nullable: false, precision: 28, scale: 4, defaultValue: 0m),
                        LastModified = c.DateTime(nullable: false, defaultValueSql: "GetDate()"),
                    })
                .PrimaryKey(t => t.PostCodeGroupId, name: "PK_PostCodeGroups")
                .Index(t => t.Code, unique: true, name: "Index_Area_Code");
            
            // Without cascade delete, deleting an Area that still has groups fails instead of
            // removing them.
            AddForeignKey("dbo.PostCodeGroups", "AreaId", "dbo.Areas", "AreaId", cascadeDelete: false);
        }
        
        public override void Down()
        {
            // Dropping the table also removes its key, index and foreign key.
            DropTable("dbo.PostCodeGroups");
        }
    }
}
