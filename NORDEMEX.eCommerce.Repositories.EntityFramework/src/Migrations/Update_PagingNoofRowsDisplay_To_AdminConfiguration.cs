/*
 * Moves the admin paging setting into a System_Configuration row typed AdminConfiguration. It adds
 * column 2, which controls showing the product back office code on the price detail and price
 * break maintenance screens. An existing PagingNoofRowsDisplay row is renamed in place; otherwise
 * a new row is inserted with 10 rows per page. The rename must run first, since the insert is
 * skipped once an AdminConfiguration row exists.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;

    public sealed partial class Update_PagingNoofRowsDisplay_To_AdminConfiguration : DbMigration
    {
        public override void Up()
        {
            // Renaming keeps the row and its SystemConfigColumn1, so an installation that set 25
            // rows per page still has 25. Only the type, column 2, the stamp, the version, the
            // setup flag and the Notes are rewritten.
            Sql(@"IF EXISTS(SELECT 1 FROM System_Configuration 
                WHERE MainCategory = 'System' AND SubCategory='Admin Settings' AND SystemConfigType='PagingNoofRowsDisplay')
                BEGIN
                    UPDATE System_Configuration SET
                    MainCategory = 'System',
                    SubCategory='Admin Settings',
                    SystemConfigType='AdminConfiguration',
                    SystemConfigColumn2 = 'false',
	                DateTimeStamp = GETDATE(),
	                ReleaseVersion = '6.8.0_DEV',
	                SetupOnSite = 0,
	                Notes = '1 - 10No of row display in paing admin side maintenance screen' + CHAR(13) + '2 - Display Product BO Code on Price Detail and Price Break Maintenance(true,false)'
                WHERE MainCategory = 'System' AND SubCategory='Admin Settings' AND SystemConfigType='PagingNoofRowsDisplay'
                END");

            // This runs after the rename, so it inserts only when neither the old nor the new row
            // existed. The new row gets 10 in column 1 and the first Administrator role, or NULL
            // if no such role exists.
            Sql(@"IF NOT EXISTS(SELECT 1 FROM System_Configuration 
                WHERE MainCategory = 'System' AND SubCategory='Admin Settings' AND SystemConfigType='AdminConfiguration')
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
	                'System',
	                'Admin Settings',
	                'AdminConfiguration',
                    '10',
	                'false',
	                '6.8.0_DEV',
	                0,
	                (SELECT TOP 1 RoleId FROM aspnet_Roles WHERE RoleName='Administrator'),
	                '1 - 10No of row display in paing admin side maintenance screen' + CHAR(13) + '2 - Display Product BO Code on Price Detail and Price Break Maintenance(true,false)',
	                GETDATE())
                END");
        }

        public override void Down()
        {
        }
    }
}
