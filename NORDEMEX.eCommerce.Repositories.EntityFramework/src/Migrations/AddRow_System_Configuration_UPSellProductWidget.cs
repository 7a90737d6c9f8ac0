/*
 * Seeds the WidgetUpsellProduct row of System_Configuration: 'true' shows the widget, 'Other
 * Customers Bought' is its heading and '5' sets how many upsell products appear, as laid out in
 * Notes.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRow_System_Configuration_UPSellProductWidget : DbMigration
    {
        public override void Up()
        {
            Sql(@"Insert Into System_Configuration 
                (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,DateTimeStamp,Notes)
                Values
                ('WidgetUpsellProduct','true','Other Customers Bought','5',GETDATE(),
                '1-Display Upsell Product, 2-Widget Heading text , 3-number of Upsell products')");
        }
        
        public override void Down()
        {
        }
    }
}
