using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Add_ServiceConfig_CreateBussinessPartner : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_ServiceConfig_CreateBussinessPartner));

        string IMigrationMetadata.Id
        {
            get { return "202007311200109_Add_ServiceConfig_CreateBussinessPartner"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        public override void Up()
        {
            Sql(
                @"IF NOT EXISTS (SELECT 1 FROM Service_Configuration WHERE ServiceName='CreateBusinessPartner')
            Insert INTO Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                  UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                  VALUES
                  ('SapB1','CreateBusinessPartner',0,14,GETDATE(),1,GETDATE(),1,0,'I',0)");
        }
        
        public override void Down()
        {
        }
    }
}
