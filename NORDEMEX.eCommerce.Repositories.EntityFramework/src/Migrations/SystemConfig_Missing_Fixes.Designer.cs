namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class SystemConfig_Missing_Fixes : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(SystemConfig_Missing_Fixes));
        
        string IMigrationMetadata.Id
        {
            get { return "202103051200134_SystemConfig_Missing_Fixes"; }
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
