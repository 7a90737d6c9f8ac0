/*
 * Moves the ValidateMobileNumber config row under the System / UserAddress category and restamps
 * its release version and date, leaving its values as they are.
 */
using System.Data.Entity.Migrations;
    
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class Update_SystemConfig_ValidateMobileNumber : DbMigration
    {
        public override void Up()
        {
            // Every row with this SystemConfigType is updated, and none is added when it is
            // absent.
            Sql(@"UPDATE System_Configuration SET 
	                MainCategory = 'System', 
	                SubCategory = 'UserAddress',
	                ReleaseVersion = '4.0.0_DEV',
	                SetupOnSite = 0,
	                DateTimeStamp = GETDATE()
                Where SystemConfigType = 'ValidateMobileNumber'");
        }
        
        public override void Down()
        {
        }
    }
}
