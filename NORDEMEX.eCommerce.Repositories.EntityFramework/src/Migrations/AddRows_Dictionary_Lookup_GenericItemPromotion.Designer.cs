using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
using System.Data.Entity.Infrastructure.Annotations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class AddRows_Dictionary_Lookup_GenericItemPromotion : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddRows_Dictionary_Lookup_GenericItemPromotion));
        
        string IMigrationMetadata.Id
        {
            get { return "201607071200126_AddRows_Dictionary_Lookup_GenericItemPromotion"; }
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
