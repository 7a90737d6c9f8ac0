namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class AddRow_Service_Configuration_PurgeGuestUsers_NORDEMEXTasks : DbMigration
    {
        public override void Up()
        {
            Sql(@"If Not Exists (Select * from Service_Configuration where ServiceType = 'NORDEMEXTasks' and ServiceName = 'PurgeGuestUsers')
                    Begin
	                    Insert Into Service_Configuration 
	                    (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,
	                    LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,IntervalHours,Alert)
	                    Values
	                    ('NORDEMEXTasks','PurgeGuestUsers',0,14,GETDATE(),0,
	                    GETDATE(),0,0,'T','23:59',0)
                    End");
            
        }
        
        public override void Down()
        {
            
        }
    }
}
