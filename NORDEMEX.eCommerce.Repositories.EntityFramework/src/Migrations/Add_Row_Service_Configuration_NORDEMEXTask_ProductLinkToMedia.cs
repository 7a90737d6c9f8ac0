/*
 * Runs two SQL batches in order. The first clears the ProductMedia service row together with the
 * Data_Exchange records that hang off it. The second inserts the replacement row.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class Add_Row_Service_Configuration_NORDEMEXTask_ProductLinkToMedia : DbMigration
    {
        /// <summary>
        /// Moves ProductLinktoMedia from ServiceType ProductMedia to NORDEMEXTasks by deleting the
        /// old row and everything tied to it, then inserting a fresh row.
        /// </summary>
        public override void Up()
        {
            // The deletes follow the id chain from the bottom up. Messages and audits find their
            // rows through Data_Exchange, which finds its rows through Service_Configuration.
            // Deleting a parent first would empty those subqueries and leave the child rows
            // behind.
            Sql(@"DELETE FROM Data_Exchange_Message WHERE DataExchangeId IN (SELECT DataExchangeId FROM Data_Exchange WHERE ServiceConfigurationId In (SELECT ServiceConfigurationId FROM Service_Configuration WHERE ServiceType='ProductMedia' and ServiceName='ProductLinktoMedia'))
                  DELETE FROM Data_Exchange_Audit WHERE DataExchangeId IN (SELECT DataExchangeId FROM Data_Exchange WHERE ServiceConfigurationId In (SELECT ServiceConfigurationId FROM Service_Configuration WHERE ServiceType='ProductMedia' and ServiceName='ProductLinktoMedia'))
                  DELETE FROM Data_Exchange WHERE ServiceConfigurationId In (SELECT ServiceConfigurationId FROM Service_Configuration WHERE ServiceType='ProductMedia' and ServiceName='ProductLinktoMedia')
                  DELETE FROM Service_Configuration WHERE ServiceType='ProductMedia' and ServiceName='ProductLinktoMedia'");

            // The later ServiceType migrations find this row by name and only reset its
            // ServiceType, so these settings stay in place.
            Sql(@"Insert Into Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                    UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                    Values
                    ('NORDEMEXTasks','ProductLinktoMedia',0,14,GETDATE(),
                    1,GETDATE(),1,0,'I',0)");
        }
        
        public override void Down()
        {
        }
    }
}
