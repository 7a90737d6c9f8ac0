/*
 * Seeds the System_Configuration row of type UserAddressFieldsConfiguration under Page Settings /
 * Checkout Page. The row stores settings for how user addresses are shown, with one address field
 * per SystemConfigColumn.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Add_System_Configuration_UserAddressDisplayConfig : DbMigration
    {
        public override void Up()
        {
            // The insert is skipped when a row of this type already exists. Columns 1 to 3 hold
            // four comma-separated parts and columns 4 to 10 hold two, following the
            // Display,SortOrder and DefaultValue layouts in the Notes. For example, column 2
            // 'false,2,true,false' has Display false and SortOrder 2. RoleId comes from the first
            // Administrator role found, and it is NULL if no role has that name. The Notes lines
            // are joined with CHAR(13).
            Sql(@"IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'UserAddressFieldsConfiguration')
                BEGIN
                INSERT INTO System_Configuration(
	                MainCategory,
	                SubCategory,
	                SystemConfigType,
	                SystemConfigColumn1,
	                SystemConfigColumn2,
	                SystemConfigColumn3,
	                SystemConfigColumn4,
	                SystemConfigColumn5,
	                SystemConfigColumn6,
	                SystemConfigColumn7,
	                SystemConfigColumn8,
	                SystemConfigColumn9,
	                SystemConfigColumn10,
	                ReleaseVersion,
	                SetupOnSite,
	                RoleId,
	                Notes,
	                DateTimeStamp)
                VALUES (
	                'Page Settings',
	                'Checkout Page',
	                'UserAddressFieldsConfiguration',
	                'false,1,true,false',
	                'false,2,true,false',
	                'false,3,true,false',
	                'true,4',
	                'true,5',
	                'true,6',
	                'true,7',
	                'true,8',
	                'true,9',
	                'true,10',
	                '6.5.0_DEV',
	                0,
	                (SELECT TOP 1 RoleId FROM aspnet_Roles WHERE RoleName='Administrator'),
	                '1 - ShipToContact (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToContact(true,false), Second - Users.UserFullName(true,false)) (false,1,true,false)' + char(13) + '2 - ShipToCompany (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToCompany(true/false), Second - Users.UserCompanyName(true/false))) (false,2,true,false)' + char(13) + '3 - ShipToTelephone (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToTelephone(true/false), Second - Users.UserTelephone(true/false))) (false,3,true/false)' + CHAR(13) + '4 - AddressLine1 (Display,SortOrder) (true,4)' + CHAR(13) + '5 - AddressLine2 (Display,SortOrder) (true,5)' + CHAR(13) + '6 - AddressLine3 (Display,SortOrder) (true,6)' + CHAR(13) + '7 - UserTown (Display,SortOrder) (true,7)' + CHAR(13) + '8 - UserCounty (Display,SortOrder) (true,8)' + CHAR(13) + '9 - UserPostCode (Display,SortOrder) (true,9)' + CHAR(13) + '10 - CountryName (Display,SortOrder) (true,10)' + CHAR(13) + '11 - UserFullName (Display,SortOrder) (true,11)' + CHAR(13) + '12 - UserTelephone (Display,SortOrder) (true,12)' + CHAR(13) + '13 - UserCompanyName (Display,SortOrder) (true,13)',
	                GETDATE())
                END");
        }
        
        /// <summary>
        /// Down is empty, so the seeded row stays after a rollback.
        /// </summary>
        public override void Down()
        {
        }
    }
}
