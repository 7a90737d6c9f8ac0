namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class NonClusteredIndexes_Visibility_PriceList : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(NonClusteredIndexes_Visibility_PriceList));
        
        string IMigrationMetadata.Id
        {
            get { return "201608004200149_NonClusteredIndexes_Visibility_PriceList"; }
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
