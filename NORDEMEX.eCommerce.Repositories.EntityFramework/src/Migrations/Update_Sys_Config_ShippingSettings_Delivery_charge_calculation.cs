/*
 * Sets the ShippingSettings delivery charge basis (column 3) to OrderGoodsValue and rewrites Notes
 * to list the four allowed bases among five settings.
 */
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    /// <summary>
    /// Update-V666-System_Configuration_Delivery_charge_calculation
    /// </summary>
    public partial class Update_Sys_Config_ShippingSettings_Delivery_charge_calculation : DbMigration
    {
        public override void Up()
        {
            // The notes name four values for column 3. The Total options add VAT to goods: for
            // example, an OrderGoodsValue of 100 plus an OrderVatValue of 20 gives an
            // OrderTotalValue of 120.
            Sql(@"update System_Configuration set SystemConfigColumn3 = 'OrderGoodsValue',
 Notes='1 - PostCodeValidation (true/false)'+CHAR(13)+'
2 - MultipleShipTo (true/false)'+CHAR(13)+'
3 - Calculate DeliveryCharge Based on (' +CHAR(13)+ '
	3.1 - OrderGoodsValue ' +CHAR(13)+ '
	3.2 - OrderTotalValue = OrderGoodsValue + OrderVatValue ' +CHAR(13)+ '
	3.3 - PaymentGoodsValue ' +CHAR(13)+ '
	3.4 - PaymentTotalValue = PaymentGoodsValue + PaymentVatValue) '+CHAR(13)+'
4 - CarrierServiceSelection (radio/dropdown) '+CHAR(13)+'
5 - (true/false) Display customer specific delivery options'
where SystemConfigType = 'ShippingSettings'");
        }
        
        public override void Down()
        {
           
        }
    }
}
