/*
 * Registers five more service rows in Service_Configuration, one per Sql call, in the order
 * written. Every row has the same service type and the same settings: disabled, a 14-day purge, 0
 * interval minutes and logging on. Only ServiceName tells them apart. No insert checks for an
 * existing row, so running Up twice doubles each entry.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class NewServices_ServiceConfiguration : DbMigration
    {
        public override void Up()
        {
            // This is the first row. DateTimeStamp and LatestServiceUpdateDateTimeStamp both take
            // getdate(), so both start at the time the migration runs.
            Sql(@"
			INSERT INTO [dbo].[Service_Configuration]
           ([ServiceType],[ServiceName],[Enabled],[PurgeNoOfDays],[DateTimeStamp],[UpdateDateTimeOnFailure]
           ,[LatestServiceUpdateDateTimeStamp],[LoggingEnabled],[IntervalMinutes],[Flag]
           ,[IntervalHours],[Alert],[AlertEmailAddress],[FetchRecordsByTypeFlag],[LastUniqueId])
            VALUES
           ('SapB1','CheckItemsExist',0,14,getdate(),1,
            getdate(),1,0,'I',
            null,0,null,'D',null)");
            
            // This is the second row, with values unchanged apart from the name. Each Sql call is
            // a statement of its own, so the rows go in one by one in this order.
            Sql(@"
			INSERT INTO [dbo].[Service_Configuration]
           ([ServiceType],[ServiceName],[Enabled],[PurgeNoOfDays],[DateTimeStamp],[UpdateDateTimeOnFailure]
           ,[LatestServiceUpdateDateTimeStamp],[LoggingEnabled],[IntervalMinutes],[Flag]
           ,[IntervalHours],[Alert],[AlertEmailAddress],[FetchRecordsByTypeFlag],[LastUniqueId])
            VALUES
           ('SapB1','GetItemDetails',0,14,getdate(),1,
            getdate(),1,0,'I',
            null,0,null,'D',null)");
            
            // This is the third row, again with only ServiceName differing from the rows above.
            Sql(@"
			INSERT INTO [dbo].[Service_Configuration]
           ([ServiceType],[ServiceName],[Enabled],[PurgeNoOfDays],[DateTimeStamp],[UpdateDateTimeOnFailure]
           ,[LatestServiceUpdateDateTimeStamp],[LoggingEnabled],[IntervalMinutes],[Flag]
           ,[IntervalHours],[Alert],[AlertEmailAddress],[FetchRecordsByTypeFlag],[LastUniqueId])
            VALUES
           ('SapB1','GetItemPartNos',0,14,getdate(),1,
            getdate(),1,0,'I',
            null,0,null,'D',null)");
            
            // This is the fourth row, with the same flags, purge days and interval values as the
            // others.
            Sql(@"
			INSERT INTO [dbo].[Service_Configuration]
           ([ServiceType],[ServiceName],[Enabled],[PurgeNoOfDays],[DateTimeStamp],[UpdateDateTimeOnFailure]
           ,[LatestServiceUpdateDateTimeStamp],[LoggingEnabled],[IntervalMinutes],[Flag]
           ,[IntervalHours],[Alert],[AlertEmailAddress],[FetchRecordsByTypeFlag],[LastUniqueId])
            VALUES
           ('SapB1','GetItemPrices',0,14,getdate(),1,
            getdate(),1,0,'I',
            null,0,null,'D',null)");
            
            // This is the fifth and last row. To register another service the same way, copy this
            // block and change only ServiceName.
            Sql(@"
			INSERT INTO [dbo].[Service_Configuration]
           ([ServiceType],[ServiceName],[Enabled],[PurgeNoOfDays],[DateTimeStamp],[UpdateDateTimeOnFailure]
           ,[LatestServiceUpdateDateTimeStamp],[LoggingEnabled],[IntervalMinutes],[Flag]
           ,[IntervalHours],[Alert],[AlertEmailAddress],[FetchRecordsByTypeFlag],[LastUniqueId])
            VALUES
           ('SapB1','GetCommPrices',0,14,getdate(),1,
            getdate(),1,0,'I',
            null,0,null,'D',null)");
        }
        
        public override void Down()
        {
        }
    }
}
