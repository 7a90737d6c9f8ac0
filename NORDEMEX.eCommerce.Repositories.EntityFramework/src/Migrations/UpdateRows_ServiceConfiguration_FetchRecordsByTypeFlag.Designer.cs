namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class UpdateRows_ServiceConfiguration_FetchRecordsByTypeFlag : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(UpdateRows_ServiceConfiguration_FetchRecordsByTypeFlag));
        
        string IMigrationMetadata.Id
        {
            get { return "201710131200229_UpdateRows_ServiceConfiguration_FetchRecordsByTypeFlag"; }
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
