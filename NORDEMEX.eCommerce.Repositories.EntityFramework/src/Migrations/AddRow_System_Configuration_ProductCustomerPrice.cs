/*
 * Inserts one enabled Service_Configuration row for the ProductCustomerPrice task, with its purge,
 * interval and logging settings.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRow_System_Configuration_ProductCustomerPrice : DbMigration
    {
        /// <summary>
        /// Registers the ProductCustomerPrice scheduled task in Service_Configuration under
        /// NORDEMEXTasks.
        /// </summary>
        public override void Up()
        {
            // Enabled is 1, PurgeNoOfDays is 15 and IntervalMinutes is 300 (five hours), while
            // IntervalHours is NULL; LoggingEnabled, UpdateDateTimeOnFailure and Alert are 0, and
            // both timestamps take the server time.
            Sql(@"INSERT INTO dbo.Service_Configuration
         ( ServiceType ,
           ServiceName ,
           Enabled ,
           PurgeNoOfDays ,
           DateTimeStamp ,
           UpdateDateTimeOnFailure ,
           LatestServiceUpdateDateTimeStamp ,
           LoggingEnabled ,
           IntervalMinutes ,
           Flag ,
           IntervalHours ,
           Alert
         )
 VALUES  ( N'NORDEMEXTasks' ,
           N'ProductCustomerPrice' ,
           1 ,
           15 ,
           GETDATE() ,
           0 ,
           GETDATE() ,
           0 ,
           300 ,
           N'I' ,
           NULL ,
           0 
         )");
        }
        
        /// <summary>
        /// Down is empty, so a rollback keeps the task row.
        /// </summary>
        public override void Down()
        {
        }
    }
}
