/*
 * Reruns the ten-task batch of the AddUpdateRow_ServiceConfiguration_ServiceType migration. Its Id
 * reuses that migration's name but with a later timestamp prefix, so the migration history records
 * it as a separate entry. That means it still runs on databases where the earlier migration was
 * already applied. The trailing 1 in the class name only keeps the two C# classes apart.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddUpdateRow_ServiceConfiguration_ServiceType1 : DbMigration
    {
        /// <summary>
        /// These are the insert defaults, repeated from the earlier batch. PurgeNoOfDays is 30 for
        /// PurgeAPITraffic, 15 for PurgeOrderHistory, ProductCustomerPrice and
        /// RetryFailedTransferedOrders, and 14 for the rest. UpdateDateTimeOnFailure is 1 for
        /// PurgeAPITraffic, NORDEMEXSendAlertEmail, SendAbandonEmail and ProductLinktoMedia.
        /// LoggingEnabled is 1 for SetIsOnPromotionFlag, UpdateGoogleProductFeeds, UpdateSubscriber
        /// and ProductLinktoMedia. UpdateSubscriber keeps its Flag 'T' and IntervalHours '23:00'
        /// pairing.
        /// </summary>
        public override void Up()
        {
            // Each block checks for the name before inserting, so running this after the earlier
            // migration adds no rows. It only sets ServiceType to NORDEMEXTasks again. On a
            // database that lacks any of these tasks, it inserts them disabled with the defaults
            // listed below.
            Sql(@"IF NOT EXISTS(SELECT *FROM dbo.Service_Configuration WHERE ServiceName='PurgeOrderHistory')
INSERT INTO dbo.Service_Configuration
        ( ServiceType , ServiceName , [Enabled] , PurgeNoOfDays , DateTimeStamp , UpdateDateTimeOnFailure , LatestServiceUpdateDateTimeStamp ,LoggingEnabled , IntervalMinutes , Flag , Alert)
VALUES  ( N'NORDEMEXTasks' , N'PurgeOrderHistory' , 0 , 15 , GETDATE() , 0 , GETDATE() , 0 , 120 , N'I' , 0 )
ELSE
UPDATE dbo.Service_Configuration SET ServiceType='NORDEMEXTasks' WHERE ServiceName='PurgeOrderHistory'


IF NOT EXISTS (SELECT *FROM dbo.Service_Configuration WHERE ServiceName='PurgeAPITraffic')
INSERT INTO dbo.Service_Configuration
        ( ServiceType , ServiceName , [Enabled] , PurgeNoOfDays , DateTimeStamp , UpdateDateTimeOnFailure , LatestServiceUpdateDateTimeStamp ,LoggingEnabled , IntervalMinutes , Flag , Alert)
VALUES  ( N'NORDEMEXTasks' , N'PurgeAPITraffic' , 0 , 30 , GETDATE() , 1 , GETDATE() , 0 , 0 , N'I' , 0 )
ELSE
UPDATE dbo.Service_Configuration SET ServiceType='NORDEMEXTasks' WHERE ServiceName='PurgeAPITraffic'


IF NOT EXISTS (SELECT *FROM dbo.Service_Configuration WHERE ServiceName='NORDEMEXSendAlertEmail')
INSERT INTO dbo.Service_Configuration
        ( ServiceType , ServiceName , [Enabled] , PurgeNoOfDays , DateTimeStamp , UpdateDateTimeOnFailure , LatestServiceUpdateDateTimeStamp ,LoggingEnabled , IntervalMinutes , Flag , Alert)
VALUES  ( N'NORDEMEXTasks' , N'NORDEMEXSendAlertEmail' , 0 , 14 , GETDATE() , 1 , GETDATE() , 0 , 0 , N'I' , 0 )
ELSE
UPDATE dbo.Service_Configuration SET ServiceType='NORDEMEXTasks' WHERE ServiceName='NORDEMEXSendAlertEmail'


IF NOT EXISTS (SELECT *FROM dbo.Service_Configuration WHERE ServiceName='SetIsOnPromotionFlag')
INSERT INTO dbo.Service_Configuration
        ( ServiceType , ServiceName , [Enabled] , PurgeNoOfDays , DateTimeStamp , UpdateDateTimeOnFailure , LatestServiceUpdateDateTimeStamp ,LoggingEnabled , IntervalMinutes , Flag , Alert)
VALUES  ( N'NORDEMEXTasks' , N'SetIsOnPromotionFlag' , 0 , 14 , GETDATE() , 0 , GETDATE() , 1 , 1440 , N'I' , 0 )
ELSE
UPDATE dbo.Service_Configuration SET ServiceType='NORDEMEXTasks' WHERE ServiceName='SetIsOnPromotionFlag'


IF NOT EXISTS (SELECT *FROM dbo.Service_Configuration WHERE ServiceName='ProductCustomerPrice')
INSERT INTO dbo.Service_Configuration
        ( ServiceType , ServiceName , [Enabled] , PurgeNoOfDays , DateTimeStamp , UpdateDateTimeOnFailure , LatestServiceUpdateDateTimeStamp ,LoggingEnabled , IntervalMinutes , Flag , Alert)
VALUES  ( N'NORDEMEXTasks' , N'ProductCustomerPrice' , 0 , 15 , GETDATE() , 0 , GETDATE() , 0 , 300 , N'I' , 0 )
ELSE
UPDATE dbo.Service_Configuration SET ServiceType='NORDEMEXTasks' WHERE ServiceName='ProductCustomerPrice'


IF NOT EXISTS (SELECT *FROM dbo.Service_Configuration WHERE ServiceName='SendAbandonEmail')
INSERT INTO dbo.Service_Configuration
        ( ServiceType , ServiceName , [Enabled] , PurgeNoOfDays , DateTimeStamp , UpdateDateTimeOnFailure , LatestServiceUpdateDateTimeStamp ,LoggingEnabled , IntervalMinutes , Flag , Alert)
VALUES  ( N'NORDEMEXTasks' , N'SendAbandonEmail' , 0 , 14 , GETDATE() , 1 , GETDATE() , 0 , 120 , N'I' , 0 )
ELSE
UPDATE dbo.Service_Configuration SET ServiceType='NORDEMEXTasks' WHERE ServiceName='SendAbandonEmail'


IF NOT EXISTS (SELECT *FROM dbo.Service_Configuration WHERE ServiceName='UpdateGoogleProductFeeds')
INSERT INTO dbo.Service_Configuration
        ( ServiceType , ServiceName , [Enabled] , PurgeNoOfDays , DateTimeStamp , UpdateDateTimeOnFailure , LatestServiceUpdateDateTimeStamp ,LoggingEnabled , IntervalMinutes , Flag , Alert)
VALUES  ( N'NORDEMEXTasks' , N'UpdateGoogleProductFeeds' , 0 , 14 , GETDATE() , 0 , GETDATE() , 1 , 0 , N'I' , 0 )
ELSE
UPDATE dbo.Service_Configuration SET ServiceType='NORDEMEXTasks' WHERE ServiceName='UpdateGoogleProductFeeds'


IF NOT EXISTS (SELECT *FROM dbo.Service_Configuration WHERE ServiceName='UpdateSubscriber')
INSERT INTO dbo.Service_Configuration
        ( ServiceType , ServiceName , [Enabled] , PurgeNoOfDays , DateTimeStamp , UpdateDateTimeOnFailure , LatestServiceUpdateDateTimeStamp ,LoggingEnabled , IntervalMinutes , Flag ,IntervalHours , Alert)
VALUES  ( N'NORDEMEXTasks' , N'UpdateSubscriber' , 0 , 14 , GETDATE() , 0 , GETDATE() , 1 , 0 , N'T', '23:00' , 0 )
ELSE
UPDATE dbo.Service_Configuration SET ServiceType='NORDEMEXTasks' WHERE ServiceName='UpdateSubscriber'


IF NOT EXISTS (SELECT *FROM dbo.Service_Configuration WHERE ServiceName='ProductLinktoMedia')
INSERT INTO dbo.Service_Configuration
        ( ServiceType , ServiceName , [Enabled] , PurgeNoOfDays , DateTimeStamp , UpdateDateTimeOnFailure , LatestServiceUpdateDateTimeStamp ,LoggingEnabled , IntervalMinutes , Flag , Alert)
VALUES  ( N'NORDEMEXTasks' , N'ProductLinktoMedia' , 0 , 14 , GETDATE() , 1 , GETDATE() , 1 , 0 , N'I' , 0 )
ELSE
UPDATE dbo.Service_Configuration SET ServiceType='NORDEMEXTasks' WHERE ServiceName='ProductLinktoMedia'


IF NOT EXISTS (SELECT *FROM dbo.Service_Configuration WHERE ServiceName='RetryFailedTransferedOrders')
INSERT INTO dbo.Service_Configuration
        ( ServiceType , ServiceName , [Enabled] , PurgeNoOfDays , DateTimeStamp , UpdateDateTimeOnFailure , LatestServiceUpdateDateTimeStamp ,LoggingEnabled , IntervalMinutes , Flag , Alert)
VALUES  ( N'NORDEMEXTasks' , N'RetryFailedTransferedOrders' , 0 , 15 , GETDATE() , 0 , GETDATE() , 0 , 120 , N'I' , 0 )
ELSE
UPDATE dbo.Service_Configuration SET ServiceType='NORDEMEXTasks' WHERE ServiceName='RetryFailedTransferedOrders' ");
        }
        
        /// <summary>
        /// Down is empty, so rolling back past this migration changes no Service_Configuration
        /// rows.
        /// </summary>
        public override void Down()
        {
        }
    }
}
