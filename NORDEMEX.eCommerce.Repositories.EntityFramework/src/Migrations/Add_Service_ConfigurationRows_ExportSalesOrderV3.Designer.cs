namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class Add_Service_ConfigurationRows_ExportSalesOrderV3 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_Service_ConfigurationRows_ExportSalesOrderV3));
        
        string IMigrationMetadata.Id
        {
            get { return "201710191200232_Add_Service_ConfigurationRows_ExportSalesOrderV3"; }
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
