namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class DealerColumns : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(DealerColumns));

        public override void Up()
        {
            AddColumn("dbo.Company_Details", "SiteId", c => c.String(nullable: true, maxLength: 15));
            AddColumn("dbo.Company_Details", "SupportURL", c => c.String(nullable: true));
            AddColumn("dbo.Company_Details", "NewsURL", c => c.String(nullable: true));
            AddColumn("dbo.Company_Details", "DealerBrandingText", c => c.String(nullable: true, maxLength: 250));
            AddColumn("dbo.Company_Details", "DealerBrandingColour", c => c.String(nullable: true, maxLength: 10));
            AddColumn("dbo.Company_Details", "DealerBrandingImage", c => c.String(nullable: true));

            Sql("UPDATE Company_Details set SiteId = 'GB-RES-00001',SupportURL = 'https://helpdesk.example/',NewsURL = 'http://www.shopnews.example/b2b-e-commerce/',DealerBrandingText = null,DealerBrandingColour = null,DealerBrandingImage = null");
        }
        
        public override void Down()
        {
            DropColumn("dbo.Company_Details", "SiteId");
            DropColumn("dbo.Company_Details", "SupportURL");
            DropColumn("dbo.Company_Details", "NewsURL");
            DropColumn("dbo.Company_Details", "DealerBrandingText");
            DropColumn("dbo.Company_Details", "DealerBrandingColour");
            DropColumn("dbo.Company_Details", "DealerBrandingImage");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201505201200012_DealerColumns"; }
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
