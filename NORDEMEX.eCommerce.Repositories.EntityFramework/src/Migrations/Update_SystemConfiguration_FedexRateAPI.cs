namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Update_SystemConfiguration_FedexRateAPI : DbMigration
    {
        public override void Up()
        {
            Sql(@"
                    UPDATE System_Configuration SET
                    SystemConfigColumn5 ='https://wwwcie.ups.com/webservices/Rate',
                    Notes = '1 = Use UPS API (true/false) 2 = Username 3 = Password 4 = Access License Number 5 = Rate URL (Sandbox - https://wwwcie.ups.com/webservices/Rate) (Production - https://onlinetools.ups.com/webservices/Rate) 6 = Maximum Parcel Weight Value 7 = Logging Enabled (true/false) 8 = Logging File Path (C:\\NORDEMEX\\Logs\\LogUPSXml)',
                    DateTimeStamp = GETDATE()
                    WHERE SystemConfigType = 'UPS'
                ");

            Sql(@"
                    UPDATE System_Configuration SET
                    SystemConfigType = 'FedEx',
                    SystemConfigColumn7 ='https://wsbeta.fedex.com:443/web-services/rate',
                    Notes = '1 = Use Fedex API (true/false)' + CHAR(13 ) + '2 = Key' + CHAR(13) + '3 = Password' + CHAR(13) + '4 = Account Number' + CHAR(13) + '5 = Meter Number' + CHAR(13) + '6 = HubId' + CHAR(13) + '7 = Rate URL (Sandbox - https://wsbeta.fedex.com:443/web-services/rate) (Production - https://ws.fedex.com:443/web-services/rate)' + CHAR(13) + '8 = Address Validation URL for residential address check (keep empty if want to pass every address as business) (Sandbox - https://wsbeta.fedex.com:443/web-services/addressvalidation) (Production - https://ws.fedex.com:443/webservices/addressvalidation)' + CHAR(13) + '9 = Maximum Parcel Weight Value' + CHAR(13) + '10 = Logging Enabled (true/false)' + CHAR(13) + '11 = Logging File Path (C:\\NORDEMEX\\Logs\\LogFedexXml)',
                    DateTimeStamp = GETDATE()
                    WHERE SystemConfigType = 'Fedex'
                ");

        }

        public override void Down()
        {
        }
    }
}
