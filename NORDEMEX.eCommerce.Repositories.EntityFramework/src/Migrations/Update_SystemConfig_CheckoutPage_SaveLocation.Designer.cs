namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class Update_SystemConfig_CheckoutPage_SaveLocation : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_SystemConfig_CheckoutPage_SaveLocation));
        
        string IMigrationMetadata.Id
        {
            get { return "202103271200142_Update_SystemConfig_CheckoutPage_SaveLocation.cs"; }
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
