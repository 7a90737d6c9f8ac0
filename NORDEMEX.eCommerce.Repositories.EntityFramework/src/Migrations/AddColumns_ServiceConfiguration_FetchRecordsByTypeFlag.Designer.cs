namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class AddColumns_ServiceConfiguration_FetchRecordsByTypeFlag : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddColumns_ServiceConfiguration_FetchRecordsByTypeFlag));
        
        string IMigrationMetadata.Id
        {
            get { return "201710131200228_AddColumns_ServiceConfiguration_FetchRecordsByTypeFlag"; }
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
