using System;
using System.CodeDom.Compiler;
using System.Resources;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
	using System.Data.Entity.Migrations.Model;
	
	[GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class MyFavorite : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            CreateTable(
                "dbo.MyFavorites",
                c => new
                    {
                        FavouritesId = c.Int(nullable: false, identity: true),
                        UserId = c.Int(nullable: false),
                        ProductCode = c.Int(nullable: false),
                        DateCreated = c.DateTime(),
                        CreatedBy = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.FavouritesId, name: "PK_MyFavorites");
        }
        
        public override void Down()
        {
            DropTable("dbo.MyFavorites");
        }
        
		string IMigrationMetadata.Id
		{
			get { return "201508201200028_MyFavorite"; }
		}

		string IMigrationMetadata.Source
		{
			get { return null; }
		}

		string IMigrationMetadata.Target
		{
			get { return Resources.GetString("Target"); }
		}

		readonly ResourceManager Resources = new ResourceManager(typeof(MyFavorite));

    }
}
