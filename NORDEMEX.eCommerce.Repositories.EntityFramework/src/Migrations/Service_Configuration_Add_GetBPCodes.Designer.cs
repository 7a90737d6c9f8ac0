namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    public sealed partial class Service_Configuration_Add_GetBPCodes : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Service_Configuration_Add_GetBPCodes));

        string IMigrationMetadata.Id
        {
            get { return "202006151200102_Service_Configuration_BPCodes"; }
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
