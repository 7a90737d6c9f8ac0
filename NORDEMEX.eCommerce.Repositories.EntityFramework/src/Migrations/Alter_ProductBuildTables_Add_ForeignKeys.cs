namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Alter_ProductBuildTables_Add_ForeignKeys : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Alter_ProductBuildTables_Add_ForeignKeys));

        public override void Up()
        {
            AddForeignKey("dbo.Product_Build_OptionGroup", "BuildId", "dbo.Product_Build", "BuildId", cascadeDelete: true, name: "FK_OptionGroup_ProductBuild");
            AddForeignKey("dbo.Product_Build_Options", "OptionGroupId", "dbo.Product_Build_OptionGroup", "OptionGroupId", cascadeDelete: true, name: "FK_Options_OptionGroup");
        }
        
        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "201806061200256_Alter_ProductBuildTables_Add_ForeignKeys"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
