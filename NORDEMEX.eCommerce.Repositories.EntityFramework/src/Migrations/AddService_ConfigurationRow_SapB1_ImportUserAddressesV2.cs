/*
 * Registers the ImportUserAddressesV2 service in Service_Configuration for the SapB1 service type,
 * mirroring the Sagev1000v2 row.
 */
using System.Data.Entity;
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class AddService_ConfigurationRow_SapB1_ImportUserAddressesV2 : DbMigration
    {
        public override void Up()
        {
            // Values, in column order: enabled, 14 purge days, the current time stamp,
            // update-on-failure on, a fixed baseline last-update time, logging off, 0 interval
            // minutes, flag 'I' and no interval hours.
            Sql(@"INSERT [dbo].[Service_Configuration] 
([ServiceType], [ServiceName], [Enabled], [PurgeNoOfDays], [DateTimeStamp], [UpdateDateTimeOnFailure], [LatestServiceUpdateDateTimeStamp], [LoggingEnabled], [IntervalMinutes], [Flag], [IntervalHours])
 VALUES
 (N'SapB1', N'ImportUserAddressesV2', 1, 14, GetDate(), 1,CAST(N'1900-01-01 00:00:00.000' AS DateTime), 0, 0, N'I', NULL)");
        }
        
        public override void Down()
        {
        }
    }
}
