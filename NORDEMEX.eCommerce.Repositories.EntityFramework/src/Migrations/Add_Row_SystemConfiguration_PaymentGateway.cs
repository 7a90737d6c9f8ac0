namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Add_Row_SystemConfiguration_PaymentGateway : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_Row_SystemConfiguration_PaymentGateway));
        
        string IMigrationMetadata.Id
        {
            get { return "201709011200201_Add_Row_SystemConfiguration_PaymentGateway"; }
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
           Sql(@"Insert into System_Configuration 
                (SystemConfigType,SystemConfigColumn1,Notes,DateTimeStamp) Values ('PaymentGateway','C:\NORDEMEX\Logs\authoriseTransmission.txt','1=LogPath',GetDate())");
        }
        
        public override void Down()
        {
        }
    }
}
