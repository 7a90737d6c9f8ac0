namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class AddRow_System_Configuration_HideEstimatedDeliveryOption : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddRow_System_Configuration_HideEstimatedDeliveryOption));
        
        string IMigrationMetadata.Id
        {
            get { return "201710301200234_AddRow_System_Configuration_HideEstimatedDeliveryOption"; }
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
