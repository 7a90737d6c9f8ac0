using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Add_Column_Data_Exchange_SkuCode : DbMigration, IMigrationMetadata
    {
        string IMigrationMetadata.Id
        {
            get { return "202006111200100_Add_Column_Data_Exchange_SkuCode"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_Column_Data_Exchange_SkuCode));

        public override void Up()
        {
            Sql(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE Name = N'SkuCode' AND Object_ID = Object_ID(N'dbo.Data_Exchange'))
                BEGIN
                    ALTER TABLE Data_Exchange
	                ADD SkuCode NVARCHAR(100) NULL
                END");
        }
        
        public override void Down()
        {
        }
    }
}
