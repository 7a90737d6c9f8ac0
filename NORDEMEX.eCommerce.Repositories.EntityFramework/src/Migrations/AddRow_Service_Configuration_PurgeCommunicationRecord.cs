namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    /// <summary>
    /// Adding row to Service_Configuration table for PurgeCommunicationRecord
    /// </summary>
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class AddRow_Service_Configuration_PurgeCommunicationRecord : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddRow_Service_Configuration_PurgeCommunicationRecord));

        string IMigrationMetadata.Id
        {
            get { return "201801161200242_AddRow_Service_Configuration_PurgeCommunicationRecord"; }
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
            Sql(@"INSERT INTO [dbo].Service_Configuration
                    ( ServiceType , ServiceName , [Enabled] , PurgeNoOfDays , DateTimeStamp , UpdateDateTimeOnFailure , 
	                    LatestServiceUpdateDateTimeStamp , LoggingEnabled , IntervalMinutes , Flag , Alert, FetchRecordsByTypeFlag )
                    VALUES  ( N'NORDEMEXTasks' , N'PurgeCommunicationRecord' , 0, 15, GETDATE(), 0, GETDATE(), 0, 0, N'I', 0, 'D')");
        }
        
        public override void Down()
        {
        }
    }
}
