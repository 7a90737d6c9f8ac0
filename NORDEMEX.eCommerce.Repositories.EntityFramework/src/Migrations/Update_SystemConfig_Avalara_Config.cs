namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Update_SystemConfig_Avalara_Config : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_SystemConfig_Avalara_Config));

        public override void Up()
        {
            Sql(@"UPDATE System_Configuration SET 
		                SystemConfigColumn14 = '6',
		                Notes = '1 - ApplyAvalaraTax (True/False)  2 - CollectTax (All/B2COnly)  3 - AppName,AppVersion,MachineName,AvaTaxEnvironment  4 - AccountId  5 - LicenseKey  6 - CompanyCode  7 - LogToFile - Add log path ex - C:\Logs  8 - ProductTaxCode - Keep blank if you want to use : P0000000  9 - ProductItemCode (SKU/BuildCode/NewProductCode)  10 - DeliveryChargeDetails (Included(True/False),TaxCode(Keep blank if you want to use : P0000000),ItemCode,ItemDescription)  11 - ShipFromLocationCode - LocationCode of your company addrees - keep blank if you want to send order delivery address  12 - TaxCalculationType (LineItem/Header)  13 - DocumentType (SalesOrder/SalesInvoice)  14 - SAP Back Office Code for Avatax Expense Line',
		                DateTimeStamp = GETDATE(),
		                ReleaseVersion = '6.5.0_DEV',
		                SetupOnSite = 0
                WHERE SystemConfigType = 'Avalara Tax API'");
        }

        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "202008101200111_Update_SystemConfig_Avalara_Config"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
