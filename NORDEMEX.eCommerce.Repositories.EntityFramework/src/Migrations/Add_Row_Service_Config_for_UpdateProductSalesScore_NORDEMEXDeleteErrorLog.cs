/*
 * Adds two disabled service configuration rows under the NORDEMEXTasks service type, one for
 * UpdateProductSalesScore and one for NORDEMEXDeleteErrorLog.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Add_Row_Service_Config_for_UpdateProductSalesScore_NORDEMEXDeleteErrorLog : DbMigration
    {
        public override void Up()
        {
            // This row uses IntervalMinutes 720 (twelve hours) with Flag 'I'. Enabled is 0, so the
            // service starts switched off.
            Sql(@"Insert Into Service_Configuration 
                    (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,
                    LoggingEnabled,IntervalMinutes,Flag,Alert,FetchRecordsByTypeFlag)
                    Values
                    ('NORDEMEXTasks','UpdateProductSalesScore',0,14,GETDATE(),0,GETDATE(),0,720,'I',0,'D')");

            // This row sets IntervalMinutes to 0 and gives IntervalHours '24:00' with Flag 'T'
            // instead. Neither insert checks whether its row already exists.
            Sql(@"Insert Into Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,
                    DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,IntervalHours,Alert,FetchRecordsByTypeFlag)
                    Values
                    ('NORDEMEXTasks','NORDEMEXDeleteErrorLog',0,14,GETDATE(),0,GETDATE(),0,0,'T','24:00',0,'D')");
        }
        
        public override void Down()
        {
        }
    }
}
