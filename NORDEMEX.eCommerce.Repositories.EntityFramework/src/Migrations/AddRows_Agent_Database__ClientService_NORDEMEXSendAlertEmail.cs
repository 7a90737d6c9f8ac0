namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddRows_Agent_Database__ClientService_NORDEMEXSendAlertEmail : DbMigration
    {
        public override void Up()
        {
            // Adds one NORDEMEXSendAlertEmail row per Client, in agent group 1 every 120 seconds.
            // With no clients it inserts nothing. It has no existence check, so a rerun duplicates
            // rows. The three-part name requires the Agent database on the same server.
            Sql(@"
                DECLARE @clientId int

                DECLARE cur CURSOR FOR SELECT Id FROM [NORDEMEX.eCommerce.Agent].[dbo].[Client]
                OPEN cur

                FETCH NEXT FROM cur INTO @clientId

                WHILE @@FETCH_STATUS = 0 BEGIN

                Insert into [NORDEMEX.eCommerce.Agent].dbo.ClientService (AgentGroupId,ClientId,ServiceType,ServiceName,IntervalInSeconds,
                Enabled) Values
                (1,@clientId,11,'NORDEMEXSendAlertEmail',120,1)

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
