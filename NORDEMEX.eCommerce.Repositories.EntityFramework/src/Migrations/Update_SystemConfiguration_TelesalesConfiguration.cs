namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Update_SystemConfiguration_TelesalesConfiguration : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_SystemConfiguration_TelesalesConfiguration));
        
        public override void Up()
        {
            Sql(@"UPDATE System_Configuration SET
		SystemConfigColumn2 = 'true',
		Notes = '1 - Item code of cancelled order line (amend order)' + CHAR(13) + '2 - Send Order Confirmation Email(true/false)',
		DateTimeStamp = GETDATE()
WHERE SystemConfigType = 'TeleSalesConfiguration' AND MainCategory = 'Tele Sales' AND SubCategory = 'Configuration'");
        }
        
        public override void Down()
        {
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201906041200087_Update_SystemConfiguration_TelesalesConfiguration"; }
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
