namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Update_SystemConfig_FieldSalesConfiguration : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_SystemConfig_FieldSalesConfiguration));

        public override void Up()
        {
            Sql(@"IF EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'FieldSalesConfiguration')
                BEGIN
	                UPDATE System_Configuration SET 
	                SystemConfigColumn3 = 'false',
	                Notes = '1 = Allow Telesales Create Order in Field Sales(true/false)' + CHAR(13) + '2 = Use B2CAnonymUserAccount(true/false)' + CHAR(13) + '3 = Use Commission Views(true/false)',
	                DateTimeStamp = GETDATE(),
	                SetupOnSite = 0,
	                ReleaseVersion='6.5.0_DEV'
	                WHERE SystemConfigType = 'FieldSalesConfiguration'
                END");
        }

        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "202009121200112_Update_SystemConfig_FieldSalesConfiguration"; }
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
