namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Update_Sys_Config_OrderSetting_PrintOrder : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_Sys_Config_OrderSetting_PrintOrder));
        
        public override void Up()
        {
            Sql(@"Update System_Configuration set SystemConfigColumn1 = '/Content/img/default.png',
                    Notes='1-Logo Path(eg. /All_Media/TestFolder/logo.png)'+CHAR(13)+'2-Logo Height (in pixel)'+CHAR(13)+'3-Logo Width (in pixel)'+CHAR(13)+'4-Display Stock in Product Column(true/false)'
                    where MainCategory='Order Settings' AND SubCategory='Print Order' AND
					SystemConfigType='OrderConfirmation'");
        }
        
        public override void Down()
        {
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201905211200083_Update_Sys_Config_OrderSetting_PrintOrder"; }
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
