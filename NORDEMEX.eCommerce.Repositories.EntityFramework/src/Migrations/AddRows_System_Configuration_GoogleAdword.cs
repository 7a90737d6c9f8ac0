namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class AddRows_System_Configuration_GoogleAdword : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            Sql(@"Insert Into System_Configuration 
                (SystemConfigType,SystemConfigColumn1,DateTimeStamp,Notes)
                Values
                ('GoogleAdword','var google_conversion_id = 0000000000; var google_conversion_language = ""en""; var google_conversion_format = ""3""; var google_conversion_color = ""ffffff""; var google_conversion_label = ""YOUR_CONVERSION_LABEL""; var google_conversion_currency = ""GBP""; var google_remarketing_only = false;',GETDATE(),'1- Exclude google_conversion_value')");
        }

        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "201610251200180_AddRows_System_Configuration_GoogleAdword"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(AddRows_System_Configuration_GoogleAdword));
    }
}
