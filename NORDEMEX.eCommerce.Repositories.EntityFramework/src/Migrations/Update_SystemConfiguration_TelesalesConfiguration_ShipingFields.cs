namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class Update_SystemConfiguration_TelesalesConfiguration_ShipingFields : DbMigration
    {
        public override void Up()
        {
            // Guarded by IF EXISTS, so a database without this Tele Sales row is left unchanged,
            // and no row is ever inserted. Columns 4 and 9 each hold three flags in the order
            // ShipToContact, ShipToCompany, ShipToTelephone, as notes 4 and 9 describe, and both
            // are reset to all false. Note lines are separated by CHAR(13), a carriage return with
            // no line feed.
            Sql(@"IF EXISTS (SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'TeleSalesConfiguration' AND MainCategory= 'Tele Sales' AND SubCategory = 'Configuration')
                BEGIN
	                UPDATE System_Configuration SET 
		                SystemConfigColumn4 = 'false,false,false',
		                SystemConfigColumn9 = 'false,false,false',
		                DateTimeStamp = GETDATE(),
		                ReleaseVersion = '6.4.0_DEV',
                        SetupOnSite = 0,
		                Notes= '1 - Item code of canceled order line (amend order)' +CHAR(13)+ '2 - Send Order Confirmation Email(True/False)' +CHAR(13)+ '3 - Delivery instructions length' +CHAR(13)+ '4 - Checkout Display Shipping Fields - Comma separated value (ShipToContact,ShipToCompany,ShipToTelephone) eg. (true,false,false)' +CHAR(13)+ '5 - Default ShipToContact based on priority, Set both to false for empty (First - UserAddresses.ShipToContact (true/false), Second - Users.UserFullName (true/false)' +CHAR(13)+ '6 - Default ShipToCompany based on priority, Set both to false for empty (First - UserAddresses.ShipToCompany (true/false), Second - Users.UserCompanyName (true/false)' +CHAR(13)+ '7 - Default ShipToTelephone based on priority, Set both to false for empty (First - UserAddresses.ShipToTelephone (true/false), Second - Users.UserTelephone (true/false)' +CHAR(13)+ '8 - Use B2CAnonymUserAccount(true/false)' +CHAR(13)+ '9 - Alternative Display Shipping Fields - Comma separated value (ShipToContact,ShipToCompany,ShipToTelephone) eg. (true,false,false)'
	                WHERE SystemConfigType = 'TeleSalesConfiguration'
	                AND MainCategory= 'Tele Sales' 
	                AND SubCategory = 'Configuration'
                END");
        }
        
        /// <summary>
        /// Down is empty, so a rollback keeps the new values and notes.
        /// </summary>
        public override void Down()
        {
        }
    }
}
