using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Exec_SetOnPromotionFlagv01 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Exec_SetOnPromotionFlagv01));
        
        string IMigrationMetadata.Id
        {
            get { return "201601261200097_Exec_SetOnPromotionFlagv01"; }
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
