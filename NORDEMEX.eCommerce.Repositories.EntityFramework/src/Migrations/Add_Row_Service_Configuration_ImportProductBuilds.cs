/*
 * Registers an ImportProductBuilds service under ServiceType SapB1 in Service_Configuration.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class Add_Row_Service_Configuration_ImportProductBuilds : DbMigration
    {
        public override void Up()
        {
            // The row starts disabled (Enabled 0) with LoggingEnabled 1, UpdateDateTimeOnFailure
            // 1, PurgeNoOfDays 14, IntervalMinutes 0 and Flag 'I'. These are the same settings the
            // ProductLinktoMedia task row gets.
            Sql(@"Insert Into Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                    UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                    Values
                    ('SapB1','ImportProductBuilds',0,14,GETDATE(),
                    1,GETDATE(),1,0,'I',0)");
        }
        
        public override void Down()
        {
        }
    }
}
