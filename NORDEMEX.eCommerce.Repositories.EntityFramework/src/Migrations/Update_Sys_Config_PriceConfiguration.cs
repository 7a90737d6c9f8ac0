namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Update_Sys_Config_PriceConfiguration : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_Sys_Config_PriceConfiguration));
        
        string IMigrationMetadata.Id
        {
            get { return "201805061200256_Update_Sys_Config_PriceConfiguration"; }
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
            Sql(@"              
Update System_Configuration
SET
SystemConfigColumn1='false',
SystemConfigColumn2='false',
SystemConfigColumn3='Trade Price :',
SystemConfigColumn4='Sales Price :',
SystemConfigColumn5='false',
SystemConfigColumn6='RRP :',
SystemConfigColumn7='false',
SystemConfigColumn8='POR :',
SystemConfigColumn9='0',
Notes='1. Replace Zero Prices (true/false)
2. Display PriceList and Sales Price labels (true/false)
3. PriceList Price Label
4. Sales Price Label
5. Show RRP Price (true/false - applied for login/logout both)
6. RRP Price Label
7. Show POR Percentage (true/false - applied for login/logout both)
8. POR Percentage Label
9. UserId for RRP Price and POR Percentage (when user not logged in)' 
Where SystemConfigType='PriceConfiguration'
");
        }
        
        public override void Down()
        {
        }
    }
}
