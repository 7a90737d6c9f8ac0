/*
 * Adds the seventh BasketPage setting, DisplayLowStockMessage, by defaulting column 7 to 'false'
 * and rewriting Notes for columns 1 to 7.
 */
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    /// <summary>
    /// Update-Syconfiguration-Basket-Page
    /// </summary>
    public partial class Update_Sys_Config_BasketPage_DisplayLowStockMessage : DbMigration
    {
        public override void Up()
        {
            // This WHERE filters on SystemConfigType only, so every BasketPage row is updated
            // whatever its categories. Notes is replaced, not appended.
            Sql(@"update System_Configuration set SystemConfigColumn7='false',Notes='1 - DisplayTotalItemsOrQuantity (TotalItems/TotalQuantity)  2 - DisplaySaveOrderButton (true/false)  3 - DisplayEstimatedDeliveryOption (true/false)  4 - DisplayCustomStockLabel(true/false)  5 - DisplayCancelOrderButton (true/false)  6 - DisplayDiscountCodeOption (true/false)  7 - DisplayLowStockMessage (true/false)' where SystemConfigType='BasketPage'");
        }
        
        public override void Down()
        {
           
        }
    }
}
