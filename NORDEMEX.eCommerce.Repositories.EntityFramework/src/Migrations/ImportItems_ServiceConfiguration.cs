/*
 * Registers two service rows in Service_Configuration that share one service type. Both are
 * created disabled, with a 14-day purge and identical scheduling values, and they differ only in
 * ServiceName.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class ImportItems_ServiceConfiguration : DbMigration
    {
        public override void Up()
        {
            // The insert has no existence check, so each run of Up adds another row. Both
            // timestamps start at the current server time.
            Sql(@"
			INSERT INTO [dbo].[Service_Configuration]
           ([ServiceType],[ServiceName],[Enabled],[PurgeNoOfDays],[DateTimeStamp],[UpdateDateTimeOnFailure]
           ,[LatestServiceUpdateDateTimeStamp],[LoggingEnabled],[IntervalMinutes],[Flag]
           ,[IntervalHours],[Alert],[AlertEmailAddress],[FetchRecordsByTypeFlag],[LastUniqueId])
            VALUES
           ('SapB1','ExportItems',0,14,getdate(),1,
            getdate(),1,0,'I',
            null,0,null,'D',null)");
            // Uses the same column list and values as the row above; only the service name
            // changes.
            Sql(@"
			INSERT INTO [dbo].[Service_Configuration]
           ([ServiceType],[ServiceName],[Enabled],[PurgeNoOfDays],[DateTimeStamp],[UpdateDateTimeOnFailure]
           ,[LatestServiceUpdateDateTimeStamp],[LoggingEnabled],[IntervalMinutes],[Flag]
           ,[IntervalHours],[Alert],[AlertEmailAddress],[FetchRecordsByTypeFlag],[LastUniqueId])
            VALUES
           ('SapB1','ExportPartNos',0,14,getdate(),1,
            getdate(),1,0,'I',
            null,0,null,'D',null)");
        }
        
        public override void Down()
        {
        }
    }
}
