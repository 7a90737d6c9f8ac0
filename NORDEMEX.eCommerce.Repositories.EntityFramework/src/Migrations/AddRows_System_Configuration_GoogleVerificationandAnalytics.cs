namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class AddRows_System_Configuration_GoogleVerificationandAnalytics : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            Sql(@"Insert Into System_Configuration 
                (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,DateTimeStamp,Notes)
                Values
                ('GoogleVerificationandAnalytics','YOUR_SITE_VERIFICATION_TOKEN','YOUR_ANALYTICS_ACCOUNT_ID',GETDATE(),
                '1-google-site-verification token, 2-Google Analytics Acconunt Detail')");
        }

        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "201610251200179_AddRows_System_Configuration_GoogleVerificationandAnalytics"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(AddRows_System_Configuration_GoogleVerificationandAnalytics));
    }
}
