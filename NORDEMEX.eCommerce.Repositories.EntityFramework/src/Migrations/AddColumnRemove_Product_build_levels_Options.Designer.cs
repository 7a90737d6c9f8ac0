using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;


namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class AddColumnRemove_Product_build_levels_Options : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddColumnRemove_Product_build_levels_Options));

        string IMigrationMetadata.Id
        {
            get { return "201705131200198_AddColumnRemove_Product_build_levels_Options"; }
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
