/*
 * Sets the TeleSalesConfiguration delivery instructions length (column 3) to 40, assigns the row
 * to the Consultant role, rewrites Notes and refreshes DateTimeStamp.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Update_SystemConfiguration_TelesalesConfiguration_DeliveryLimit : DbMigration
    {
        public override void Up()
        {
            // All three WHERE conditions must match. Several Consultant rows in aspnet_Roles would
            // make the RoleId subquery raise an error.
            Sql(@"UPDATE System_Configuration SET
		SystemConfigColumn3 = '40',
        RoleId = (SELECT RoleId from aspnet_Roles where rolename = 'Consultant'),
		Notes = '1 - Item code of cancelled order line (amend order),
2 - Send Order Confirmation Email(true/false),
3 - Delivery instructions length',
		DateTimeStamp = GETDATE()
WHERE SystemConfigType = 'TeleSalesConfiguration' AND MainCategory = 'Tele Sales' AND SubCategory = 'Configuration'");
        }
        
        public override void Down()
        {
        }
    }
}
