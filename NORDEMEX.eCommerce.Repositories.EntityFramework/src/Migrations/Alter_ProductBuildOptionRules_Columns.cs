using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Alter_ProductBuildOptionRules_Columns : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Alter_ProductBuildOptionRules_Columns));

        string IMigrationMetadata.Id
        {
            get { return "202011121200123_Alter_ProductBuildOptionRules_Columns"; }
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
                @"IF EXISTS(SELECT 1 FROM sys.columns WHERE Name = N'WhenOptionIdsSelected' AND Object_ID = Object_ID(N'dbo.Product_Build_Option_Rules'))
                BEGIN
                    ALTER TABLE Product_Build_Option_Rules
	                ALTER COLUMN WhenOptionIdsSelected NVARCHAR(MAX) NOT NULL;
                END

                IF EXISTS(SELECT 1 FROM sys.columns WHERE Name = N'ThenShowOptionIds' AND Object_ID = Object_ID(N'dbo.Product_Build_Option_Rules'))
                BEGIN
	                ALTER TABLE Product_Build_Option_Rules
	                ALTER COLUMN ThenShowOptionIds NVARCHAR(MAX) NOT NULL;
                END

                IF EXISTS(SELECT 1 FROM sys.columns WHERE Name = N'ThenHideOptionIds' AND Object_ID = Object_ID(N'dbo.Product_Build_Option_Rules'))
                BEGIN
	                ALTER TABLE Product_Build_Option_Rules
	                ALTER COLUMN ThenHideOptionIds NVARCHAR(MAX) NOT NULL;
                END");
        }
        
        public override void Down()
        {
        }
    }
}
