/*
 * Adds one enabled Service_Configuration row for the SapB1 ExportSalesOrderV2 service that purges
 * after 14 days, sets both timestamps to the current time and turns logging off.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddService_ConfigurationRow_ExportSalesOrderBG2 : DbMigration
    {
        public override void Up()
        {
            Sql(@"Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('SapB1','ExportSalesOrderV2',1,14,GETDATE(),0,GETDATE(),0,0)");
        }
        
        public override void Down()
        {
        }
    }
}
