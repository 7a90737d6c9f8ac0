using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;


namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Update_System_Configuration_ChannelUtitity : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_System_Configuration_ChannelUtitity));

        string IMigrationMetadata.Id
        {
            get { return "201705121200201_Update_System_Configuration_ChannelUtitity"; }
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
