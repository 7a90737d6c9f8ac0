namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Services_Column_OutofStockLeadTime_RenameTo_LeadTime : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Services_Column_OutofStockLeadTime_RenameTo_LeadTime));
        
        string IMigrationMetadata.Id
        {
            get { return "201609061200160_Services_Column_OutofStockLeadTime_RenameTo_LeadTime"; }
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
