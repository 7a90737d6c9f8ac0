/*
 * Adds an eighth BasketPage setting by setting SystemConfigColumn8 to 'false' and rewriting Notes
 * to cover columns 1 to 8.
 */
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    /// <summary>
    /// UpdateSystemConfiguration_BasketPage
    /// </summary>
    public partial class UpdateSystemConfiguration_BasketPage : DbMigration
    {
        public override void Up()
        {
            // Notes is overwritten whole, not appended. The WHERE also matches on both categories,
            // so a BasketPage row filed under other categories is left unchanged.
            Sql(@"UPDATE System_Configuration
                  SET SystemConfigColumn8='false',
				  Notes='1 - DisplayTotalItemsOrQuantity (TotalItems/TotalQuantity)  2 - DisplaySaveOrderButton (true/false)  3 - DisplayEstimatedDeliveryOption (true/false)  4 - DisplayCustomStockLabel(true/false)  5 - DisplayCancelOrderButton (true/false)  6 - DisplayDiscountCodeOption (true/false)  7 - DisplayLowStockMessage (true/false)  8 - DisplayFutureStockDetails (true/false)'
                  WHERE systemconfigtype='BasketPage' and SubCategory='Basket Page'
                  AND MainCategory='Page Settings'");
        }
        
        public override void Down()
        {
           
        }
    }
}
