namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class AddRowsService_ConfigurationForSAGEv1000v3 : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            Sql(@"Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v3','ImportUsers',1,14,GETDATE(),0,GETDATE(),0,0)");
            Sql(@"Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v3','ImportProducts',1,14,GETDATE(),0,GETDATE(),0,0)");
            Sql(@"Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v3','ImportPriceList',1,14,GETDATE(),0,GETDATE(),0,0)");
            Sql(@"Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v3','ImportPricePointers',1,14,GETDATE(),0,GETDATE(),0,0)");
            Sql(@"Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v3','ImportKits',1,14,GETDATE(),0,GETDATE(),0,0)");
            Sql(@"Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v3','GetSalesOrderDespatches',1,14,GETDATE(),0,GETDATE(),0,0)");
            Sql(@"Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v3','GetInStockFlag',1,14,GETDATE(),0,GETDATE(),0,0)");
            Sql(@"Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v3','PurgeLogs',1,14,GETDATE(),0,GETDATE(),0,0)");

            Sql(@"INSERT [dbo].[Service_Configuration] 
        ([ServiceType], [ServiceName], [Enabled], [PurgeNoOfDays], [DateTimeStamp], [UpdateDateTimeOnFailure], [LatestServiceUpdateDateTimeStamp], [LoggingEnabled], [IntervalMinutes], [Flag], [IntervalHours]) VALUES
        (N'Sagev1000v3', N'ImportUserAddresses', 1, 14, GetDate(), 1,CAST(N'1900-01-01 00:00:00.000' AS DateTime), 0, 0, N'I', NULL)");

            Sql(@"INSERT [dbo].[Service_Configuration] 
        ([ServiceType], [ServiceName], [Enabled], [PurgeNoOfDays], [DateTimeStamp], [UpdateDateTimeOnFailure], [LatestServiceUpdateDateTimeStamp], [LoggingEnabled], [IntervalMinutes], [Flag], [IntervalHours]) VALUES
        (N'Sagev1000v3', N'ImportCustomerMedia', 1, 14, GetDate(), 1,CAST(N'1900-01-01 00:00:00.000' AS DateTime), 0, 0, N'I', NULL)");
        }
        
        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "201610251200181_AddRowsService_ConfigurationForSAGEv1000v3"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(AddRowsService_ConfigurationForSAGEv1000v3));
    }
}
