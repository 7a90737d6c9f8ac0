namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    public sealed partial class Update_WebContent_EmailTemlate_ChangeAddress_AddShipToFields : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_WebContent_EmailTemlate_ChangeAddress_AddShipToFields));

        string IMigrationMetadata.Id
        {
            get { return "202001021200113_Update_WebContent_EmailTemlate_ChangeAddress_AddShipToFields"; }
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
