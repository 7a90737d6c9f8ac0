/*
 * Enrolls every client in the Agent database's ClientService table for the
 * NORDEMEXProductVisibilitybyCustomerPriceList service.
 */
using System.Data.Entity;
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class NORDEMEXProductVisibilitybyCustomerPriceList_AgentDatabase : DbMigration
    {
        public override void Up()
        {
            // A cursor over Client Ids inserts one row per client with agent group 1, service type
            // 12, a 120-second interval and Enabled set to 1. Columns not listed, such as
            // Connection, are left to their column defaults. Three clients add three rows; with
            // none, the loop body never runs.
            Sql(@"
                DECLARE @clientId int

                DECLARE cur CURSOR FOR SELECT Id FROM  [NORDEMEX.eCommerce.Agent].[dbo].[Client]
                OPEN cur

                FETCH NEXT FROM cur INTO @clientId

                WHILE @@FETCH_STATUS = 0 BEGIN

	           Insert into [NORDEMEX.eCommerce.Agent].dbo.[ClientService]
	           (AgentGroupId,ClientId,ServiceType,ServiceName,IntervalInSeconds,Enabled)
	           Values
	           (1,@clientId,12,'NORDEMEXProductVisibilitybyCustomerPriceList',120,1)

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
