namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class AddRows_System_Configuration_ClearProductCacheURL : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            Sql(@"Insert Into  System_Configuration (SystemConfigType,SystemConfigColumn1,DateTimeStamp,Notes)
                    Values
                    ('ClearProductCacheURL','http://shopdemo.example/Shared/ClearProductCache',GETDATE(),'1= Site Origin Fully qualified url http://shopdemo.example   used for service project')");
        }

        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "201610201200178_AddRows_System_Configuration_ClearProductCacheURL"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(AddRows_System_Configuration_ClearProductCacheURL));
    }
}
