namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class AddRow_Service_Configuration_PurgeGuestUsers_NORDEMEXTasks : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddRow_Service_Configuration_PurgeGuestUsers_NORDEMEXTasks));
        
        string IMigrationMetadata.Id
        {
            get { return "201711111200225_AddRow_Service_Configuration_PurgeGuestUsers_NORDEMEXTasks"; }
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
