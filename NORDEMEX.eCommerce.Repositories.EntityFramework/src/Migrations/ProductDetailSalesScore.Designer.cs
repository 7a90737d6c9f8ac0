using System;
using System.CodeDom.Compiler;
using System.Resources;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
	using System.Data.Entity.Migrations.Model;
	
	[GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class ProductDetailSalesScore : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            AddColumn("dbo.Product_Detail", "HoldSalesScore", c => c.Int(nullable: false, defaultValue: 0));
            Sql("update dbo.Product_Detail set HoldSalesScore=0", false);
            AddColumn("dbo.ECommerce_Control", "EnabledSalesScoreforProducts", c => c.Boolean(nullable: false, defaultValue: false));
            Sql("update dbo.ECommerce_Control set EnabledSalesScoreforProducts=0", false);
        }
        
        public override void Down()
        {
        }
		
		string IMigrationMetadata.Id
		{
			get { return "201508211200029_ProductDetailSalesScore"; }
		}

		string IMigrationMetadata.Source
		{
			get { return null; }
		}

		string IMigrationMetadata.Target
		{
			get { return Resources.GetString("Target"); }
		}

		readonly ResourceManager Resources = new ResourceManager(typeof(ProductDetailSalesScore));

    }
}
