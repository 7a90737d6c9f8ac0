/*
 * Registers a PurgeOrderHistory task under service type NORDEMEXTasks by inserting one row into
 * Service_Configuration.
 */
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class AddRow_Service_Configuration_PurgeOrderHistory : DbMigration
    {
        /// <summary>
        /// Nothing is deleted or checked before the insert, so running the statement again adds a
        /// second row. The row is enabled, with PurgeNoOfDays 15 and IntervalMinutes 120, and
        /// IntervalHours is left NULL. Both timestamps take the server's GETDATE().
        /// </summary>
        public override void Up()
        {
            //Add row into  Service_Configuration Update [Service_Configuration].[PurgeOrderHistory]
            Sql(@"INSERT INTO [dbo].Service_Configuration
        ( ServiceType ,
          ServiceName ,
          Enabled ,
          PurgeNoOfDays ,
          DateTimeStamp ,
          UpdateDateTimeOnFailure ,
          LatestServiceUpdateDateTimeStamp ,
          LoggingEnabled ,
          IntervalMinutes ,
          Flag ,
          IntervalHours ,
          Alert
        )
VALUES  ( N'NORDEMEXTasks' ,
          N'PurgeOrderHistory' , 
          1 , 
          15 ,
          GETDATE() ,
          0 ,
          GETDATE() ,
          0 , 
          120 , 
          N'I' ,
          NULL ,
          0 
        )");
        }

        public override void Down()
        {
        }
    }
}
