/*
 * Rebuilds the Avalara Tax API row in System_Configuration into a thirteen-column layout. The new
 * layout adds CollectTax (All/B2COnly) as column 2 and folds the four delivery-charge settings
 * into one DeliveryChargeDetails column. The check on Notes makes the rebuild happen once:
 * afterwards Notes contains 'DeliveryChargeDetails', and later runs do nothing.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class SystemConfiguration_AddB2COnlyConfigAvalara : DbMigration
    {
        public override void Up()
        {
            // The DELETE removes every Avalara row, whatever values it held. As a result,
            // credentials, company code and the apply-tax flag all go back to the values below,
            // whether the old row had fourteen or fifteen columns. DeliveryChargeDetails (column
            // 10) starts as 'False' alone, although Notes describes it as Included, TaxCode,
            // ItemCode and ItemDescription in one value. SystemConfigColumn14 and
            // SystemConfigColumn15 are not in the column list, so the new row takes whatever the
            // table gives them by default.
            Sql(@"IF Not EXISTS(SELECT 1 FROM System_Configuration
              WHERE SystemConfigType = N'Avalara Tax API' AND Notes like N'%DeliveryChargeDetails%')
                BEGIN

                DELETE FROM System_Configuration WHERE SystemConfigType = N'Avalara Tax API'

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
                [DateTimeStamp],
                [RoleId]) 
                  VALUES(
                N'3rd Party Integrations',
                N'Avalara Tax API', 
                N'Avalara Tax API',
                N'1 - ApplyAvalaraTax (True/False)
2 - CollectTax (All/B2COnly)
3 - AppName,AppVersion,MachineName,AvaTaxEnvironment
4 - AccountId
5 - LicenseKey
6 - CompanyCode
7 - LogToFile - Add log path ex - C:\Logs
8 - ProductTaxCode - Keep blank if you want to use : P0000000
9 - ProductItemCode (SKU/BuildCode/NewProductCode)
10 - DeliveryChargeDetails (Included(True/False),TaxCode(Keep blank if you want to use : P0000000),ItemCode,ItemDescription)
11 - ShipFromLocationCode - LocationCode of your company addrees - keep blank if you want to send order delivery address
12 - TaxCalculationType (LineItem/Header)
13 - DocumentType (SalesOrder/SalesInvoice)
',
                N'False', 
                N'All', 
                N'ExitStore,6.0,NORDEMEX,SandBox', 
                N'YOUR_ACCOUNT_ID', 
                N'YOUR_LICENSE_KEY', 
                N'talribex_Live',
                N'C:\Logs', 
                N'',
                N'SKU',
                N'False',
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
