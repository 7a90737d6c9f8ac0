namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Add_Row_Sys_Config_StickyNavigationMenu : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_Row_Sys_Config_StickyNavigationMenu));

        public override void Up()
        {
            Sql("INSERT INTO System_Configuration (\r\n                    MainCategory,\r\n\t\t\t\t\tSubCategory,\r\n                    SystemConfigType,\r\n                    SystemConfigColumn1,\r\n                    Notes,\r\n                    DateTimeStamp,\r\n                    RoleId)\r\n                VALUES('System',\r\n\t\t\t\t\t   'Basic Settings',\r\n                       'UseStickyNavigationMenu',\r\n                       'false',\r\n                       '1 = Is sticky navigation (true/false)',\r\n                       GETDATE(),\r\n                       (Select RoleId from aspnet_Roles where rolename='Consultant'))");
        }
        
        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "201805021200245_Add_Row_Sys_Config_StickyNavigationMenu"; }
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
