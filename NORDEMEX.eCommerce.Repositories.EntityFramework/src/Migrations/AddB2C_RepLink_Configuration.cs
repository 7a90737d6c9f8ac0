/*
 * Adds a B2C anonymous-account flag to the Field Sales and Tele Sales configuration rows, and
 * records who entered basket and order-history headers. Up rewrites both configuration rows first.
 * It then adds a nullable EnteredBy column to each header table, linked by a foreign key to
 * Users.UserId.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddB2C_RepLink_Configuration : DbMigration
    {
        public override void Up()
        {
            // Slot 2 becomes 'false' and Notes is replaced whole to document it; a row is updated
            // only if all three category fields match, otherwise nothing changes.
            Sql(@"Update System_Configuration set SystemConfigColumn2='false',
Notes='1=Allow Telesales Create Order in Field Sales(true/false) 2=Use B2CAnonymUserAccount(true/false)'
 where MainCategory='Field Sales' AND SubCategory='Configuration' AND SystemConfigType='FieldSalesConfiguration'", suppressTransaction: false);
            // The same flag goes into slot 8 of the Tele Sales row, and because Notes is
            // overwritten, the descriptions of slots 1 to 7 are restated here too.
            Sql(@"Update System_Configuration set SystemConfigColumn8='false',
Notes='1 - Item code of canceled order line (amend order)
2 - Send Order Confirmation Email(True/False)
3 - Delivery instructions length
4 - Hide Alternative Shipping Fields(ShipToContact,ShipToCompany,ShipToTelephone) (true/false)
5 - Default ShipToContact based on priority, Set both to false for empty (First - UserAddresses.ShipToContact (true/false), Second - Users.UserFullName (true/false)
6 - Default ShipToCompany based on priority, Set both to false for empty (First - UserAddresses.ShipToCompany (true/false), Second - Users.UserCompanyName (true/false)
7 - Default ShipToTelephone based on priority, Set both to false for empty (First - UserAddresses.ShipToTelephone (true/false), Second - Users.UserTelephone (true/false)
8 - Use B2CAnonymUserAccount(true/false)'
where MainCategory='Tele Sales' AND SubCategory='Configuration' AND SystemConfigType='TeleSalesConfiguration'", suppressTransaction: false);

            // Nullable, so existing headers get NULL and pass the foreign-key check added next;
            // the column has to exist before the key can reference it.
            AddColumn("dbo.User_Order_Basket_Header_Details", "EnteredBy", c => c.Int(nullable: true));
            AddForeignKey("dbo.User_Order_Basket_Header_Details", "EnteredBy", "dbo.Users", "UserId", name:"FK_UserOrderBasketHeaderDetails_Users_EnteredBy");

            AddColumn("dbo.User_Order_History_Header_Details", "EnteredBy", c => c.Int(nullable: true));
            AddForeignKey("dbo.User_Order_History_Header_Details", "EnteredBy", "dbo.Users", "UserId", name: "FK_UserOrderHistoryHeaderDetails_Users_EnteredBy");
        }
        
        public override void Down()
        {            
        }
    }
}
