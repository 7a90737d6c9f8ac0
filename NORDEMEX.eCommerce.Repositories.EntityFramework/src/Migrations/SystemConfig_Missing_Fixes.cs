/*
 * Seeds two System_Configuration rows when they are not already there and removes every row of two
 * stock-level config types, all as raw SQL run in the order written. Each insert is guarded by IF
 * NOT EXISTS, so applying Up to a database that already holds the row leaves that row untouched
 * instead of adding a duplicate. The Notes text stored with each row tells what each of its
 * numbered SystemConfigColumn values means.
 */
using System.Data.Entity.Migrations;
    
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class SystemConfig_Missing_Fixes : DbMigration
    {
        /// <summary>
        /// Up runs four independent statements, and none of them reads another's result.
        /// </summary>
        public override void Up()
        {
            // Adds the My Account page widgets row with all six flag columns set to 'false', one
            // for each of the six entries listed in its Notes. RoleId comes from a TOP 1 subquery
            // on the Administrator role, and that subquery yields NULL when no such role exists.
            Sql(@"IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'MyAccountPageWidgets')
                BEGIN
	                INSERT INTO System_Configuration(
		                MainCategory, 
		                SubCategory, 
		                SystemConfigType,
		                SystemConfigColumn1,
		                SystemConfigColumn2,
                        SystemConfigColumn3,
                        SystemConfigColumn4,
                        SystemConfigColumn5,
                        SystemConfigColumn6,
		                ReleaseVersion,
		                SetupOnSite,
		                Notes,
		                RoleId,
		                DateTimeStamp)
                VALUES ('Page Settings',
		                'My Account Page',
		                'MyAccountPageWidgets',
		                'false',
		                'false',
                        'false',
                        'false',
                        'false',
                        'false',
		                '5.3.0_DEV', 
                        0,
                        N'1= Display Tab Section(true/false), 2= Display HomepageDesignPanel1(true/false), 3= Display HomepageDesignPanel2(true/false), 4= Display HomepageDesignPanel3(true/false), 5= Display HomepageDesignPanel4(true/false), 6= Display HomepageDesignPanel5(true/false)',
		                (SELECT TOP 1 RoleId FROM aspnet_Roles WHERE RoleName='Administrator'),
		                GETDATE())
                END");

            // The guard checks SubCategory as well as SystemConfigType, because the type value
            // 'Configuration' alone does not single out this integration's row. Per Notes, column
            // 1 holds the site URL, column 2 the API password, and columns 3 to 5 the three mail
            // flags.
            Sql(@"IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE SubCategory='LorviVia Order API' AND SystemConfigType = 'Configuration')
                BEGIN
	                INSERT INTO System_Configuration(
		                MainCategory, 
		                SubCategory, 
		                SystemConfigType,
		                SystemConfigColumn1,
		                SystemConfigColumn2,
                        SystemConfigColumn3,
                        SystemConfigColumn4,
                        SystemConfigColumn5,
		                ReleaseVersion,
		                SetupOnSite,
		                Notes,
		                RoleId,
		                DateTimeStamp)
                VALUES ('3rd Party Integrations',
		                'LorviVia Order API',
		                'Configuration',
		                'https://www.shop.example/',
		                'API_PASSWORD_PLACEHOLDER',
                        'false',
                        'false',
                        'false',
		                '4.0.0_DEV', 
                        0,
                        N'1 - WebSite URL 2 - API Password 3 - Send mail for every order (true/false) 4 - Send mail for every failed order (true/false) 5 - Send mail for out of stock order (true/false)',
		                (SELECT TOP 1 RoleId FROM aspnet_Roles WHERE RoleName='Administrator'),
		                GETDATE())
                END");

            // Deletes every row of this type, and does nothing when there are none.
            Sql(@"DELETE FROM System_Configuration
                Where SystemConfigType = 'LorviVia Stock Level API Ranges'");

            Sql(@"DELETE FROM System_Configuration
                Where SystemConfigType = 'LorviVia Stock Level API Configuration'");


        }
        
        /// <summary>
        /// Down is empty, so reverting this migration keeps the inserted rows and does not bring
        /// back the deleted ones.
        /// </summary>
        public override void Down()
        {
        }
    }
}
