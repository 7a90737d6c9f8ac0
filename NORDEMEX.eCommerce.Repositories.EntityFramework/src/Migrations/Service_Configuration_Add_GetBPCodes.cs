namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Service_Configuration_Add_GetBPCodes : DbMigration
    {
        public override void Up()
        {
            //GetBPCodes
            Sql(@"IF NOT EXISTS (SELECT 1 FROM Service_Configuration WHERE ServiceName='GetBPCodes')
            Insert INTO Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                  UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                  VALUES
                  ('SapB1','GetBPCodes',0,14,GETDATE(),1,GETDATE(),1,0,'I',0)");

            //DeleteBPCodes
             Sql(@"IF NOT EXISTS (SELECT 1 FROM Service_Configuration WHERE ServiceName='DeleteBPCodes')
            Insert INTO Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                  UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                  VALUES
                  ('SapB1','DeleteBPCodes',0,14,GETDATE(),1,GETDATE(),1,0,'I',0)");

            Sql(@"IF NOT EXISTS (SELECT 1 FROM Service_Configuration WHERE ServiceName='UpdateItems')
            Insert INTO Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                  UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                  VALUES
                  ('SapB1','UpdateItems',0,14,GETDATE(),1,GETDATE(),1,0,'I',0)");

        }

        public override void Down()
        {
        }
    }
}
