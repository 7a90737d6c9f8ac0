namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Add_Row_Service_Config_for_UpdateProductSalesScore_NORDEMEXDeleteErrorLog : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_Row_Service_Config_for_UpdateProductSalesScore_NORDEMEXDeleteErrorLog));
        
        string IMigrationMetadata.Id
        {
            get { return "201810221200262_Add_Row_Service_Config_for_UpdateProductSalesScore_NORDEMEXDeleteErrorLog"; }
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
