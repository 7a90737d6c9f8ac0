namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class SystemConfiguration_AddB2COnlyConfigAvalara : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(SystemConfiguration_AddB2COnlyConfigAvalara));
        
        string IMigrationMetadata.Id
        {
            get { return "201810221200262_SystemConfiguration_AddB2COnlyConfigAvalara"; }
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
