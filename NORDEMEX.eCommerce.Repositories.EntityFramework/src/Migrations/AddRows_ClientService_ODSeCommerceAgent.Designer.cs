using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;


namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class AddRows_ClientService_ODSeCommerceAgent : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddRows_ClientService_ODSeCommerceAgent));

        string IMigrationMetadata.Id
        {
            get { return "201705251200200_AddRows_ClientService_ODSeCommerceAgent"; }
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
