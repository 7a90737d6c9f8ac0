using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Update_Columns_CustomTableSettings : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_Columns_CustomTableSettings));

        string IMigrationMetadata.Id
        {
            get { return "202007231200108_Update_Columns_CustomTableSettings"; }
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
            Sql(@"ALTER TABLE CustomTable_Settings ALTER COLUMN Config1 NVARCHAR (MAX) NULL;");
            Sql(@"ALTER TABLE CustomTable_Settings ALTER COLUMN Config2 NVARCHAR (MAX) NULL;");
            Sql(@"ALTER TABLE CustomTable_Settings ALTER COLUMN Config3 NVARCHAR (MAX) NULL;");
            Sql(@"ALTER TABLE CustomTable_Settings ALTER COLUMN Config4 NVARCHAR (MAX) NULL;");
            Sql(@"ALTER TABLE CustomTable_Settings ALTER COLUMN Config5 NVARCHAR (MAX) NULL;");
        }
        
        public override void Down()
        {
        }
    }
}
