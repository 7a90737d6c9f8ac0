/*
 * Seeds the startup popup: a configuration row that controls whether the popup appears and after
 * what delay, and a WebContent row holding its HTML. Each insert is guarded by an existence check,
 * so each row is added at most once for its matching key.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Add_Sys_Config_SiteStartupPopup : DbMigration
    {
        public override void Up()
        {
            // The guard matches the type and both categories, so a SiteStartupPopup row filed
            // under other categories does not block this insert. RoleId is the first Administrator
            // role found, or NULL if there is none. The popup starts off ('false'), with 15 in the
            // delay slot.
            Sql(@"IF NOT EXISTS(SELECT 1 FROM System_Configuration where SystemConfigType = 'SiteStartupPopup' AND MainCategory = 'System' AND SubCategory = 'Basic Settings')
                BEGIN
                INSERT INTO System_Configuration (
	                MainCategory,
	                SubCategory,
	                SystemConfigType,
                    RoleId,
	                SystemConfigColumn1,
	                SystemConfigColumn2,
	                Notes,
	                DateTimeStamp)
                VALUES (
	                'System',
	                'Basic Settings',
	                'SiteStartupPopup',
                    (Select top 1 RoleId from aspnet_Roles where RoleName='Administrator'),
	                'false',
	                '15',
                    '1 - Display popup window (true/false)' + CHAR(13) + '2 - Popup Window Delay Timeout (Default time 15 seconds)',
	                GETDATE())
                END");

            // Values map positionally, so Active is 0 and the content starts inactive. Doubled
            // quotes in the C# verbatim string reach SQL as plain double quotes inside the
            // single-quoted literal.
            Sql(@"IF NOT EXISTS(SELECT 1 FROM WebContent WHERE ContentType = 24 AND Area = 1 And DocumentName = 'Site Startup Popup')
                BEGIN
	                INSERT INTO WebContent(
		                ContentType,
		                Area,
		                Content,
		                Active,
		                BranchNumber,
		                ItemDescription,
		                SortOrder,
		                DocumentName,
		                CustomerTypeId,
		                PageAccess)
	                VALUES(24,1,'<div><img src=""/All_Media/Site_Media/Talribex-Website-Homepage-About-BG.jpg"" class=""img-responsive"" /></div>
	                <div class=""model-detail""><button type=""button"" class=""close close-icon btnSitePopup"" data-dismiss=""modal""><span aria-hidden=""true"">&times;</span><span class=""sr-only"">Close</span></button>
	                <h1 class=""model-header-title"">OPEN A <br /><span class=""color-change"">TRADE</span> ACCOUNT?</h1>
	                <p class=""parag-text"">Save up to 20% when you order with our trade accounts</p>
	                <a href=""#"" class=""find-more-button btnSitePopup"">Find out more</a></div>', 0, 1, '', 0, 'Site Startup Popup', 0, 'All')
                END");
        }
        
        public override void Down()
        {        
        }
    }
}
