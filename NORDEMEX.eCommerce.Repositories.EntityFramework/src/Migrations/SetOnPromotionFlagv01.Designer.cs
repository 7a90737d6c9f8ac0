using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class SetOnPromotionFlagv01 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(SetOnPromotionFlagv01));
        
        string IMigrationMetadata.Id
        {
            get { return "201601261200096_SetOnPromotionFlagv01"; }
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
