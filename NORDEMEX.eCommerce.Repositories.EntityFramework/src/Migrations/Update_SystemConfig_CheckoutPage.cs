/*
 * Adds a ValidateMobileNumber setting and widens two address field configurations, the user one
 * and the telesales one, from ten field slots to thirteen. It shifts the existing slots up by
 * three and puts mobile number, e-mail address and proof of delivery e-mail settings in slots 4 to
 * 6. The insert runs only when its row is absent, and each shift runs only when its row is
 * present, so a missing address row is skipped, not created.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Update_SystemConfig_CheckoutPage : DbMigration
    {
        public override void Up()
        {
            // Column 1 'false' leaves the validation switched off, and column 2 holds the pattern.
            // The verbatim C# string passes its backslashes to SQL unchanged, so the stored
            // pattern is exactly the text shown. RoleId comes from the first Administrator role,
            // or is NULL if none exists.
            Sql(@"IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'ValidateMobileNumber')
                BEGIN
	                INSERT INTO System_Configuration(
		                MainCategory, 
		                SubCategory, 
		                SystemConfigType,
		                SystemConfigColumn1,
		                SystemConfigColumn2,
		                ReleaseVersion,
		                SetupOnSite,
		                Notes,
		                RoleId,
		                DateTimeStamp)
                VALUES ('System',
		                'UserAddress',
		                'ValidateMobileNumber',
		                'false',
		                '^\(?07( *\d\)?){9}$',
		                '4.0.0_DEV', 
                        0,
                        N'1 - Validate Mobile Numbers (true/false)' + CHAR(13) + '2 - Regex For Mobile Number (^\(?07( *\d\)?){9}$)'')''' + CHAR(13) + '- Where 07 country code' + CHAR(13) + '- Where 9 is lenght of mobile no.',
		                (SELECT TOP 1 RoleId FROM aspnet_Roles WHERE RoleName='Administrator'),
		                GETDATE())
                END");

            // All SET expressions in one UPDATE read the row's values from before the statement,
            // so columns 4 to 10 land in 7 to 13 without overwriting each other, whatever the
            // order of the assignments. The moved strings are copied unchanged. Traced through the
            // earlier migrations in Id order: column 4 'true,4' becomes column 7, column 8
            // 'true,8' becomes column 11, and the '9' and '10' set earlier end up in columns 12
            // and 13. Columns 4 to 6 then receive the new defaults.
            Sql(@"IF EXISTS (SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'UserAddressFieldsConfiguration')
                BEGIN
	                UPDATE System_Configuration SET
		                SystemConfigColumn13 =  SystemConfigColumn10,
		                SystemConfigColumn12 =  SystemConfigColumn9,
		                SystemConfigColumn11 =  SystemConfigColumn8,
		                SystemConfigColumn10 =  SystemConfigColumn7,
		                SystemConfigColumn9 =  SystemConfigColumn6,
		                SystemConfigColumn8 =  SystemConfigColumn5,
		                SystemConfigColumn7 =  SystemConfigColumn4,
		                SystemConfigColumn6 = 'true,6,true,false',
		                SystemConfigColumn5 = 'true,5,true,false',
		                SystemConfigColumn4 = 'true,4',
		                Notes = '1 - ShipToContact (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToContact(true,false), Second - Users.UserFullName(true,false)) (false,1,true,false)' + CHAR(13) + '2 - ShipToCompany (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToCompany(true/false), Second - Users.UserCompanyName(true/false))) (false,2,true,false)' + CHAR(13) + '3 - ShipToTelephone (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToTelephone(true/false), Second - Users.UserTelephone(true/false))) (false,3,true/false)' + CHAR(13) + '4 - ShipToMobileNo (Display,SortOrder) (true,4)' + CHAR(13) + '5 - ShipToEmailAddress (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToEmailAddress(true/false), Second - Users.UserEmailAddress(true/false))) (false,5,true,false)' + CHAR(13) + '6 - ProofOfDeliveryNotifcationEmailAddress (Display,SortOrder, DefaultValue(First - ShipTo UserAddresses.ProofOfDeliveryNotifcationEmailAddress(true/false), Second - BillTo UserAddresses.ProofOfDeliveryNotifcationEmailAddress(true/false))) (false,6,true,false)' + CHAR(13) + '7 - AddressLine1 (Display,SortOrder) (true,7)' + CHAR(13) + '8 - AddressLine2 (Display,SortOrder) (true,8)' + CHAR(13) + '9 - AddressLine3 (Display,SortOrder) (true,9)' + CHAR(13) + '10 - UserTown (Display,SortOrder) (true,10)' + CHAR(13) + '11 - UserCounty (Display,SortOrder) (true,11)' + CHAR(13) + '12 - UserPostCode (SortOrder) (12)' + CHAR(13) + '13 - CountryName (SortOrder) (13)',
		                DateTimeStamp = GETDATE()
                WHERE SystemConfigType = 'UserAddressFieldsConfiguration'
                END");

            // Applies the same shift and Notes to the telesales row, whose columns 1 to 10 come
            // from the insert in Update_System_Configuration_UserAddressDisplayConfig.
            Sql(@"IF EXISTS (SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'TelesalesUserAddressFieldsConfiguration')
                BEGIN
	                UPDATE System_Configuration SET
		                SystemConfigColumn13 =  SystemConfigColumn10,
		                SystemConfigColumn12 =  SystemConfigColumn9,
		                SystemConfigColumn11 =  SystemConfigColumn8,
		                SystemConfigColumn10 =  SystemConfigColumn7,
		                SystemConfigColumn9 =  SystemConfigColumn6,
		                SystemConfigColumn8 =  SystemConfigColumn5,
		                SystemConfigColumn7 =  SystemConfigColumn4,
		                SystemConfigColumn6 = 'true,6,true,false',
		                SystemConfigColumn5 = 'true,5,true,false',
		                SystemConfigColumn4 = 'true,4',
		                Notes = '1 - ShipToContact (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToContact(true,false), Second - Users.UserFullName(true,false)) (false,1,true,false)' + CHAR(13) + '2 - ShipToCompany (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToCompany(true/false), Second - Users.UserCompanyName(true/false))) (false,2,true,false)' + CHAR(13) + '3 - ShipToTelephone (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToTelephone(true/false), Second - Users.UserTelephone(true/false))) (false,3,true/false)' + CHAR(13) + '4 - ShipToMobileNo (Display,SortOrder) (true,4)' + CHAR(13) + '5 - ShipToEmailAddress (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToEmailAddress(true/false), Second - Users.UserEmailAddress(true/false))) (false,5,true,false)' + CHAR(13) + '6 - ProofOfDeliveryNotifcationEmailAddress (Display,SortOrder, DefaultValue(First - ShipTo UserAddresses.ProofOfDeliveryNotifcationEmailAddress(true/false), Second - BillTo UserAddresses.ProofOfDeliveryNotifcationEmailAddress(true/false))) (false,6,true,false)' + CHAR(13) + '7 - AddressLine1 (Display,SortOrder) (true,7)' + CHAR(13) + '8 - AddressLine2 (Display,SortOrder) (true,8)' + CHAR(13) + '9 - AddressLine3 (Display,SortOrder) (true,9)' + CHAR(13) + '10 - UserTown (Display,SortOrder) (true,10)' + CHAR(13) + '11 - UserCounty (Display,SortOrder) (true,11)' + CHAR(13) + '12 - UserPostCode (SortOrder) (12)' + CHAR(13) + '13 - CountryName (SortOrder) (13)',
		                DateTimeStamp = GETDATE()
                WHERE SystemConfigType = 'TelesalesUserAddressFieldsConfiguration'
                END");
        }
        
        /// <summary>
        /// Down is empty, so a rollback does not shift the columns back.
        /// </summary>
        public override void Down()
        {
        }
    }
}
