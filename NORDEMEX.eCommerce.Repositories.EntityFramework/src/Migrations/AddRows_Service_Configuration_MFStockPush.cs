using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class AddRows_Service_Configuration_MFStockPush : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddRows_Service_Configuration_MFStockPush));

        string IMigrationMetadata.Id
        {
            get { return "202402021200161_AddRows_Service_Configuration_MFStockPush"; }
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
                IF NOT EXISTS (SELECT 1 FROM Service_Configuration WHERE ServiceName = 'MFStockPush')
                BEGIN
                	INSERT INTO Service_Configuration (
                		ServiceType,
                		ServiceName,
                		[Enabled],
                		PurgeNoOfDays,
                		DateTimeStamp,
                		LatestServiceUpdateDateTimeStamp,
                		LoggingEnabled,
                		IntervalMinutes,
                		UpdateDateTimeOnFailure,
                		Flag,
                		Alert,
                		FetchRecordsByTypeFlag)
                VALUES
                	('TradePlace','MFStockPush',1,14,GETDATE(),GETDATE(),1,0,1,'I', 0, 'D')
                END
            ");
        }
        
        public override void Down()
        {
        }
    }
}
