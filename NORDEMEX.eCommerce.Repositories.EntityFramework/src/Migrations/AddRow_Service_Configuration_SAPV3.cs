namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class AddRow_Service_Configuration_SAPV3 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddRow_Service_Configuration_SAPV3));

        public override void Up()
        {
            Sql(@"DELETE dea FROM Data_Exchange_Audit dea
            INNER JOIN data_exchange de On de.DataExchangeId=dea.DataExchangeId
            INNER JOIN Service_Configuration sc ON sc.ServiceConfigurationId=de.ServiceConfigurationId
            WHERE sc.ServiceType='SapB1'");

            Sql(@"DELETE dem FROM Data_Exchange_Message dem
            INNER JOIN data_exchange de On de.DataExchangeId=dem.DataExchangeId
            INNER JOIN Service_Configuration sc ON sc.ServiceConfigurationId=de.ServiceConfigurationId
            WHERE sc.ServiceType='SapB1'");

            Sql(@"DELETE de FROM data_exchange de
                INNER JOIN Service_Configuration sc
                ON sc.ServiceConfigurationId=de.ServiceConfigurationId
                WHERE sc.ServiceType='SapB1'");

            Sql("Delete From Service_Configuration where ServiceType='SapB1'");

            Sql(@"Insert Into Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                    UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                    Values ('SapB1','ImportPricePointers',0,14,GETDATE(),0,GETDATE(),1,0,'I',0)");

            Sql(@"Insert Into Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                    UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                    Values ('SapB1','ImportUsersV3',0,14,GETDATE(),0,GETDATE(),1,0,'I',0)");

            Sql(@"Insert Into Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                    UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                    Values ('SapB1','ImportPriceListV3',0,14,GETDATE(),0,GETDATE(),1,0,'I',0)");

            Sql(@"Insert Into Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                    UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                    Values ('SapB1','ExportSalesOrderV4',0,14,GETDATE(),0,GETDATE(),1,0,'I',0)");

            Sql(@"Insert Into Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                    UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                    Values ('SapB1','ImportProductsV2',0,14,GETDATE(),0,GETDATE(),1,0,'I',0)");

            Sql(@"Insert Into Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                    UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                    Values ('SapB1','ImportInStockFlag',0,14,GETDATE(),0,GETDATE(),1,0,'I',0)");

            Sql(@"Insert Into Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                    UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                    Values ('SapB1','ImportUserAddressesV3',0,14,GETDATE(),0,GETDATE(),1,0,'I',0)");
            
            Sql(@"Insert Into Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                    UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                    Values ('SapB1','PurgeLogs',0,14,GETDATE(),0,GETDATE(),1,0,'I',0)");
            
            Sql(@"Insert Into Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                    UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                    Values ('SapB1','ExportSalesOrderV3',0,14,GETDATE(),0,GETDATE(),1,0,'I',0)");
        }
        
        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "201807241200046_AddRow_Service_Configuration_SAPV3"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
