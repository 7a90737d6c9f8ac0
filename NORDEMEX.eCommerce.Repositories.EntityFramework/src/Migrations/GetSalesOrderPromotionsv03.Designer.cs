namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class GetSalesOrderPromotionsv03 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(GetSalesOrderPromotionsv03));

        string IMigrationMetadata.Id
        {
            get { return "201603091200111_GetSalesOrderPromotionsv03"; }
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
