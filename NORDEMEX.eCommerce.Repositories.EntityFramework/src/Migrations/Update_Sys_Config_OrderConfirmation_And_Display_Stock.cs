namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Update_Sys_Config_OrderConfirmation_And_Display_Stock : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_Sys_Config_OrderConfirmation_And_Display_Stock));
        
        string IMigrationMetadata.Id
        {
            get { return "201904251200081_Update_Sys_Config_OrderConfirmation_And_Display_Stock"; }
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
            Sql(@"update System_Configuration set SystemConfigColumn4 = 'false',
                    Notes='1-Logo Name(full name with extension)'+CHAR(13)+'2-Logo Height (in pixel)'+CHAR(13)+'3-Logo Width (in pixel)'+CHAR(13)+'4-Display Stock in Product Column(true/false)'
                    where SystemConfigType='OrderConfirmation'");

            Sql(@"update System_Configuration set SystemConfigColumn4 = 'false',
                    Notes='1-Display Columns in OrderEmail(ProductName/ProductDescription/Both)'+CHAR(13)+'2-Free Stock Display (true/false), 3'+CHAR(13)+'Send Mail(receipt of payment/creation of order)'+CHAR(13)+'4-Display Stock in Product Column(true/false)'
                    where SystemConfigType='OrderConfirmationDisplay'");
        }
        
        public override void Down()
        {
        }
    }
}
