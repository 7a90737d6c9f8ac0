/*
 * Inserts a DisallowAddToBasket row into System_Configuration under Order settings, unless one
 * already exists. As its Notes describe, column 1 holds comma-separated brand names, seeded as
 * Brand1,Brand2. Column 2 holds the text shown instead of the Add To Basket button.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;

    public sealed partial class Add_Row_SystemConfiguration_DisallowAddToBasket : DbMigration
    {
        public override void Up()
        {
            // RoleId is taken from the first Consultant role the subquery finds, and is NULL when
            // no such role exists. char(13) starts each numbered note on its own line, and
            // DateTimeStamp records the insert time.
            Sql(@"IF NOT EXISTS (SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'DisallowAddToBasket')
                BEGIN
	                INSERT INTO System_Configuration(
	                    MainCategory,
	                    SubCategory,
	                    SystemConfigType,
	                    SystemConfigColumn1,
	                    SystemConfigColumn2,
	                    ReleaseVersion,
	                    SetupOnSite,
	                    RoleId,
	                    Notes,
	                    DateTimeStamp)
                    VALUES (
	                    'Order settings',
	                    'Configuration',
	                    'DisallowAddToBasket',
	                    'Brand1,Brand2',
	                    'Please Call Sales Desk to Order',
	                    '6.6.0',
	                    0,
	                    (SELECT TOP 1 RoleId FROM aspnet_Roles WHERE RoleName='Consultant'),
	                    '1 - Brand Names (Comma seperated)' + char(13) + '2 - Text to show instead of Add To Basket button',
	                    GETDATE())
                END");
        }

        public override void Down()
        {
        }
    }
}
