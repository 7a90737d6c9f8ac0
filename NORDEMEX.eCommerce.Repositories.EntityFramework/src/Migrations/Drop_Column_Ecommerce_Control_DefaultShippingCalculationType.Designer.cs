namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class Drop_Column_Ecommerce_Control_DefaultShippingCalculationType : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Drop_Column_Ecommerce_Control_DefaultShippingCalculationType));
        
        string IMigrationMetadata.Id
        {
            get { return "201711291200241_Drop_Column_Ecommerce_Control_DefaultShippingCalculationType"; }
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
