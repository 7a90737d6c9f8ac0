namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Update_SystemConfiguration_NORDEMEXWebServiceUrls : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_SystemConfiguration_NORDEMEXWebServiceUrls));
        
        string IMigrationMetadata.Id
        {
            get { return "201903291200079_Update_SystemConfiguration_NORDEMEXWebServiceUrls"; }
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
            Sql(@"UPDATE System_Configuration SET SystemConfigColumn4 ='http://www.licensing-demo.example/NORDEMEX.Licence.WebServices/LicenceService.asmx' WHERE SystemConfigType='NORDEMEXWebServiceUrls'");
        }
        
        public override void Down()
        {
        }
    }
}
