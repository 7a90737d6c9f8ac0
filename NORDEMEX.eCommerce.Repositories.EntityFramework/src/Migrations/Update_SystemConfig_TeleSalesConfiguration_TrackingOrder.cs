/*
 * Turns on the eleventh TeleSalesConfiguration setting, Display Tracking Information, by writing
 * 'true' to SystemConfigColumn11 and rewriting Notes as an eleven-item legend. Its Notes text
 * repeats the ten items written by Update_SystemConfig_TeleSalesConfiguration and appends item 11.
 * The two must therefore run in that order, and they do, because EF applies migrations sorted by
 * Id and this Id sorts later.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Update_SystemConfig_TeleSalesConfiguration_TrackingOrder : DbMigration
    {
        public override void Up()
        {
 	         // The guard and the WHERE clause differ as in the earlier TeleSales update: only the
 	         // row under MainCategory 'Tele Sales' and SubCategory 'Configuration' is changed.
 	         // SystemConfigColumn10 is not touched here, so it keeps whatever value it already
 	         // holds.
 	         Sql(@"IF EXISTS (SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'TeleSalesConfiguration')
                BEGIN
	                UPDATE System_Configuration SET 
		                SystemConfigColumn11 = 'true',
		                Notes = '1 - Item code of canceled order line (amend order)' + CHAR(13) + '2 - Send Order Confirmation Email(True/False)' + CHAR(13) + '3 - Delivery instructions length' + CHAR(13) + '4 - Checkout Display Shipping Fields - Comma separated value (ShipToContact,ShipToCompany,ShipToTelephone) eg. (true,false,false)' + CHAR(13) + '5 - Default ShipToContact based on priority, Set both to false for empty (First - UserAddresses.ShipToContact (true/false), Second - Users.UserFullName (true/false)' + CHAR(13) + '6 - Default ShipToCompany based on priority, Set both to false for empty (First - UserAddresses.ShipToCompany (true/false), Second - Users.UserCompanyName (true/false)'+ CHAR(13) +'7 - Default ShipToTelephone based on priority, Set both to false for empty (First - UserAddresses.ShipToTelephone (true/false), Second - Users.UserTelephone (true/false)'+ CHAR(13) +'8 - Use B2CAnonymUserAccount(true/false)'+ CHAR(13) +'9 - Alternative Display Shipping Fields - Comma separated value (ShipToContact,ShipToCompany,ShipToTelephone) eg. (true,false,false)'+ CHAR(13) +'10 - Use Amend Order(true/false)'+ CHAR(13) +'11 - Display Tracking Information(true/false)',
		                DateTimeStamp = GETDATE(),
                        ReleaseVersion = '6.5.0_DEV',
		                SetupOnSite = 0
		                WHERE SystemConfigType = 'TeleSalesConfiguration'
		                AND MainCategory = 'Tele Sales'
		                AND SubCategory = 'Configuration'
                END");
        }
        
        public override void Down()
        {
        }
    }
}
