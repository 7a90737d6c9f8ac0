using System;
using System.Data.Entity.Migrations;
 
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Resources;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class PostCodeGroupsNew : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(PostCodeGroupsNew));
        
        public override void Up()
        {
            DropTable("dbo.PostCodeGroups");
            CreateTable(
                "dbo.PostCodeGroups",
                c => new
                    {
                        PostCodeGroupId = c.Int(nullable: false, identity: true),
                        AreaId = c.String(nullable: false, maxLength: 10),
                        Code = c.String(nullable: true, maxLength: 50),
                        DeliveryCharge = c.Int(nullable: false),
                        Weighting = c.Decimal(nullable: false, precision: 28, scale: 2, defaultValue: 0m),
                        AvaragePostCodeWeight = c.Decimal(nullable: false, precision: 28, scale: 4, defaultValue: 0m),
                        DateTimeStamp = c.DateTime(nullable: false, defaultValueSql: "GetDate()"),
                    })
                .PrimaryKey(t => t.PostCodeGroupId, name: "PK_PostCodeGroups")
                .Index(t => t.Code, unique: true, name: "Index_Area_Code");
            
            AddForeignKey("dbo.PostCodeGroups", "AreaId", "dbo.Areas", "AreaId");
        }
        
        public override void Down()
        {
            DropTable("dbo.PostCodeGroups");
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
            
            AddForeignKey("dbo.PostCodeGroups", "AreaId", "dbo.Areas", "AreaId", cascadeDelete: false);
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "201515101200058_PostCodeGroupsNew"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
