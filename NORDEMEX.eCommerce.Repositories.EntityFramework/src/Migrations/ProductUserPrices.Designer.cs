using System.CodeDom.Compiler;
using System.Resources;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
	using System.Data.Entity.Migrations.Model;
	
	[GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class ProductUserPrices : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            DropTable("dbo.Product_User_Prices");
        }
        
        public override void Down()
        {
        }
        
		string IMigrationMetadata.Id
		{
			get { return "201502201200003_ProductUserPrices"; }
		}

		string IMigrationMetadata.Source
		{
			get { return null; }
		}

		string IMigrationMetadata.Target
		{
			get { return Resources.GetString("Target"); }
		}

		readonly ResourceManager Resources = new ResourceManager(typeof(ProductUserPrices));

    }
}
