namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    using System.CodeDom.Compiler;
    
    public sealed partial class AddRowServiceConfiguration : DbMigration
    {
        public override void Up()
        {
            // No existence check, so each run adds another Sagev1000 GetInStockFlag row. Both
            // timestamps take the insert time.
            Sql(@"Insert into [Service_Configuration]
    (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes) 
   Values ('Sagev1000','GetInStockFlag',1,14,GETDATE(),0,GETDATE(),0,0)");
        }
        
        public override void Down()
        {
        }
    }
}
