namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Update_Sys_Config_DisplaySearchJson : DbMigration
    {
        public override void Up()
        {
            Sql(@"UPDATE System_Configuration SET 
		SystemConfigColumn6='Both',
		SystemConfigColumn7='100' ,
		Notes='1 = Search Brand(true/false),'+CHAR(13)+'2 = Search Group(true/false),'+CHAR(13)+'3 = Search SubGroup(true/false),'+CHAR(13)+'4 = Search Product(true/false),'+CHAR(13)+'5 = Search TypeOfGood(true/false)'+CHAR(13)+'6 = Search Product Setting - Values: DetailCode, ProductDetailName, Both (For both - Product:DetailCode - ProductDetailName)'+CHAR(13)+'7 = Search Product display content length (applicable only if you selected Both in config 6)'
WHERE SystemConfigType='DisplaySearchJson' AND MainCategory='System' AND SubCategory='Search'");
        }
        
        public override void Down()
        {
        }
    }
}
