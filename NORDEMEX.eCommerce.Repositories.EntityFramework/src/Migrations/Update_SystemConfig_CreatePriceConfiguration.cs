namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Update_SystemConfig_CreatePriceConfiguration : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_SystemConfig_CreatePriceConfiguration));

        public override void Up()
        {
            Sql(@"IF EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType='CreatePriceConfiguration')
                BEGIN 
                UPDATE System_Configuration SET 
	                SystemConfigColumn2 = 'false',
	                SystemConfigColumn3 = 'Setting up prices for your account...',
	                SystemConfigColumn4 = 'Prices has been created successfully.',
	                SystemConfigColumn5 = 'View Latest',
	                Notes = '1 = No of days to purge customer price records if they did not used system' +CHAR(13)+ '2 = Display Progress Bar (true/false)'+CHAR(13)+'3 = Progress Bar Text' +CHAR(13)+ '4 = Progress Bar Success Text' +CHAR(13)+'5 = Reload Button Text',
	                DateTimeStamp = GETDATE(),
	                SetupOnSite = 0,
	                ReleaseVersion='6.5.0_DEV'
                WHERE SystemConfigType='CreatePriceConfiguration'
                END");
        }

        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "202008241200110_Update_SystemConfig_CreatePriceConfiguration"; }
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
