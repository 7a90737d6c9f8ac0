/*
 * Registers one disabled service row in Service_Configuration for importing product builds.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class ImportProductBuilds_ServiceConfiguration : DbMigration
    {
        public override void Up()
        {
            // Enabled 0 leaves the service off until changed, PurgeNoOfDays is 14 and
            // IntervalMinutes is 0. There is no existence check, so a rerun adds a duplicate row.
            Sql(@"
			INSERT INTO [dbo].[Service_Configuration]
           ([ServiceType],[ServiceName],[Enabled],[PurgeNoOfDays],[DateTimeStamp],[UpdateDateTimeOnFailure]
           ,[LatestServiceUpdateDateTimeStamp],[LoggingEnabled],[IntervalMinutes],[Flag]
           ,[IntervalHours],[Alert],[AlertEmailAddress],[FetchRecordsByTypeFlag],[LastUniqueId])
            VALUES
           ('SapB1','ImportProductBuilds',0,14,getdate(),1,
            getdate(),1,0,'I',
            null,0,null,'D',null)");
        }
        
        public override void Down()
        {
        }
    }
}
