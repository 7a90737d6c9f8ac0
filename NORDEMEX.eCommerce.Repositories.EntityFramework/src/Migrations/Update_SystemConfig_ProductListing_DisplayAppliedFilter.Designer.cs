namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class Update_SystemConfig_ProductListing_DisplayAppliedFilter : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_SystemConfig_ProductListing_DisplayAppliedFilter));
        
        string IMigrationMetadata.Id
        {
            get { return "202104081200145_Update_SystemConfig_ProductListing_DisplayAppliedFilter"; }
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
