/*
 * Replaces the fourteen-column Avalara Tax API row in System_Configuration with a fifteen-column
 * layout. The new layout puts DeliveryChargeIncluded in column 9 and moves each later setting up
 * by one. Notes acts as the layout marker: once it contains 'DeliveryChargeIncluded', the rebuild
 * is skipped, so running it again changes nothing.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Update_SystemConfiguration_AvalaraConfiguration : DbMigration
    {
        public override void Up()
        {
            // Deleting and then inserting drops every value saved in the old row, so all settings
            // go back to the defaults below, with Apply Avalara Tax set to 'False'. As an example
            // of the shift, DeliveryChargeTaxCode moves from column 9 to 10 and DocumentType from
            // 14 to 15. EF applies migrations in Id order, so this one (201810191…) runs before
            // the B2COnly rebuild (201810221…). That rebuild's own Notes check does not find
            // 'DeliveryChargeDetails' here, so it deletes this row and inserts its thirteen-column
            // layout.
            Sql(@"IF Not EXISTS(SELECT 1 FROM System_Configuration
              WHERE SystemConfigType = N'Avalara Tax API' AND Notes like N'%DeliveryChargeIncluded%')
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
                [SystemConfigColumn14],
                [SystemConfigColumn15],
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
9 - DeliveryChargeIncluded - To include delivery charges in tax calculation (True/False)
10 - DeliveryChargeTaxCode - Keep blank if you want to use : P0000000
11 - DeliveryChargeItemCode - Keep blank if you do not want to send item code for delivery charge item 
12 - DeliveryChargeItemDescription - Keep blank if you do not want to send item description for delivery charge item
13 - ShipFromLocationCode - LocationCode of your company addrees - keep blank if you want to send order delivery address
14 - TaxCalculationType (LineItem/Header)
15 - DocumentType (SalesOrder,SalesInvoice)
',
                N'False', 
                N'ExitStore,6.0,NORDEMEX,SandBox', 
                N'YOUR_ACCOUNT_ID', 
                N'YOUR_LICENSE_KEY', 
                N'talribex_Live',
                N'C:\Logs', 
                N'',
                N'SKU',
                N'False',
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
