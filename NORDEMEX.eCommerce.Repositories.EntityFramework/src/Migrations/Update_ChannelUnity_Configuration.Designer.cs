using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Update_ChannelUnity_Configuration : DbMigration, IMigrationMetadata
    {
        string IMigrationMetadata.Id
        {
            get { return "202003301200096_Update_ChannelUnity_Configuration"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_ChannelUnity_Configuration));

        public override void Up()
        {
            Sql(@"
                    Update System_Configuration set SystemConfigColumn14='false', Notes='SystemConfigColumn1 = Merchant Name
SystemConfigColumn2 = User Name
SystemConfigColumn3 = Password
SystemConfigColumn4 = API Key
SystemConfigColumn5 = Website URL
SystemConfigColumn6 = Store Name
SystemConfigColumn7 = Amazon VisibiltyId
SystemConfigColumn8 = Ebay VisibilityId
SystemConfigColumn9 = DeliveryChargeId
SystemConfigColumn10 = Amazon SubscriptionId
SystemConfigColumn11 = Ebay SubscriptionId
SystemConfigColumn12 = StockValue
SystemConfigColumn13 = Use prices from Channel Unity (true/false)
SystemConfigColumn14 = Update Listing Settings (true/false)',
ReleaseVersion = '5.2.0_DEV',
SetupOnSite = 0
WHERE SystemConfigType='ChannelUnity'
                ");
        }
        
        public override void Down()
        {
        }
    }
}
