/*
 * Adds one Service_Configuration row for the SapB1 ImportProductUOM service, enabled with
 * PurgeNoOfDays 14 and both timestamps set to the server's current time.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Add_ServiceConfiguration_ImportProductUOM : DbMigration
    {
        public override void Up()
        {
            // The NOT EXISTS check on ServiceName stops a second run from inserting a duplicate
            // row.
            Sql(@"IF NOT EXISTS (SELECT 1 FROM Service_Configuration WHERE ServiceName = 'ImportProductUOM')
                BEGIN
	                INSERT INTO Service_Configuration (
		                ServiceType,
		                ServiceName,
		                Enabled,
		                PurgeNoOfDays,
		                DateTimeStamp,
		                UpdateDateTimeOnFailure,
		                LatestServiceUpdateDateTimeStamp,
		                LoggingEnabled,
		                IntervalMinutes,
		                Flag,
		                Alert,
		                FetchRecordsByTypeFlag)
                VALUES
	                ('SapB1','ImportProductUOM',1,14,GETDATE(),1,GETDATE(),1,0,'I',0,'D')
                END");
        }
        
        /// <summary>
        /// Down is empty, so reverting keeps the row.
        /// </summary>
        public override void Down()
        {
        }
    }
}
