namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    /// <summary>
    /// Adding column HelpTextHyperLink to System_Configuration table
    /// </summary>
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class AddColumn_System_Configuration_HelpTextHyperLink : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddColumn_System_Configuration_HelpTextHyperLink));

        string IMigrationMetadata.Id
        {
            get { return "201801241200244_AddColumn_System_Configuration_HelpTextHyperLink"; }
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
            Sql(@"IF NOT EXISTS (SELECT * FROM sys.columns 
                    WHERE  object_id = OBJECT_ID(N'[dbo].[System_Configuration]') 
                    AND name = 'HelpTextHyperLink')
	                    ALTER TABLE System_Configuration
	                    ADD HelpTextHyperLink NVARCHAR(MAX) NULL");
        }
        
        public override void Down()
        {
        }
    }
}
