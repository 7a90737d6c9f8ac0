/*
 * Adds the welcome-email setting row under System / Email Settings, inserting only when no row of
 * that type exists yet.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Add_SystemConfiguration_EmailSettings : DbMigration
    {
        public override void Up()
        {
            // Column 1 holds two comma-separated flags, both 'false', matching the B2C and B2B
            // cases listed in Notes. The role subquery has no TOP, so it must match at most one
            // Administrator role or the insert raises an error.
            Sql("IF NOT EXISTS (SELECT 1 FROM System_Configuration WHERE SystemConfigType='Welcome Email')\r\n" +
            "INSERT INTO System_Configuration (\r\n" +
	            "MainCategory,\r\n" +
	            "SubCategory,\r\n" +
	            "SystemConfigType,\r\n" +
	            "SystemConfigColumn1,\r\n" +
	            "Notes,\r\n" +
	            "RoleId,\r\n" +
	            "DateTimeStamp)\r\n" +
            "VALUES (\r\n" +
	            "'System',\r\n" +
	            "'Email Settings',\r\n" +
	            "'Welcome Email',\r\n" +
	            "'false,false',\r\n" +
	            "'1. Send new user welcome email (B2C,B2B)',\r\n" +
	            "(SELECT RoleId from aspnet_Roles where rolename = 'Administrator'),\r\n" +
                "GETDATE())");
        }
        
        public override void Down()
        {
        }
    }
}
