namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    /// <summary>
    /// Add media sizes (Mediasettings) into System_Configurattion table
    /// </summary>
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Add_MediaSettings_System_Configurattion : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_MediaSettings_System_Configurattion));

        string IMigrationMetadata.Id
        {
            get { return "201801111200241_Add_MediaSettings_System_Configurattion"; }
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
                 Insert Into System_Configuration (MainCategory,SubCategory,SystemConfigType,
                    SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,
					SystemConfigColumn4,SystemConfigColumn5,
                    RoleId,DateTimeStamp,
                    Notes)
					Values ('System','Basic Settings','MediaSettings','85*85','100*100',
					'200*200', '300*300','500*500',(select roleid from aspnet_Roles where RoleName ='Administrator'),GETDATE(),'1 - Thumb image, 2 - Small image, 3 - Mediam image, 4 - Large image, 5 - XLarge image')");
        }
        
        public override void Down()
        {
        }
    }
}
