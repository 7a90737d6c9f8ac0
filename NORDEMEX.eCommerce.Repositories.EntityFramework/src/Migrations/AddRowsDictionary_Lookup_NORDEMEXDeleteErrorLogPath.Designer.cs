namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class AddRowsDictionary_Lookup_NORDEMEXDeleteErrorLogPath : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddRowsDictionary_Lookup_NORDEMEXDeleteErrorLogPath));
        
        string IMigrationMetadata.Id
        {
            get { return "201606151200124_AddRowsDictionary_Lookup_NORDEMEXDeleteErrorLogPath"; }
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
