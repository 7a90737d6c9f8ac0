/*
 * Registers an enabled Service_Configuration entry for
 * NORDEMEXProductVisibilitybyCustomerPriceList, with 14 in PurgeNoOfDays and logging and alerts
 * off.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class NORDEMEXProductVisibilitybyCustomerPriceList_ServiceConfiguration : DbMigration
    {
        public override void Up()
        {
            // Both timestamps start at the server's current time; IntervalMinutes is 0 while
            // IntervalHours holds the string '23:59'.
            Sql(@"Insert into Service_Configuration(ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,IntervalHours,Alert)
                Values ('NORDEMEXProductVisibilitybyCustomerPriceList','NORDEMEXProductVisibilitybyCustomerPriceList',1,14,GetDate(),1,GetDate(),0,0,'T','23:59',0)");
        }
        
        public override void Down()
        {
        }
    }
}
