using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Update_SystemConfiguration_Search_With_GtinNumber : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_SystemConfiguration_Search_With_GtinNumber));

        string IMigrationMetadata.Id
        {
            get { return "202401311200160_Update_SystemConfiguration_Search_With_GtinNumber"; }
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
                @"IF EXISTS (SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'FullTextSearch' AND MainCategory = 'System' AND SubCategory = 'Search')
                  BEGIN
	                Update System_Configuration SET 
	                SystemConfigColumn4 = 'true',
	                Notes = '1 - Enable Full-Text Search (true/false)' + CHAR(13) + '2 - Search in Technical Data (true/false)' + CHAR(13) + '3 - Search in Filter Items (comma seperated filtertypes - put empty if no filter item search)' + CHAR(13)+ '4 - Search through GtinNumber(true/false)',
	                DateTimeStamp = GETDATE(),
	                ReleaseVersion = '6.5.0_DEV'
                  WHERE SystemConfigType = 'FullTextSearch' 
                  AND MainCategory = 'System' AND SubCategory = 'Search'
                END");
        }
        
        public override void Down()
        {
        }
    }
}
