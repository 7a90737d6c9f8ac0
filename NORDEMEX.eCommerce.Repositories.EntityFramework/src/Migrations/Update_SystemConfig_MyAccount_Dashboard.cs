/*
 * Adds a Sales Dashboard entry as column 15 of the My Account Category Display row, defaulting to
 * 'false,false' (B2C, B2B), and replaces its Notes with the list extended to 15 items.
 */
using System.Data.Entity.Migrations;
    
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class Update_SystemConfig_MyAccount_Dashboard : DbMigration
    {
        public override void Up()
        {
            // Notes is overwritten whole, so this text supersedes the 14-item list written by
            // Update_SystemCofig_FinancialData, whose Id timestamp is earlier.
            Sql(@"UPDATE System_Configuration
                  SET
                  ReleaseVersion = '6.6.0',
                  SetupOnSite = 0,
                  SystemConfigColumn15='false,false',
                  Notes ='Data Elements Format :Show on B2C (true/false), Show on B2B(true/false)  Example : true,false  1 - Change User Password  2 - Change Billing Address  3 - Change Shipping Address  4 - Store Credits  5 - Saved Orders  6 - View My Orders  7 - View My Invoices  8 - View Orders -> Allocation Qty  9 - View External ERP Orders  10 - View Account Number  11 - Send Request for Address Change  12 - Download Product  13 - Download Price 14 - View Financial Data 15 - Sales Dashboard'
                  where SystemConfigType ='My Account Category Display'");
        }
        
        public override void Down()
        {
        }
    }
}
