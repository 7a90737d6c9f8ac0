/*
 * Registers five ChannelUtility services in Service_Configuration, then enrolls every client of
 * the NORDEMEX.eCommerce.Agent database in the ChannelUtility service. The five inserts share all
 * values except ServiceName, and each is sent as its own Sql batch. The client loop reaches the
 * Agent database by its three-part name. That database must therefore be reachable from the same
 * server connection when the migration runs.
 */
using System.Data.Entity;
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class Add_ServiceConfiguration_Agent_RowsForChannelUtility : DbMigration
    {
        public override void Up()
        {
            // Each service row is enabled with 14 purge days and a 60-minute interval.
            // Update-on-failure is on, logging is off, the flag is 'I', interval hours are null,
            // and a fixed baseline sets the last-update time.
            Sql(@"INSERT [dbo].[Service_Configuration] 
                ([ServiceType], [ServiceName], [Enabled], [PurgeNoOfDays], [DateTimeStamp],
                [UpdateDateTimeOnFailure], [LatestServiceUpdateDateTimeStamp], [LoggingEnabled], [IntervalMinutes], [Flag], [IntervalHours])
                VALUES
                (N'ChannelUtility', N'SendCategoryData', 1, 14, GetDate(), 
                1,CAST(N'1900-01-01 00:00:00.000' AS DateTime), 0, 60, N'I', NULL)");
            // Same settings as the row above; only ServiceName differs.
            Sql(@"INSERT [dbo].[Service_Configuration] 
                ([ServiceType], [ServiceName], [Enabled], [PurgeNoOfDays], [DateTimeStamp],
                [UpdateDateTimeOnFailure], [LatestServiceUpdateDateTimeStamp], [LoggingEnabled], [IntervalMinutes], [Flag], [IntervalHours])
                VALUES
                (N'ChannelUtility', N'SendProductData', 1, 14, GetDate(), 
                1,CAST(N'1900-01-01 00:00:00.000' AS DateTime), 0, 60, N'I', NULL)");
            Sql(@"INSERT [dbo].[Service_Configuration] 
                ([ServiceType], [ServiceName], [Enabled], [PurgeNoOfDays], [DateTimeStamp],
                [UpdateDateTimeOnFailure], [LatestServiceUpdateDateTimeStamp], [LoggingEnabled], [IntervalMinutes], [Flag], [IntervalHours])
                VALUES
                (N'ChannelUtility', N'SendProductDataUpdate', 1, 14, GetDate(), 
                1,CAST(N'1900-01-01 00:00:00.000' AS DateTime), 0, 60, N'I', NULL)");
            // The two order-retrieval services use the same 60-minute settings as the three
            // data-send services above.
            Sql(@"INSERT [dbo].[Service_Configuration] 
                ([ServiceType], [ServiceName], [Enabled], [PurgeNoOfDays], [DateTimeStamp],
                [UpdateDateTimeOnFailure], [LatestServiceUpdateDateTimeStamp], [LoggingEnabled], [IntervalMinutes], [Flag], [IntervalHours])
                VALUES
                (N'ChannelUtility', N'GetAmazonOrders', 1, 14, GetDate(), 
                1,CAST(N'1900-01-01 00:00:00.000' AS DateTime), 0, 60, N'I', NULL)");
            Sql(@"INSERT [dbo].[Service_Configuration] 
                ([ServiceType], [ServiceName], [Enabled], [PurgeNoOfDays], [DateTimeStamp],
                [UpdateDateTimeOnFailure], [LatestServiceUpdateDateTimeStamp], [LoggingEnabled], [IntervalMinutes], [Flag], [IntervalHours])
                VALUES
                (N'ChannelUtility', N'GetEbayOrders', 1, 14, GetDate(), 
                1,CAST(N'1900-01-01 00:00:00.000' AS DateTime), 0, 60, N'I', NULL)");

            // A cursor over every Client Id inserts one ClientService row per client: agent group
            // 1, service type 13, name ChannelUtility, a 60-second interval, enabled, and empty
            // Connection, UserName and Password. Example: clients 1, 2 and 3 produce three rows.
            // With no clients, the first fetch ends the loop before any insert.
            Sql(@"
                DECLARE @clientId int

                DECLARE cur CURSOR FOR SELECT Id FROM  [NORDEMEX.eCommerce.Agent].[dbo].[Client]
                OPEN cur

                FETCH NEXT FROM cur INTO @clientId

                WHILE @@FETCH_STATUS = 0 BEGIN

	           INSERT INTO [NORDEMEX.eCommerce.Agent].dbo.[ClientService] 
                ([AgentGroupId],
                [ClientId],
                [ServiceType], 
                [ServiceName],
                [IntervalInSeconds],
                [Enabled], 
                [Connection],
                [UserName],
                [Password])
                VALUES (1,@clientId, 13, N'ChannelUtility', 60, 1,'', '', '')

                FETCH NEXT FROM cur INTO @clientId
                END
                CLOSE cur    
                DEALLOCATE cur
                ");
        }
        
        public override void Down()
        {
        }
    }
}
