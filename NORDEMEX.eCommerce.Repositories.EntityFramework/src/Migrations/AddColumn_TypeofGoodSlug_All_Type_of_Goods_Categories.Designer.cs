using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;


namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class AddColumn_TypeofGoodSlug_All_Type_of_Goods_Categories : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddColumn_TypeofGoodSlug_All_Type_of_Goods_Categories));

        string IMigrationMetadata.Id
        {
            get { return "201703201200193_AddColumn_TypeofGoodSlug_All_Type_of_Goods_Categories"; }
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
