namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class AddSystem_Configuration_ExportSalesOrderFields : DbMigration
    {
        public override void Up()
        {
            Sql(@"Insert Into System_Configuration
                (SystemConfigType,SystemConfigColumn1,Notes,DateTimeStamp)
                Values
                ('ThirdWaveCreditCardSystemInUse','false',
                '1 - true/false (Add ThirdWaveCredit fields in export order or not.)',
                GETDATE())");
            
        }
        
        public override void Down()
        {
            
        }
    }
}
