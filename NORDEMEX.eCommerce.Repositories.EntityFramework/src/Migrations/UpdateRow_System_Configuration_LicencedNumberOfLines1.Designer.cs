namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class UpdateRow_System_Configuration_LicencedNumberOfLines1 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(UpdateRow_System_Configuration_LicencedNumberOfLines1));
        
        string IMigrationMetadata.Id
        {
            get { return "201712111200232_UpdateRow_System_Configuration_LicencedNumberOfLines"; }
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
