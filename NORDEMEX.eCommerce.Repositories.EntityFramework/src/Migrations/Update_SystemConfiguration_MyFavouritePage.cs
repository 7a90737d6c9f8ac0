using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Update_SystemConfiguration_MyFavouritePage : DbMigration, IMigrationMetadata
    {
        string IMigrationMetadata.Id
        {
            get { return "202005051200098_Update_SystemConfiguration_MyFavouritePage"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_SystemConfiguration_MyFavouritePage));

        public override void Up()
        {
            Sql(@"UPDATE System_Configuration SET
SystemConfigColumn1 = 'false',
SystemConfigColumn2 = SystemConfigColumn1,
SystemConfigColumn3 = SystemConfigColumn2,
Notes = '1 - Enable MyFavorite(true/false)' + CHAR(13) + '2 - EnableMoodBoard (true/false)' + CHAR(13) + '3 - PluralFavouritesLabel',
DateTimeStamp = GETDATE(),
ReleaseVersion = '6.0.0_DEV',
SetupOnSite = 0
WHERE SystemConfigType = 'MyFavouritePage'
AND SystemConfigColumn3 IS NULL");
        }
        
        public override void Down()
        {
        }
    }
}
