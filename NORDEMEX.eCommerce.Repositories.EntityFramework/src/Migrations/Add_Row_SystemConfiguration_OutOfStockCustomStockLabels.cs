/*
 * Inserts an OutOfStockCustomStockLabels row into System_Configuration under System and Stock,
 * unless one already exists. Column 1, the list of product back office group codes, starts empty.
 * Column 2 holds the listing page text 'Show Alternatives' and column 3 the detail page text 'Show
 * Alternatives Below'.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;

    public sealed partial class Add_Row_SystemConfiguration_OutOfStockCustomStockLabels : DbMigration
    {
        public override void Up()
        {
            // The existence check uses SystemConfigType only. RoleId comes from the first
            // Consultant role found, or NULL if there is none. The Notes number each column in the
            // same order as the values, separated by char(13).
            Sql(@"IF NOT EXISTS (SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'OutOfStockCustomStockLabels')
                BEGIN
	                INSERT INTO System_Configuration(
	                    MainCategory,
	                    SubCategory,
	                    SystemConfigType,
	                    SystemConfigColumn1,
	                    SystemConfigColumn2,
	                    SystemConfigColumn3,
	                    ReleaseVersion,
	                    SetupOnSite,
	                    RoleId,
	                    Notes,
	                    DateTimeStamp)
                    VALUES (
	                    'System',
	                    'Stock',
	                    'OutOfStockCustomStockLabels',
	                    '',
	                    'Show Alternatives',
	                    'Show Alternatives Below',
	                    '6.6.0',
	                    0,
	                    (SELECT TOP 1 RoleId FROM aspnet_Roles WHERE RoleName='Consultant'),
	                    '1 - Product Back Office Group Codes (Comma seperated)' + char(13) + '2 - Listing page Out of Stock Text' + char(13) + '3 - Detail page Out of Stock Text',
	                    GETDATE())
                END");
        }

        public override void Down()
        {
        }
    }
}
