namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    public sealed partial class Add_SystemConfiguration_AdditionalCustomerTypeLink : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_SystemConfiguration_AdditionalCustomerTypeLink));

        string IMigrationMetadata.Id
        {
            get { return "202001011200112_Add_SystemConfiguration_AdditionalCustomerTypeLink"; }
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
