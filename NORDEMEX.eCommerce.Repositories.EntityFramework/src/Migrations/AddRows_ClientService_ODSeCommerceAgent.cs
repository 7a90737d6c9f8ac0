using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class AddRows_ClientService_ODSeCommerceAgent : DbMigration
    {
        /// <summary>
        /// This writes into a separate database named by its three-part name, so that database must
        /// exist on the same server. The delete clears every client's services, not only the ones
        /// re-added below.
        /// </summary>
        public override void Up()
        {
            //Add rows into  [NORDEMEX.eCommerce.Agent].dbo.[ClientService] Update [ClientService]

            Sql(@"DELETE FROM [NORDEMEX.eCommerce.Agent].[dbo].ClientService");

            // The cursor walks every Client row and adds four services, with ServiceType 1 to 4,
            // to each. Each runs every 120 seconds. Three clients give twelve rows. If there are
            // no clients, ClientService stays empty after the delete above. The SapB1 and
            // NORDEMEXTasks rows have no connection or credentials. The cursor is closed and
            // deallocated so that a repeated run can declare the name cur again.
            Sql(@"
                DECLARE @clientId int

                DECLARE cur CURSOR FOR SELECT Id FROM  [NORDEMEX.eCommerce.Agent].[dbo].[Client]
                OPEN cur

                FETCH NEXT FROM cur INTO @clientId

                WHILE @@FETCH_STATUS = 0 BEGIN

	          
INSERT  INTO [NORDEMEX.eCommerce.Agent].[dbo].ClientService
        ( AgentGroupId ,
          ClientId ,
          ServiceType ,
          ServiceName ,
          IntervalInSeconds ,
          Enabled ,
          Connection ,
          UserName ,
          Password
        )
VALUES  ( 1 ,
         @clientId  ,
          1 ,
          N'Sage' ,
          120 ,
          1 ,
          N'http://203.0.113.5:5191/Host.svc?singleWsdl' ,
          N'NORDEMEX' ,
          N'PASSWORD_PLACEHOLDER'
        )

INSERT  INTO [NORDEMEX.eCommerce.Agent].[dbo].ClientService
        ( AgentGroupId ,
          ClientId ,
          ServiceType ,
          ServiceName ,
          IntervalInSeconds ,
          Enabled ,
          Connection ,
          UserName ,
          Password
        )
VALUES  ( 1 ,
          @clientId ,
          2 ,
          N'SapB1' ,
          120 ,
          1 ,
          NULL ,
          NULL ,
          NULL
        )

INSERT  INTO [NORDEMEX.eCommerce.Agent].[dbo].ClientService
        ( AgentGroupId ,
          ClientId ,
          ServiceType ,
          ServiceName ,
          IntervalInSeconds ,
          Enabled ,
          Connection ,
          UserName ,
          Password
        )
VALUES  ( 1 ,
          @clientId  ,
          3 ,
          N'ChannelUtility' ,
          120 ,
          1 ,
          N'http://203.0.113.5:5191/Host.svc?singleWsdl' ,
          N'NORDEMEX' ,
          N'PASSWORD_PLACEHOLDER'
        )

INSERT  INTO [NORDEMEX.eCommerce.Agent].[dbo].ClientService
        ( AgentGroupId ,
          ClientId ,
          ServiceType ,
          ServiceName ,
          IntervalInSeconds ,
          Enabled ,
          Connection ,
          UserName ,
          Password
        )
VALUES  ( 1 ,
          @clientId  ,
          4 ,
          N'NORDEMEXTasks' ,
          120 ,
          1 ,
          NULL ,
          NULL ,
          NULL
        )
            FETCH NEXT FROM cur INTO @clientId
                END
                CLOSE cur    
                DEALLOCATE cur
                ");
        }

        /// <summary>
        /// Down is empty, so neither the deleted nor the inserted services are restored.
        /// </summary>
        public override void Down()
        {
        }
    }
}
