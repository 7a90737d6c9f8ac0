using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class AddRows_Service_Configuration_FetchStockLevels : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddRows_Service_Configuration_FetchStockLevels));

        string IMigrationMetadata.Id
        {
            get { return "202312061200158_AddRows_Service_Configuration_FetchStockLevels"; }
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
                @"
                IF NOT EXISTS (SELECT * FROM Service_Configuration WHERE ServiceName = 'FetchStockLevels')
                BEGIN
                    Insert into Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,
                    LoggingEnabled,IntervalMinutes,Flag,IntervalHours,Alert)
                     Values
                     ('Astute','FetchStockLevels',0,14,GETDATE(),1,GETDATE(),0,0,'I',NULL,0)
                END 
                ELSE BEGIN
                    Update Service_Configuration SET ServiceType='Astute' WHERE ServiceName='FetchStockLevels'
                END
            ");

        }
        
        public override void Down()
        {
        }
    }
}
