namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Update_SystemConfiguration_Notes_Ziptastic_API : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_SystemConfiguration_Notes_Ziptastic_API));
        
        string IMigrationMetadata.Id
        {
            get { return "201902191200074_Update_SystemConfiguration_Notes_Ziptastic_API"; }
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
            Sql(@"update System_Configuration set Notes='1 - API URL'+Char(13)+'Free API URL: https://zip.getziptastic.com/v2/'+CHAR(13)+'Paid API URL: https://zip.getziptastic.com/v3/'+CHAR(13)+'2 - API Licence Key (for free version this should be empty)' where SystemConfigType='Ziptastic API'");
        }
        
        public override void Down()
        {
        }

    }
}
