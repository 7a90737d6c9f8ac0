/*
 * Registers a NORDEMEXDeleteErrorLog service for each client in the separate
 * NORDEMEX.eCommerce.Agent database, walking its Client table with a cursor and inserting one
 * ClientService row per client id.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddRows_AgentDatabase_ClientService_NORDEMEXDeleteErrorLog : DbMigration
    {
        public override void Up()
        {
            // Each row gets AgentGroupId 1, ServiceType 10, a 120-second interval and Enabled 1;
            // nothing checks for an existing row first.
            Sql(@"
                DECLARE @clientId int

                DECLARE cur CURSOR FOR SELECT Id FROM  [NORDEMEX.eCommerce.Agent].[dbo].[Client]
                OPEN cur

                FETCH NEXT FROM cur INTO @clientId

                WHILE @@FETCH_STATUS = 0 BEGIN

	Insert into [NORDEMEX.eCommerce.Agent].dbo.ClientService (AgentGroupId,ClientId,ServiceType,ServiceName,IntervalInSeconds,Enabled)
	           Values (1, @clientId,10,'NORDEMEXDeleteErrorLog',120,1)

                FETCH NEXT FROM cur INTO @clientId
                END
                CLOSE cur    
                DEALLOCATE cur
                ");
        }
        
        public override void Down()
        {
        }
    }
}
