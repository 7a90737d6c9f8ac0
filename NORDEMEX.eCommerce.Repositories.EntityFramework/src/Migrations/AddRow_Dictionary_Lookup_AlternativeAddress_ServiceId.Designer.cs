using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
using System.Data.Entity.Infrastructure.Annotations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class AddRow_Dictionary_Lookup_AlternativeAddress_ServiceId : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddRow_Dictionary_Lookup_AlternativeAddress_ServiceId));
        
        string IMigrationMetadata.Id
        {
            get { return "201607131200146_AddRow_Dictionary_Lookup_AlternativeAddress_ServiceId"; }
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
