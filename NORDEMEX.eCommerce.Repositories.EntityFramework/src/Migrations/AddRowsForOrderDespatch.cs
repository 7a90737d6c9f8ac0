using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
    
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class AddRowsForOrderDespatch : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddRowsForOrderDespatch));
        
        string IMigrationMetadata.Id
        {
            get { return "201512221200079_AddRowsForOrderDespatch"; }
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
          Sql("ALTER TABLE dbo.Carrier ADD TrackingURL NVARCHAR(max) NULL");
		  
		  
		 Sql("\r\n                DECLARE @clientId int\r\n\r\n                DECLARE cur CURSOR FOR SELECT Id FROM  [NORDEMEX.eCommerce.Agent].[dbo].[Client]\r\n                OPEN cur\r\n\r\n                FETCH NEXT FROM cur INTO @clientId\r\n\r\n                WHILE @@FETCH_STATUS = 0 BEGIN\r\n\r\n\t          Insert into [NORDEMEX.eCommerce.Agent].[dbo].[ClientService]\r\n   (AgentGroupId,ClientId,ServiceType,ServiceName,IntervalInSeconds,Enabled,Connection,UserName,Password) \r\n   Values\r\n              (1,@clientId,5,'GetSalesOrderDespatches',120,1,'','','')\r\n\r\n                FETCH NEXT FROM cur INTO @clientId\r\n                END\r\n                CLOSE cur    \r\n                DEALLOCATE cur\r\n                ");
				
				 Sql("Insert into [Service_Configuration]\r\n    (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes) \r\n   Values\r\n   ('Sagev1000','GetSalesOrderDespatches',1,14,GETDATE(),0,GETDATE(),0,0)");
        }
        
        public override void Down()
        {
        }
    }
}
