/*
 * Moves the CreatePriceConfiguration days value from column 2 to column 1 and rewrites Notes to
 * match.
 */
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    /// <summary>
    /// Update-Config-CreatePriceConfiguration
    /// </summary>
    public partial class Update_Config_CreatePriceConfiguration : DbMigration
    {
        public override void Up()
        {
            // All SET expressions read the pre-update row, so column 1 gets column 2's value
            // before column 2 is nulled.
            Sql(@"Update System_Configuration set SystemConfigColumn1=SystemConfigColumn2,SystemConfigColumn2=null,Notes='1 = No of days to purge customer price records if they did not used system'
                  where SystemConfigType='CreatePriceConfiguration'");

        }
        
        public override void Down()
        {
           
        }
    }
}
