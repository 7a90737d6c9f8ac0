namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Add_Service_ConfigurationRows_Sagev1000v4 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_Service_ConfigurationRows_Sagev1000v4));
        
        string IMigrationMetadata.Id
        {
            get { return "201709191200221_Add_Service_ConfigurationRows_Sagev1000v4"; }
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
            Sql(@"Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v4','ImportUsers',1,14,GETDATE(),0,GETDATE(),0,0)");

            Sql(@"Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v4','ImportProducts',1,14,GETDATE(),0,GETDATE(),0,0)");

            Sql(@"Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v4','ImportPriceList',1,14,GETDATE(),0,GETDATE(),0,0)");

            Sql(@"Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v4','ImportPricePointers',1,14,GETDATE(),0,GETDATE(),0,0)");

            Sql(@"Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v4','ImportKits',1,14,GETDATE(),0,GETDATE(),0,0)");

            Sql(@"Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v4','GetSalesOrderDespatches',1,14,GETDATE(),0,GETDATE(),0,0)");

            Sql(@"Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v4','GetInStockFlag',1,14,GETDATE(),0,GETDATE(),0,0)");

            Sql(@"Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v4','PurgeLogs',1,14,GETDATE(),0,GETDATE(),0,0)");

            Sql(@"INSERT [dbo].[Service_Configuration] 
        ([ServiceType], [ServiceName], [Enabled], [PurgeNoOfDays], [DateTimeStamp], [UpdateDateTimeOnFailure], [LatestServiceUpdateDateTimeStamp], [LoggingEnabled], [IntervalMinutes], [Flag], [IntervalHours]) VALUES
        (N'Sagev1000v4', N'ImportUserAddresses', 1, 14, GetDate(), 1,CAST(N'1900-01-01 00:00:00.000' AS DateTime), 0, 0, N'I', NULL)");

            Sql(@"INSERT [dbo].[Service_Configuration] 
        ([ServiceType], [ServiceName], [Enabled], [PurgeNoOfDays], [DateTimeStamp], [UpdateDateTimeOnFailure], [LatestServiceUpdateDateTimeStamp], [LoggingEnabled], [IntervalMinutes], [Flag], [IntervalHours]) VALUES
        (N'Sagev1000v4', N'ImportCustomerMedia', 1, 14, GetDate(), 1,CAST(N'1900-01-01 00:00:00.000' AS DateTime), 0, 0, N'I', NULL)");

            Sql(@"INSERT[dbo].[Service_Configuration]
        ([ServiceType], [ServiceName], [Enabled], [PurgeNoOfDays], [DateTimeStamp], [UpdateDateTimeOnFailure], [LatestServiceUpdateDateTimeStamp], [LoggingEnabled], [IntervalMinutes], [Flag], [IntervalHours]) VALUES
        (N'Sagev1000v4', N'ExportSalesOrder', 1, 14, GetDate(), 1,CAST(N'1900-01-01 00:00:00.000' AS DateTime), 0, 0, N'I', NULL)");
        }
        
        public override void Down()
        {
        }
    }
}
