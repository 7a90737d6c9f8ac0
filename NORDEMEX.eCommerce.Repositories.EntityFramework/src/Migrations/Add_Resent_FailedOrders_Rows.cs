namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Add_Resent_FailedOrders_Rows : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_Resent_FailedOrders_Rows));
        
        string IMigrationMetadata.Id
        {
            get { return "201708311200218_Add_Resent_FailedOrders_Rows"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            Sql(@"INSERT INTO [dbo].Service_Configuration
          ( ServiceType ,
          ServiceName ,
          Enabled ,
          PurgeNoOfDays ,
          DateTimeStamp ,
          UpdateDateTimeOnFailure ,
          LatestServiceUpdateDateTimeStamp ,
          LoggingEnabled ,
          IntervalMinutes ,
          Flag ,
          IntervalHours ,
          Alert
        )
VALUES  ( N'NORDEMEXTasks' ,
          N'RetryFailedTransferedOrders' , 
          1 ,
          15 ,
          GETDATE() ,
          0 ,
          GETDATE() ,
          0 , 
          120 , 
          N'I' ,
          NULL ,
          0 
        )");

            Sql(@"Insert Into System_Configuration (SystemConfigType,SystemConfigColumn1,Notes,DateTimeStamp)
                values ('OrderRetryTransferCount','3','1= Order Retry Transfer Count',GETDATE())");
        }
        
        public override void Down()
        {
        }
    }
}
