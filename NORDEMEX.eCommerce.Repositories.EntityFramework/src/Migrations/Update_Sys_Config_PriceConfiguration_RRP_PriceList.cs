namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Update_Sys_Config_PriceConfiguration_RRP_PriceList : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_Sys_Config_PriceConfiguration_RRP_PriceList));
        
        string IMigrationMetadata.Id
        {
            get { return "201905141200082_Update_Sys_Config_PriceConfiguration_RRP_PriceList"; }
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
            Sql(@"update System_Configuration set SystemConfigColumn10='Trade Prices',
                    SystemConfigColumn11='Cost Prices',SystemConfigColumn12='Retail Prices', 
                    Notes='1-Show Retail Price Without AddtoBasket (true/false)'+CHAR(13)+'2-Replace Zero Prices (true/false)'+CHAR(13)+'3-Display PriceList and Sales Price labels (true/false)'+CHAR(13)+'4-PriceList Price Label'+CHAR(13)+'5-Sales Price Label'+CHAR(13)+'6-Show RRP Price (true/false - applied for login/logout both)'+CHAR(13)+'7-RRP Price Label'+CHAR(13)+'8-Show POR Percentage (true/false - applied for login/logout both)'+CHAR(13)+'9-POR Percentage Label'+CHAR(13)+'10-Trade price list name'+CHAR(13)+'11-Cost price list name'+CHAR(13)+'12-Retail price list name'
                    where SystemConfigType='PriceConfiguration'");
        }
        
        public override void Down()
        {
        }
    }
}
