namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Update_SystemConfiguration_FedexRateAPI_Notes : IMigrationMetadata
    {
        
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_SystemConfiguration_FedexRateAPI_Notes));
        
        string IMigrationMetadata.Id
        {
            get { return "202001151200088_Update_SystemConfiguration_FedexRateAPI_Notes"; }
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
