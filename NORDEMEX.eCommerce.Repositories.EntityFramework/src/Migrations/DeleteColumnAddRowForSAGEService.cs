using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
    
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class DeleteColumnAddRowForSAGEService : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(DeleteColumnAddRowForSAGEService));
        
        string IMigrationMetadata.Id
        {
            get { return "201512221200079_DeleteColumnAddRowForSAGEService"; }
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
		 
		 Sql("\r\n                DECLARE @clientId int\r\n\r\n                DECLARE cur CURSOR FOR SELECT Id FROM  [NORDEMEX.eCommerce.Agent].[dbo].[Client]\r\n                OPEN cur\r\n\r\n                FETCH NEXT FROM cur INTO @clientId\r\n\r\n                WHILE @@FETCH_STATUS = 0 BEGIN\r\n\r\n\t          Insert into [NORDEMEX.eCommerce.Agent].[dbo].[ClientService]\r\n\t          (AgentGroupId,ClientId,ServiceType,ServiceName,IntervalInSeconds,Enabled,Connection,UserName,Password) \r\n\t          Values\r\n\t          (1,@clientId,6,'Sage',120,1,'https://backoffice-host.example/Host.svc','NORDEMEX','password')\r\n\r\n                FETCH NEXT FROM cur INTO @clientId\r\n                END\r\n                CLOSE cur    \r\n                DEALLOCATE cur\r\n                ");
        }
        
        public override void Down()
        {
        }
    }
}
