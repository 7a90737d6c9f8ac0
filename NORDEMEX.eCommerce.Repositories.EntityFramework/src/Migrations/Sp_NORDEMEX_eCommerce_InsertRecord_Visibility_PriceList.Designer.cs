using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
using System.Data.Entity.Infrastructure.Annotations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Sp_NORDEMEX_eCommerce_InsertRecord_Visibility_PriceList : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Sp_NORDEMEX_eCommerce_InsertRecord_Visibility_PriceList));
        
        string IMigrationMetadata.Id
        {
            get { return "201608004200151_Sp_NORDEMEX_eCommerce_InsertRecord_Visibility_PriceList"; }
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
