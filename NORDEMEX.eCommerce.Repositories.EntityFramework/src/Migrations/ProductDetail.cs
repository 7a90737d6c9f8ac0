namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class ProductDetail : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(ProductDetail));

        string IMigrationMetadata.Id
        {
            get { return "201507211200029_ProductDetail"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            AddColumn("dbo.Product_Detail", "SaleUnit", c => c.String(nullable: false, maxLength: 10));
            AddColumn("dbo.Product_Detail", "CaseSize", c => c.Int(nullable: false));
            AddColumn("dbo.Product_Detail", "Weight", c => c.Decimal(nullable: false, precision: 19, scale: 6));
            AddColumn("dbo.Product_Detail", "WeightUnit", c => c.String(nullable: false, maxLength: 10));
            AddColumn("dbo.Product_Detail", "Volume", c => c.Decimal(nullable: false, precision: 19, scale: 6));
            AddColumn("dbo.Product_Detail", "VolumeUnit", c => c.String(nullable: false, maxLength: 10));
            AddColumn("dbo.Product_Detail", "Height", c => c.Decimal(nullable: false, precision: 19, scale: 6));
            AddColumn("dbo.Product_Detail", "HeightUnit", c => c.String(nullable: false, maxLength: 10));
            AddColumn("dbo.Product_Detail", "Width", c => c.Decimal(nullable: false, precision: 19, scale: 6));
            AddColumn("dbo.Product_Detail", "WidthUnit", c => c.String(nullable: false, maxLength: 10));
            AddColumn("dbo.Product_Detail", "Length", c => c.Decimal(nullable: false, precision: 19, scale: 6));
            AddColumn("dbo.Product_Detail", "LengthUnit", c => c.String(nullable: false, maxLength: 10));
            Sql(@"Update dbo.Product_Detail Set SaleUnit='EA',CaseSize=1,Weight=1,WeightUnit='kg',Volume=1,VolumeUnit='cm',Height=1,HeightUnit='cm',Width=1,WidthUnit='cm',Length=1,LengthUnit='cm'");
        }
        
        public override void Down()
        {
            DropColumn("dbo.Product_Detail", "SaleUnit");
            DropColumn("dbo.Product_Detail", "CaseSize");
            DropColumn("dbo.Product_Detail", "Weight");
            DropColumn("dbo.Product_Detail", "WeightUnit");
            DropColumn("dbo.Product_Detail", "Volume");
            DropColumn("dbo.Product_Detail", "VolumeUnit");
            DropColumn("dbo.Product_Detail", "Height");
            DropColumn("dbo.Product_Detail", "HeightUnit");
            DropColumn("dbo.Product_Detail", "Width");
            DropColumn("dbo.Product_Detail", "WidthUnit");
            DropColumn("dbo.Product_Detail", "Length");
            DropColumn("dbo.Product_Detail", "LengthUnit");
        }
    }
}
