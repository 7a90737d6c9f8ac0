/*
 * Seeds a single FormBuilder configuration row, but only when no row of that type exists yet, so
 * rerunning the script inserts nothing. Per the Notes written with it, slot 1 holds the form id
 * '5', slot 2 the form heading and slot 3 the captcha flag, which starts as 'false'.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Add_Row_Sys_Config_FormBuilder : DbMigration
    {
        public override void Up()
        {
            Sql(@"IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'FormBuilder')
                BEGIN 
	                INSERT INTO System_Configuration(
	                SystemConfigType,
	                MainCategory,
	                SubCategory,
	                SystemConfigColumn1,
	                SystemConfigColumn2,
	                SystemConfigColumn3,
	                Notes,
	                DateTimeStamp)
                VALUES (
	                'FormBuilder',
	                'System',
	                'Configuration',
	                '5',
	                'Customer Registration',
	                'false',
	                '1 = FormId' + CHAR(13) + '2 = Form Heading' + CHAR(13) +'3 = Enable Capcha (true/false)',
	                GETDATE())
                END");
        }
        
        public override void Down()
        {        
        }
    }
}
