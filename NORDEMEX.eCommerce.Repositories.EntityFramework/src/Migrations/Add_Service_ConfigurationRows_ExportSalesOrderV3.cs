namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Add_Service_ConfigurationRows_ExportSalesOrderV3 : DbMigration
    {
        public override void Up()
        {
            Sql(@"Insert into [Service_Configuration]
            (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
            ('SapB1','ExportSalesOrderV3',0,28,GETDATE(),0,GETDATE(),0,0)");
            
        }
        
        public override void Down()
        {
            
        }
    }
}
