/*
 * Seeds the System_Configuration row for a ZIP code lookup API under the '3rd Party Integrations'
 * category, but only when no row of that type exists yet.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Add_SystemConfiguration_Ziptastic_API : DbMigration
    {
        public override void Up()
        {
            // Column 1 holds the free service's base URL. Column 2 holds the key, left empty
            // because Notes says the free tier needs none. Columns 3–14 are stored as empty
            // strings, not NULL. The guard matches on SystemConfigType alone, so an existing row
            // keeps its own URL and key even if they differ from these. RoleId is looked up by the
            // Consultant role name and becomes NULL if that role is missing.
            Sql(@"IF Not EXISTS(SELECT 1 FROM System_Configuration
              WHERE SystemConfigType = N'Ziptastic API')
                BEGIN
                INSERT[dbo].[System_Configuration]
                ([MainCategory], 
                [SubCategory], 
                [SystemConfigType], 
                [Notes],
                [SystemConfigColumn1],
                [SystemConfigColumn2], 
                [SystemConfigColumn3], 
                [SystemConfigColumn4],
                [SystemConfigColumn5], 
                [SystemConfigColumn6], 
                [SystemConfigColumn7], 
                [SystemConfigColumn8], 
                [SystemConfigColumn9],
                [SystemConfigColumn10], 
                [SystemConfigColumn11],
                [SystemConfigColumn12],
                [SystemConfigColumn13], 
                [SystemConfigColumn14],
                [DateTimeStamp],
                [RoleId]) 
                  VALUES(
                N'3rd Party Integrations',
                N'Ziptastic API', 
                N'Ziptastic API',
                N'1 - API URL, 2 - API Key (for free version this should be empty), Free API URL : https://ziptasticapi.com/ and Paid Service URL : https://zip.getziptastic.com/v3/US/' ,
                N'https://ziptasticapi.com/', 
                N'', 
                N'', 
                N'', 
                N'',
                N'', 
                N'',
                N'',
                N'', 
                N'',
                N'', 
                N'', 
                N'',
                N'',
                GETDATE(),
                (SELECT RoleId from aspnet_Roles where rolename = 'Consultant')) 
                END");
        }
        
        public override void Down()
        {
        }
    }
}
