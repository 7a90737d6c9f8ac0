namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Update_Sys_Config_Media_Size_DefaultImagePath : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_Sys_Config_Media_Size_DefaultImagePath));
        
        public override void Up()
        {
            Sql(@"Update System_Configuration set SystemConfigColumn6='true', SystemConfigColumn7 = '/Content/img/default.png',
                    Notes='1-Thumb Image (85*85)'+CHAR(13)+'2-Small Image (100*100)'+CHAR(13)+'3-Mediam Image (200*200)'+CHAR(13)+'4-Large Image (300*300)'+CHAR(13)+'5-XLarge Image (500*500)'+CHAR(13)+'6-Display Default Image'+CHAR(13)+'7-Default Image Path'
                    where SystemConfigType='Media Sizes'");
        }
        
        public override void Down()
        {
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201905151200083_Update_Sys_Config_Media_Size_DefaultImagePath"; }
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
