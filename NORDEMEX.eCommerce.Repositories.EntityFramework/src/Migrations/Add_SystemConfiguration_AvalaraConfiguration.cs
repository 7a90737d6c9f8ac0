/*
 * Seeds the System_Configuration row for the Avalara Tax API integration under '3rd Party
 * Integrations', with fourteen value columns whose meaning is numbered in its Notes text. The
 * insert is skipped when any row with SystemConfigType 'Avalara Tax API' already exists, so an
 * existing setup and its edited values are left untouched. Migrations with later Ids delete this
 * row and insert revised layouts.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Add_SystemConfiguration_AvalaraConfiguration : DbMigration
    {
        public override void Up()
        {
            // Each number in Notes names the SystemConfigColumn of the same number. Column 1
            // 'false' leaves tax off, and column 2 packs AppName, AppVersion, MachineName and
            // environment into one comma-separated value. Columns 7, 9, 10 and 11 start empty,
            // which the notes say means the default tax code P0000000 or no item code and
            // description for delivery. RoleId comes from a subquery on the 'Consultant' role; it
            // yields NULL when no role has that name and makes the insert fail if several do.
            Sql(@"IF Not EXISTS(SELECT 1 FROM System_Configuration
              WHERE SystemConfigType = N'Avalara Tax API')
                BEGIN
                INSERT[dbo].[System_Configuration]
                ([MainCategory], 
                [SubCategory], 
                [SystemConfigType], 
                [Notes],
                [SystemConfigColumn1],
                [SystemConfigColumn2], 
                [SystemConfigColumn3], 
                [SystemConfigColumn4],
                [SystemConfigColumn5], 
                [SystemConfigColumn6], 
                [SystemConfigColumn7], 
                [SystemConfigColumn8], 
                [SystemConfigColumn9],
                [SystemConfigColumn10], 
                [SystemConfigColumn11],
                [SystemConfigColumn12],
                [SystemConfigColumn13], 
                [SystemConfigColumn14],
                [DateTimeStamp],
                [RoleId]) 
                  VALUES(
                N'3rd Party Integrations',
                N'Avalara Tax API', 
                N'Avalara Tax API',
                N'1 - Apply Avalara Tax (True/False)
2 - AppName,AppVersion,MachineName,AvaTaxEnvironment
3 - AccountId
4 - LicenseKey
5 - CompanyCode
6 - LogToFile - Add log path ex - C:\Logs
7 - ProductTaxCode - Keep blank if you want to use : P0000000
8 - ProductItemCode (SKU,BuildCode,NewProductCode)
9 - DeliveryChargeTaxCode - Keep blank if you want to use : P0000000
10 - DeliveryChargeItemCode - Keep blank if you do not want to send item code for delivery charge item 
11 - DeliveryChargeItemDescription - Keep blank if you do not want to send item description for delivery charge item
12 - ShipFromLocationCode - LocationCode of your company addrees - keep blank if you want to send order delivery address
13 - TaxCalculationType (LineItem/Header)
14 - DocumentType (SalesOrder,SalesInvoice)
',
                N'false', 
                N'ExitStore,6.0,NORDEMEX,SandBox', 
                N'YOUR_ACCOUNT_ID', 
                N'YOUR_LICENSE_KEY', 
                N'talribex_Live',
                N'C:\Logs', 
                N'',
                N'SKU',
                N'', 
                N'',
                N'', 
                N'', 
                N'LineItem',
                N'SalesOrder',
                GETDATE(),
                (SELECT RoleId from aspnet_Roles where rolename = 'Consultant')) 
                END");
        }
        
        public override void Down()
        {
        }
    }
}
