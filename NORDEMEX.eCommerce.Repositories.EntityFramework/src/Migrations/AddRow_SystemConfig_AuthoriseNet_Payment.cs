namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class AddRow_SystemConfig_AuthoriseNet_Payment : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddRow_SystemConfig_AuthoriseNet_Payment));
        
        string IMigrationMetadata.Id
        {
            get { return "201709013200203_AddRow_SystemConfig_AuthoriseNet_Payment"; }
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
            Sql(@"Insert into System_Configuration (SystemConfigType,
                    SystemConfigColumn1,
                    SystemConfigColumn2,
                    SystemConfigColumn3,
                    SystemConfigColumn4,
                    Notes,
                    DateTimeStamp)
                    Values
                    ('AuthorizeNetPayment',
                    'YOUR_API_LOGIN_ID',
                    'YOUR_TRANSACTION_KEY',
                    'Test',
                    '0',
                    '1-APILOGINID, 2-TRANSACTIONKEY, 3-Mode(Test/Live), 4-Surcharge',
                    GetDate())");
        }
        
        public override void Down()
        {
        }
    }
}
