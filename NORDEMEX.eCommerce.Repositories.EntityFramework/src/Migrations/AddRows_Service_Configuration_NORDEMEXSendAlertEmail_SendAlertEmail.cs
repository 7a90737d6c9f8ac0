namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddRows_Service_Configuration_NORDEMEXSendAlertEmail_SendAlertEmail : DbMigration
    {
        public override void Up()
        {
            // No existence check, so each run adds another NORDEMEXSendAlertEmail row. Both
            // timestamps take the insert time from GETDATE().
            Sql(@"Insert into Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,
                LoggingEnabled,IntervalMinutes,Flag,IntervalHours,Alert)
             Values
             ('NORDEMEXSendAlertEmail','NORDEMEXSendAlertEmail',1,14,GETDATE(),1,GETDATE(),0,0,'I',NULL,0)");
        }
        
        public override void Down()
        {
        }
    }
}
