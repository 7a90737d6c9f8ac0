/*
 * Adds a 'View Financial Data' setting to three existing System_Configuration rows. Each UPDATE
 * fills the next free SystemConfigColumn with a false default and rewrites Notes to list the new
 * entry. Rows are matched only by SystemConfigType, so a row that is missing is not changed and
 * nothing is inserted.
 */
using System.Data.Entity.Migrations;
    
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class Update_SystemCofig_FinancialData : DbMigration
    {
        public override void Up()
        {
            // The three UPDATEs go to the server as one batch. The My Account row uses the
            // 'B2C,B2B' pair format its Notes describe, so column 14 gets 'false,false', which
            // turns the setting off for both channels. The TeleSales and FieldSales rows take a
            // single flag, in column 7 and column 4.
            Sql(@"
                  UPDATE System_Configuration
                  SET
                  ReleaseVersion = '6.6.0_DEV',
                  SetupOnSite = 0,
                  SystemConfigColumn14='false,false',
                  Notes ='Data Elements Format :Show on B2C (true/false), Show on B2B(true/false)  Example : true,false  1 - Change User Password  2 - Change Billing Address  3 - Change Shipping Address  4 - Store Credits  5 - Saved Orders  6 - View My Orders  7 - View My Invoices  8 - View Orders -> Allocation Qty  9 - View External ERP Orders  10 - View Account Number  11 - Send Request for Address Change  12 - Download Product  13 - Download Price 14 - View Financial Data'
                  where SystemConfigType ='My Account Category Display'

                  UPDATE System_Configuration
                  SET
                  ReleaseVersion = '6.6.0_DEV',
                  SetupOnSite = 0,
                  SystemConfigColumn7='false',
                  Notes ='1 - Item code of canceled order line (amend order) 2 - Send Order Confirmation Email(True/False) 3 - Delivery instructions length 4 - Use B2CAnonymUserAccount(true/false) 5 - Use Amend Order(true/false) 6 - Display Tracking Information(true/false) 7 - View Financial Data(true/false)'
                  where SystemConfigType ='TeleSalesConfiguration'

                  UPDATE System_Configuration
                  SET
                  ReleaseVersion = '6.6.0_DEV',
                  SetupOnSite = 0,
                  SystemConfigColumn4='false',
                  Notes ='1 = Allow Telesales Create Order in Field Sales(true/false)  2 = Use B2CAnonymUserAccount(true/false)  3 = Use Commission Views(true/false) 4 = View Financial Data'
                  where SystemConfigType ='FieldSalesConfiguration'");


        }
        
        public override void Down()
        {
        }
    }
}
