namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    /// <summary>
    /// Alter column MessageText to nvarchar(max) on Communications table
    /// </summary>
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class AlterColumn_Communication_MessageText : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AlterColumn_Communication_MessageText));

        string IMigrationMetadata.Id
        {
            get { return "201801181200243_AlterColumn_Communication_MessageText"; }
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
            Sql(@"ALTER TABLE Communications 
                  ALTER COLUMN MessageText NVARCHAR(MAX)");
        }
        
        public override void Down()
        {
        }
    }
}
