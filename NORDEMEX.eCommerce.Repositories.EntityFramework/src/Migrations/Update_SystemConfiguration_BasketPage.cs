/*
 * Sets SystemConfigColumn5 to 'false' and rewrites the Notes text on every System_Configuration
 * row whose SystemConfigType is 'BasketPage'.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Update_SystemConfiguration_BasketPage : DbMigration
    {
        public override void Up()
        {
            // Notes joins five numbered lines with CHAR(13), and each quoted piece also keeps its
            // own line break and leading tabs.
            Sql(@"UPDATE System_Configuration SET
		SystemConfigColumn5='false',
		Notes = '1 - DisplayTotalItemsOrQuantity (TotalItems/TotalQuantity)' + CHAR(13) + '
				2 - DisplaySaveOrderButton (true/false)' + CHAR(13) + '
				3 - DisplayEstimatedDeliveryOption (true/false)' + CHAR(13) + '
				4 - DisplayCustomStockLabel(true/false)' + CHAR(13) + '
				5 - DisplayCancelOrderButton (true/false)'
WHERE SystemConfigType ='BasketPage'");
        }
        
        public override void Down()
        {
        }
    }
}
