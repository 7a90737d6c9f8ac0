/*
 * Registers one Service_Configuration row for the ImportUserAddressesV2 service under the
 * Sagev1000v2 service type.
 */
using System.Data.Entity;
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class AddService_ConfigurationRow_Sagev1000v2_ImportUserAddressesV2 : DbMigration
    {
        public override void Up()
        {
            // Apart from ServiceType, the values match the SapB1 row for the same service. It is
            // enabled with 14 purge days and a fixed baseline last-update time. Logging is off,
            // interval minutes are 0 and the flag is 'I'.
            Sql(@"INSERT [dbo].[Service_Configuration] 
([ServiceType], [ServiceName], [Enabled], [PurgeNoOfDays], [DateTimeStamp], [UpdateDateTimeOnFailure], [LatestServiceUpdateDateTimeStamp], [LoggingEnabled], [IntervalMinutes], [Flag], [IntervalHours])
 VALUES
 (N'Sagev1000v2', N'ImportUserAddressesV2', 1, 14, GetDate(), 1,CAST(N'1900-01-01 00:00:00.000' AS DateTime), 0, 0, N'I', NULL)");

        }
        
        public override void Down()
        {
        }
    }
}
