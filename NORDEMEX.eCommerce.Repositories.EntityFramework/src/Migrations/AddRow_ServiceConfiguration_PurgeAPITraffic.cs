/*
 * Registers a PurgeAPITraffic task under NORDEMEXTasks in Service_Configuration, with
 * PurgeNoOfDays set to 30.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddRow_ServiceConfiguration_PurgeAPITraffic : DbMigration
    {
        public override void Up()
        {
            // IntervalMinutes is 0 and IntervalHours is NULL. LatestServiceUpdateDateTimeStamp
            // gets a fixed early timestamp instead of GetDate(), unlike DateTimeStamp. Alert is
            // not listed, so it takes the column's default or NULL.
            Sql(@"INSERT [dbo].[Service_Configuration] 
            ([ServiceType], [ServiceName], [Enabled], [PurgeNoOfDays], [DateTimeStamp], [UpdateDateTimeOnFailure], [LatestServiceUpdateDateTimeStamp], [LoggingEnabled], [IntervalMinutes], [Flag], [IntervalHours])
            VALUES
            (N'NORDEMEXTasks', N'PurgeAPITraffic', 1, 30, GetDate(), 1,CAST(N'1900-01-01 00:00:00.000' AS DateTime), 0, 0, N'I', NULL)");
        }
        
        public override void Down()
        {
        }
    }
}
