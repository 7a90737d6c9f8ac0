using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Add_Columns_CustomColumn_Setting : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_Columns_CustomColumn_Setting));

        string IMigrationMetadata.Id
        {
            get { return "202007011200104_Add_Columns_CustomColumn_Setting"; }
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
            Sql(
                @"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE Name = N'GeneratedValue' AND Object_ID = Object_ID(N'dbo.CustomColumn_Settings'))
                BEGIN
                    ALTER TABLE CustomColumn_Settings
	                ADD GeneratedValue NVARCHAR(10) NULL
                END");

            Sql(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE Name = N'DefaultValue' AND Object_ID = Object_ID(N'dbo.CustomColumn_Settings'))
                BEGIN
                    ALTER TABLE CustomColumn_Settings
	                ADD DefaultValue NVARCHAR(100) NULL
                END");
        }
        
        public override void Down()
        {
        }
    }
}
