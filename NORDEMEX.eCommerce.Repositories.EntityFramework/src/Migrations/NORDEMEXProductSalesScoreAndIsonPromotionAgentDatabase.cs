/*
 * Adds two daily agent services for each client in a separate agent database. Up walks the Client
 * table with a cursor and inserts one ClientService row per service per client. Down deletes those
 * rows again by service name.
 */
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class NORDEMEXProductSalesScoreAndIsonPromotionAgentDatabase : DbMigration
    {
        public override void Up()
        {
            // The three-part table names point at the agent database, so only clients present when
            // this runs get rows. Each row is enabled with an interval of 86400 seconds, which is
            // one day.
            Sql(@"
                DECLARE @clientId int

                DECLARE cur CURSOR FOR SELECT Id FROM  [NORDEMEX.eCommerce.Agent].[dbo].[Client]
                OPEN cur

                FETCH NEXT FROM cur INTO @clientId

                WHILE @@FETCH_STATUS = 0 BEGIN

	            Insert into [NORDEMEX.eCommerce.Agent].[dbo].[ClientService]
                (AgentGroupId,ClientId,ServiceType,ServiceName,IntervalInSeconds,Enabled) 
                Values
                (1,@clientId,3,'NORDEMEXProductSalesScore',86400,1)

				Insert into [NORDEMEX.eCommerce.Agent].[dbo].[ClientService]
               (AgentGroupId,ClientId,ServiceType,ServiceName,IntervalInSeconds,Enabled) 
                Values
               (1,@clientId,3,'NORDEMEXProductIsOnPromotion',86400,1)

                FETCH NEXT FROM cur INTO @clientId
                END
                CLOSE cur    
                DEALLOCATE cur
                ");
        }
        
        public override void Down()
        {
            // Matches on ServiceName alone, so it removes every row with this name for any client,
            // including rows added after Up.
            Sql("Delete from [NORDEMEX.eCommerce.Agent].[dbo].[ClientService] where ServiceName='NORDEMEXProductSalesScore'");
            Sql("Delete from [NORDEMEX.eCommerce.Agent].[dbo].[ClientService] where ServiceName='NORDEMEXProductIsOnPromotion'");
        }
    }
}
