namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AgentDatabase_NORDEMEXTasks : DbMigration
    {
        public override void Up()
        {
            // Writes into the separate agent database by its three-part name, so that database
            // must exist on the same server. Each client gets one NORDEMEXTasks service of type 14
            // running every 120 seconds. The not-exists check skips clients that already have it,
            // so a rerun adds nothing.
            Sql(@"Insert Into [NORDEMEX.eCommerce.Agent].dbo.ClientService 
            (AgentGroupId,ClientId,ServiceType,ServiceName,IntervalInSeconds,Enabled)
            select 1,Id,14,'NORDEMEXTasks',120,1
            from [NORDEMEX.eCommerce.Agent].dbo.Client
            where not exists 
          (select null from [NORDEMEX.eCommerce.Agent].dbo.ClientService where 
          [NORDEMEX.eCommerce.Agent].dbo.ClientService.ClientId = [NORDEMEX.eCommerce.Agent].dbo.Client.Id and 
          [NORDEMEX.eCommerce.Agent].dbo.ClientService.ServiceType = 14 and 
          [NORDEMEX.eCommerce.Agent].dbo.ClientService.ServiceName = 'NORDEMEXTasks')");
        }
        
        public override void Down()
        {
        }
    }
}
