namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Add_ServiceConfiguration_GetPreferredVendor : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_ServiceConfiguration_GetPreferredVendor));

        public override void Up()
        {
            Sql(@"IF NOT EXISTS (SELECT 1 FROM Service_Configuration WHERE ServiceName = 'GetPreferredVendor')
                BEGIN
	                INSERT INTO Service_Configuration (
		                ServiceType,
		                ServiceName,
		                Enabled,
		                PurgeNoOfDays,
		                DateTimeStamp,
		                UpdateDateTimeOnFailure,
		                LatestServiceUpdateDateTimeStamp,
		                LoggingEnabled,
		                IntervalMinutes,
		                Flag,
		                Alert,
		                FetchRecordsByTypeFlag)
                VALUES
	                ('SapB1','GetPreferredVendor',1,14,GETDATE(),1,GETDATE(),1,0,'I',0,'D')
                END");
        }

        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "202009291200113_Add_ServiceConfiguration_GetPreferredVendor"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
