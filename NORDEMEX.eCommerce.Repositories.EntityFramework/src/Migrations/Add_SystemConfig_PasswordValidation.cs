namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Add_SystemConfig_PasswordValidation : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_SystemConfig_PasswordValidation));

        public override void Up()
        {
            Sql("IF Not EXISTS(SELECT 1 FROM System_Configuration\r\n              WHERE SystemConfigType = N'Password Validation')\r\n                BEGIN\r\n                INSERT[dbo].[System_Configuration]\r\n                ([MainCategory], \r\n                [SubCategory], \r\n                [SystemConfigType], \r\n                [Notes],\r\n                [SystemConfigColumn1],\r\n                [SystemConfigColumn2], \r\n                [SystemConfigColumn3], \r\n                [SystemConfigColumn4],\r\n                [SystemConfigColumn5], \r\n                [DateTimeStamp], \r\n                [SystemConfigColumn6], \r\n                [SystemConfigColumn7], \r\n                [SystemConfigColumn8], \r\n                [SystemConfigColumn9],\r\n                [SystemConfigColumn10], \r\n                [SystemConfigColumn11],\r\n                [SystemConfigColumn12],\r\n                [SystemConfigColumn13], \r\n                [SystemConfigColumn14],\r\n                [SystemConfigColumn15],\r\n                [RoleId]) \r\n                  VALUES(\r\n                N'System',\r\n                N'Basic Settings', \r\n                N'Password Validation',\r\n                N'1-Regex',\r\n                N'^[\\w0-9]{7,}$', \r\n                NULL,\r\n                NULL, \r\n                NULL,\r\n                NULL,\r\n                GETDATE(), \r\n                NULL,\r\n                NULL,\r\n                NULL,\r\n                NULL, \r\n                NULL,\r\n                NULL,\r\n                NULL, \r\n                NULL,\r\n                NULL,\r\n                NULL,\r\n                (SELECT RoleId from aspnet_Roles where rolename = 'Consultant')) END");
        }
        
        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "201806251200258_Add_SystemConfig_PasswordValidation"; }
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
