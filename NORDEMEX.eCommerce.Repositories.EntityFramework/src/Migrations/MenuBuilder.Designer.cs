using System;
using System.CodeDom.Compiler;
using System.Resources;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
	using System.Data.Entity.Migrations.Model;
	
	[GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class MenuBuilder : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            CreateTable(
                "dbo.MenuBuilder",
                c => new
                    {
                        MenuBuilderId = c.Int(nullable: false, identity: true),
                        Name = c.String(maxLength: 50),
                        SortOrder = c.Int(nullable: false),
                        ParentId = c.Int(nullable: false),
                        Url = c.String(maxLength: 5000),
                        IsVisible = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.MenuBuilderId, name: "PK_MenuBuilder");
        }
        
        public override void Down()
        {
            DropTable("dbo.MenuBuilder");
        }
        
		string IMigrationMetadata.Id
		{
			get { return "201508141200027_MenuBuilder"; }
		}

		string IMigrationMetadata.Source
		{
			get { return null; }
		}

		string IMigrationMetadata.Target
		{
			get { return Resources.GetString("Target"); }
		}

		readonly ResourceManager Resources = new ResourceManager(typeof(MenuBuilder));

    }
}
