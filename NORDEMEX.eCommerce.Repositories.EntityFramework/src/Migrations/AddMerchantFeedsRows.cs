/*
 * Sets up merchant-feed services across two databases. It seeds a GoogleProductPath lookup row in
 * the current database, replaces every MerchantCenter ClientService row in the Agent database with
 * one per Client, and registers an UpdateGoogleProductFeeds entry in Service_Configuration. The
 * delete must run before the cursor insert, or clients that already had the service would end up
 * with two rows.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddMerchantFeedsRows : DbMigration
    {
        public override void Up()
        {
            // DictionaryColumn2 holds a fixed file-system path, and columns 3 to 5 are empty
            // strings rather than NULL.
            Sql(@"INSERT INTO dbo.Dictionary_Lookup
                        ( DictionaryType ,
                          DictionaryColumn1 ,
                          DictionaryColumn2 ,
                          DictionaryColumn3 ,
                          DictionaryColumn4 ,
                          DictionaryColumn5 ,
                          DateTimeStamp
                        )
                VALUES  ( 'Back Office System Codes' ,
                          'GoogleProductPath' ,
                          'D:\DevUser\Projects\3.0.1\NORDEMEX.eCommerce.Web' ,
                          '' ,
                          '' ,
                          '' ,
                          GETDATE()
                        )");

            // Removes MerchantCenter services for all clients, so the cursor below leaves exactly
            // one per client.
            Sql(@"Delete from [NORDEMEX.eCommerce.Agent].[dbo].[ClientService] where ServiceName='MerchantCenter' ");

            // Walks every Client Id and inserts an enabled MerchantCenter service for each one,
            // with ServiceType 4, agent group 1 and a 120-second interval. If there are no
            // clients, the first fetch fails and the loop body never runs.
            Sql(@"
                DECLARE @clientId int

                DECLARE cur CURSOR FOR SELECT Id FROM  [NORDEMEX.eCommerce.Agent].[dbo].[Client]
                OPEN cur

                FETCH NEXT FROM cur INTO @clientId

                WHILE @@FETCH_STATUS = 0 BEGIN

	            Insert into [NORDEMEX.eCommerce.Agent].[dbo].[ClientService]
                (AgentGroupId,ClientId,ServiceType,ServiceName,IntervalInSeconds,Enabled,Connection,UserName,Password) 
                Values
                (1,@clientId,4,'MerchantCenter',120,1,'http://shop-demo.example/Release/','UK','GBP')

                FETCH NEXT FROM cur INTO @clientId
                END
                CLOSE cur    
                DEALLOCATE cur
                ");

            // This table name is unqualified, so it resolves in the migration's own database.
            // PurgeNoOfDays is 14, and both timestamps start at the moment the migration runs.
            Sql(@"Insert into [Service_Configuration]
            (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes) 
            Values
            ('MerchantCenter','UpdateGoogleProductFeeds',1,14,GETDATE(),0,GETDATE(),0,0)");
        }
        
        public override void Down()
        {
        }
    }
}
