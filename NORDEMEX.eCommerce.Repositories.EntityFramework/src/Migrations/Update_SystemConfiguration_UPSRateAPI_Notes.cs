using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Update_SystemConfiguration_UPSRateAPI_Notes : DbMigration, IMigrationMetadata
    {
        string IMigrationMetadata.Id
        {
            get { return "202001151200089_Update_SystemConfiguration_UPSRateAPI_Notes"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_SystemConfiguration_UPSRateAPI_Notes));

        public override void Up()
        {
            Sql(@"
                    UPDATE System_Configuration SET
                    SystemConfigColumn6 ='https://wwwcie.ups.com/webservices/TimeInTransit',
                    SystemConfigColumn7 ='50',
                    SystemConfigColumn8 ='false',
                    SystemConfigColumn9 ='C:\\NORDEMEX\\Logs\\LogUPSXml',
                    Notes = '1 = Use UPS API (true/false) 2 = Username 3 = Password 4 = Access License Number 5 = Rate URL (Sandbox - https://wwwcie.ups.com/webservices/Rate) (Production - https://onlinetools.ups.com/webservices/Rate) 6 = TimeInTransit URL (keep empty if do not want to calc delivery date from UPS) (Sandbox - https://wwwcie.ups.com/webservices/TimeInTransit) (Production - https://onlinetools.ups.com/webservices/TimeInTransit) 7 = Maximum Parcel Weight Value 8 = Logging Enabled (true/false) 9 = Logging File Path (C:\\NORDEMEX\\Logs\\LogUPSXml)',
                    DateTimeStamp = GETDATE()
                    WHERE SystemConfigType = 'UPS'
                ");
        }
        
        public override void Down()
        {
        }
    }
}
