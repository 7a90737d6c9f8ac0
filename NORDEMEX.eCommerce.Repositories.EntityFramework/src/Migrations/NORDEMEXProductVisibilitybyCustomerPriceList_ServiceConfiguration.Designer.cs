namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class NORDEMEXProductVisibilitybyCustomerPriceList_ServiceConfiguration : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(NORDEMEXProductVisibilitybyCustomerPriceList_ServiceConfiguration));
        
        string IMigrationMetadata.Id
        {
            get { return "201609051200160_NORDEMEXProductVisibilitybyCustomerPriceList_ServiceConfiguration"; }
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
