/*
 * Adds a Download Invoice button flag, set to false, as column 5 of the OrderConfiguration row and
 * rewrites its Notes to list all five settings. It then deletes every OrderConfirmation row.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class Update_SystemConfig_OrderConfiguration_DownloadInvoive : DbMigration
    {
        public override void Up()
        {
            
            // This is guarded by an existence check, so a database without an OrderConfiguration
            // row gets no update and no new row.
            Sql(@"IF EXISTS (SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'OrderConfiguration')
                    BEGIN
	                    UPDATE System_Configuration SET
                            SystemConfigColumn5 = 'false',
	                        DateTimeStamp = GETDATE(),
	                        ReleaseVersion = '6.6.0',
	                        SetupOnSite = 0,
	                        Notes = '1 - Credit Card Payment Amount to be based Supply Quantity (True/False)' + CHAR(13) + '2 - Display Vat (True/False)' + CHAR(13) + '3 - Display Product Information (Values: ProductDetailCode, ProductDetailName, Both (For both - Product:ProductDetailCode - ProductDetailName)' + CHAR(13) + '4 - Display Live Stock Information (True/False))' + CHAR(13) + '5 - Display Download Invoice Button(true/false)'
                        WHERE SystemConfigType = 'OrderConfiguration'
                    END");

            // This runs unconditionally and removes all rows of type OrderConfirmation. Down is
            // empty, so a rollback does not restore them.
            Sql(@"DELETE FROM System_Configuration where SystemConfigType = 'OrderConfirmation'");
        }
        
        public override void Down()
        {
        }
    }
}
