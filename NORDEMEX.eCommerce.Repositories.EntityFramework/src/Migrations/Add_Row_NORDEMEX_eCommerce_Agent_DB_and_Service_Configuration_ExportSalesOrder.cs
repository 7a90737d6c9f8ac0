namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Add_Row_NORDEMEX_eCommerce_Agent_DB_and_Service_Configuration_ExportSalesOrder : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_Row_NORDEMEX_eCommerce_Agent_DB_and_Service_Configuration_ExportSalesOrder));

        public override void Up()
        {
            Sql("DECLARE @clientId int\r\n    DECLARE cur CURSOR FOR SELECT Id FROM  [NORDEMEX.eCommerce.Agent].[dbo].[Client]\r\n\t\tOPEN cur\r\n\t\t\tFETCH NEXT FROM cur INTO @clientId\r\n\t\t\tWHILE @@FETCH_STATUS = 0 BEGIN\r\n\r\n\t\t\t\tif not exists (Select * from [NORDEMEX.eCommerce.Agent].dbo.[ClientService] where ClientId=@clientId and ServiceType=5 and ServiceName='ExportSalesOrder')\r\n\t\t\t\tBegin\r\n\t\t\t\t\tINSERT INTO [NORDEMEX.eCommerce.Agent].dbo.[ClientService] \r\n\t\t\t\t\t([AgentGroupId],\r\n\t\t\t\t\t[ClientId],\r\n\t\t\t\t\t[ServiceType], \r\n\t\t\t\t\t[ServiceName],\r\n\t\t\t\t\t[IntervalInSeconds],\r\n\t\t\t\t\t[Enabled], \r\n\t\t\t\t\t[Connection],\r\n\t\t\t\t\t[UserName],\r\n\t\t\t\t\t[Password])\r\n\t\t\t\t\tVALUES (1,@clientId, 5, N'ExportSalesOrder', 120, 1,'http://203.0.113.10:8080/B1iXcellerator/exec/soap/vP.0010000102.in_WCSX/com.sap.b1i.vplatform.runtime/INB_WS_CALL_SYNC_XPT/INB_WS_CALL_SYNC_XPT.ipo/proc', 'B1iadmin', '<PASSWORD>')\r\n\t\t\t\tEND\r\n\t\t\t\tFETCH NEXT FROM cur INTO @clientId\r\n\t\t\tEND\r\n\t\tCLOSE cur    \r\n    DEALLOCATE cur");

            Sql("if Not Exists(Select * from Service_Configuration where ServiceType='SapB1'and ServiceName='ExportSalesOrderV2')\r\n                BEGIN\r\n                Insert into Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,\r\n                LoggingEnabled,IntervalMinutes,Flag,Alert)\r\n                Values ('ExportSalesOrder','ExportSalesOrderV2',1,365,GETDATE(),1,GETDATE(),0,0,'I',1)\r\n                END\r\n                else\r\n                BEGIN\r\n                Update Service_Configuration set ServiceType='ExportSalesOrder' where ServiceType='SapB1'and ServiceName='ExportSalesOrderV2'\r\n                END");
        }
        
        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "201805161200036_Add_Row_NORDEMEX_eCommerce_Agent_DB_and_Service_Configuration_ExportSalesOrder"; }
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
