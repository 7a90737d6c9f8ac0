namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class SlugColumns : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(SlugColumns));

        public override void Up()
        {
            AddColumn("dbo.All_Brands", "BrandSlug", c => c.String(nullable: true, maxLength: 250));
            AddColumn("dbo.All_Groups", "GroupSlug", c => c.String(nullable: true, maxLength: 250));
            AddColumn("dbo.All_SubGroups", "SubGroupSlug", c => c.String(nullable: true, maxLength: 250));
            AddColumn("dbo.Product_Detail", "ProductDetailSlug", c => c.String(nullable: true, maxLength: 250));
            CreateTable(
                "dbo.Url_Lookup",
                c => new
                    {
                        UrlId = c.Int(nullable: false, identity: true),
                        ProductDetailId = c.Int(),
                        SubGroupId = c.Int(),
                        GroupId = c.Int(),
                        BrandId = c.Int(),
                        DefaultLanguageId = c.Int(nullable: false),
                        UrlString = c.String(nullable: false, maxLength: 20),
                        Route = c.String(nullable: false, maxLength: 250),
                        ModifiedDate = c.DateTime(nullable: false),
                        DynamicPage = c.Boolean(),
                    })
                .PrimaryKey(t => t.UrlId, name: "PK_Url_Lookup")
                .ForeignKey("dbo.Product_Detail", t => t.ProductDetailId, cascadeDelete: false, name: "FK_URL_Lookup_Product_Detail")
                .ForeignKey("dbo.All_SubGroups", t => t.SubGroupId, cascadeDelete: false, name: "FK_URL_Lookup_All_SubGroups")
                .ForeignKey("dbo.All_Groups", t => t.GroupId, cascadeDelete: false, name: "FK_URL_Lookup_All_Groups")
                .ForeignKey("dbo.All_Brands", t => t.BrandId, cascadeDelete: false, name: "FK_URL_Lookup_All_Brands")
                .Index(t => t.ProductDetailId);
            
        }
        
        public override void Down()
        {
            DropColumn("dbo.All_Brands", "BrandSlug");
            DropColumn("dbo.All_Groups", "GroupSlug");
            DropColumn("dbo.All_SubGroups", "SubGroupSlug");
            DropColumn("dbo.Product_Detail", "ProductDetailSlug");
            DropTable("dbo.Url_Lookup");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201505201200013_SlugColumns"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
