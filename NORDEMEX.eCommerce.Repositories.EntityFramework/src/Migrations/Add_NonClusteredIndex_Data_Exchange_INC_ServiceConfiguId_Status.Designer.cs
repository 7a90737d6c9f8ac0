namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Add_NonClusteredIndex_Data_Exchange_INC_ServiceConfiguId_Status : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_NonClusteredIndex_Data_Exchange_INC_ServiceConfiguId_Status));
        
        string IMigrationMetadata.Id
        {
            get { return "201807051200043_Add_NonClusteredIndex_Data_Exchange_INC_ServiceConfiguId_Status"; }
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
