/*
 * Rewrites the guide text in Notes for FedEx configuration rows and stamps those rows with the
 * current server time.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Update_SystemConfiguration_FedexRateAPI_Notes : DbMigration
    {

        public override void Up()
        {
            // The UPDATE matches on SystemConfigType alone, so every 'FedEx' row is rewritten
            // whatever its categories, and nothing changes if no such row exists. Notes joins
            // eleven numbered entries with CHAR(13), a bare carriage return with no line feed.
            // Each number names a position in the setting's value.
            Sql(@"UPDATE System_Configuration SET
Notes = '1 = Use FedEx API (true/false)' + CHAR(13 ) + '2 = Key' + CHAR(13) + '3 = Password' + CHAR(13) + '4 = Account Number' + CHAR(13) + '5 = Meter Number' + CHAR(13) + '6 = HubId' + CHAR(13) + '7 = Rate URL (Sandbox - https://wsbeta.fedex.com:443/web-services/rate) (Production - https://ws.fedex.com:443/web-services/rate)' + CHAR(13) + '8 = Address Validation URL for residential address check (keep empty if want to pass every address as business) (Sandbox - https://wsbeta.fedex.com:443/web-services/addressvalidation) (Production - https://ws.fedex.com/web-services/addressvalidation)' + CHAR(13) + '9 = Maximum Parcel Weight Value' + CHAR(13) + '10 = Logging Enabled (true/false)' + CHAR(13) + '11 = Logging File Path (C:\\\\NORDEMEX\\\\Logs\\\\LogFedExXml)',
DateTimeStamp = GETDATE()
WHERE SystemConfigType = 'FedEx'");
        }
        
        /// <summary>
        /// Down is empty, so the previous Notes text and timestamp are not restored.
        /// </summary>
        public override void Down()
        {
        }
    }
}
