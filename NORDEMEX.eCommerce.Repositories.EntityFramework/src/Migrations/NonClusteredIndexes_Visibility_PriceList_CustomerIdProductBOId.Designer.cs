namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class NonClusteredIndexes_Visibility_PriceList_CustomerIdProductBOId : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(NonClusteredIndexes_Visibility_PriceList_CustomerIdProductBOId));
        
        string IMigrationMetadata.Id
        {
            get { return "201612161200179_NonClusteredIndexes_Visibility_PriceList_CustomerIdProductBOId"; }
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
