using System.CodeDom.Compiler;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Add_WebContent_SocialLink : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_WebContent_SocialLink));

        string IMigrationMetadata.Id
        {
            get { return "201806291200259_Add_WebContent_SocialLink"; }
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
