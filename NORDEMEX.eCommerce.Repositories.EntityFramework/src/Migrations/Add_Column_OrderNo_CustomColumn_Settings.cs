using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Add_Column_OrderNo_CustomColumn_Settings : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_Column_OrderNo_CustomColumn_Settings));

        string IMigrationMetadata.Id
        {
            get { return "202007151200105_Add_Column_OrderNo_CustomColumn_Settings"; }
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
                @"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE Name = N'SortOrder' AND Object_ID = Object_ID(N'dbo.CustomColumn_Settings'))
                BEGIN
                    ALTER TABLE CustomColumn_Settings
	                ADD SortOrder int NULL
                END");

            Sql(@"UPDATE CustomColumn_Settings SET SortOrder = 1");
        }
        
        public override void Down()
        {
        }
    }
}
