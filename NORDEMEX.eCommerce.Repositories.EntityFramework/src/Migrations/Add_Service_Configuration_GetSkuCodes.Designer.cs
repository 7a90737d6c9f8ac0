using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Add_Service_Configuration_GetSkuCodes : DbMigration, IMigrationMetadata
    {
        string IMigrationMetadata.Id
        {
            get { return "202006111200099_Add_Service_Configuration_GetSkuCodes"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_Service_Configuration_GetSkuCodes));

        public override void Up()
        {
            Sql(@"IF NOT EXISTS (SELECT 1 FROM Service_Configuration WHERE ServiceName = 'GetSkuCodes')
            BEGIN
	            INSERT INTO [dbo].[Service_Configuration]
	            (
		            [ServiceType],[ServiceName],[Enabled],[PurgeNoOfDays],
		            [DateTimeStamp],[UpdateDateTimeOnFailure],[LatestServiceUpdateDateTimeStamp],[LoggingEnabled],
		            [IntervalMinutes],[Flag],[IntervalHours],[Alert],
		            [AlertEmailAddress],[FetchRecordsByTypeFlag],[LastUniqueId])
	            VALUES
                    ('SapB1','GetSkuCodes',1,14,
		            GETDATE(),1,GETDATE(),1,
		            0,'I',null,0,
		            null,'D',null)
            END");
        }
        
        public override void Down()
        {
        }
    }
}
