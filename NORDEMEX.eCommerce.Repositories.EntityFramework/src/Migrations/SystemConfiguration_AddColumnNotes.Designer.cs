namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class SystemConfiguration_AddColumnNotes : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(SystemConfiguration_AddColumnNotes));
        
        string IMigrationMetadata.Id
        {
            get { return "201609101200162_SystemConfiguration_AddColumnNotes"; }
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
