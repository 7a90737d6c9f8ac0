/*
 * Registers an enabled PurgeLogs service for the Sagev1000 service type, with logging off and a
 * 14-day purge window.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class ServiceConfigurationInsertSagePurgeLogs : DbMigration
    {
        public override void Up()
        {
            // Both timestamps take the server's current time, and IntervalMinutes is 0.
            Sql(@"Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000','PurgeLogs',1,14,GETDATE(),0,GETDATE(),0,0)");
        }
        
        public override void Down()
        {
        }
    }
}
