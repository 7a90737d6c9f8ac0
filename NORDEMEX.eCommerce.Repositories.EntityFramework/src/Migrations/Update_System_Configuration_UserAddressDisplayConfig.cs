/*
 * Reworks four System_Configuration rows in one SQL batch. It reduces the last two user address
 * field slots to bare sort orders and seeds a matching telesales address row. It also compacts the
 * CheckoutPage and TeleSalesConfiguration rows by moving later columns down over earlier ones and
 * clearing the freed tail. Each step has an existence check on its SystemConfigType, so missing
 * rows are skipped and the telesales insert happens only once. Its Id sorts after the
 * UserAddressDisplayConfig insert and before Update_SystemConfig_CheckoutPage, which later shifts
 * the address slots of both rows written here.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Update_System_Configuration_UserAddressDisplayConfig : DbMigration
    {
        /// <summary>
        /// The compaction steps overwrite or null existing values, and Down is empty, so this
        /// migration keeps no copy of what the cleared columns held. The new telesales row gets
        /// MainCategory 'Tele Sales' and ReleaseVersion '6.5.0'. Its RoleId is the first
        /// Administrator role, or NULL when no role has that name.
        /// </summary>
        public override void Up()
        {
            // Columns 9 and 10 become '9' and '10', a sort order only, matching the Notes, where
            // postcode and country have no display flag. The telesales row is inserted with the
            // same layout. In the CheckoutPage update, SET reads the values from before the
            // statement, so old columns 10 to 14 move to 6 to 10 and old 6 to 9 are overwritten.
            // For example, old column 10 becomes column 6 and column 14 ends NULL. In
            // TeleSalesConfiguration, old columns 8, 10 and 11 become 4, 5 and 6, and columns 7 to
            // 11 end NULL, which drops old columns 4 to 7 and 9.
            Sql(@"IF EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'UserAddressFieldsConfiguration')
                BEGIN
	                UPDATE System_Configuration SET
		                SystemConfigColumn9 = '9',
		                SystemConfigColumn10 = '10',
		                Notes = '1 - ShipToContact (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToContact(true,false), Second - Users.UserFullName(true,false)) (false,1,true,false)' + char(13) + '2 - ShipToCompany (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToCompany(true/false), Second - Users.UserCompanyName(true/false))) (false,2,true,false)' + char(13) + '3 - ShipToTelephone (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToTelephone(true/false), Second - Users.UserTelephone(true/false))) (false,3,true/false)' + CHAR(13) + '4 - AddressLine1 (Display,SortOrder) (true,4)' + CHAR(13) + '5 - AddressLine2 (Display,SortOrder) (true,5)' + CHAR(13) + '6 - AddressLine3 (Display,SortOrder) (true,6)' + CHAR(13) + '7 - UserTown (Display,SortOrder) (true,7)' + CHAR(13) + '8 - UserCounty (Display,SortOrder) (true,8)' + CHAR(13) + '9 - UserPostCode (SortOrder) (9)' + CHAR(13) + '10 - CountryName (SortOrder) (10)',
		                DateTimeStamp = GETDATE()
	                WHERE SystemConfigType = 'UserAddressFieldsConfiguration'
                END

                IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'TelesalesUserAddressFieldsConfiguration')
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
	                'Tele Sales',
	                'UserAddress',
	                'TelesalesUserAddressFieldsConfiguration',
	                'false,1,true,false',
	                'false,2,true,false',
	                'false,3,true,false',
	                'true,4',
	                'true,5',
	                'true,6',
	                'true,7',
	                'true,8',
	                '9',
	                '10',
	                '6.5.0',
	                0,
	                (SELECT TOP 1 RoleId FROM aspnet_Roles WHERE RoleName='Administrator'),
	                '1 - ShipToContact (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToContact(true,false), Second - Users.UserFullName(true,false)) (false,1,true,false)' + char(13) + '2 - ShipToCompany (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToCompany(true/false), Second - Users.UserCompanyName(true/false))) (false,2,true,false)' + char(13) + '3 - ShipToTelephone (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToTelephone(true/false), Second - Users.UserTelephone(true/false))) (false,3,true/false)' + CHAR(13) + '4 - AddressLine1 (Display,SortOrder) (true,4)' + CHAR(13) + '5 - AddressLine2 (Display,SortOrder) (true,5)' + CHAR(13) + '6 - AddressLine3 (Display,SortOrder) (true,6)' + CHAR(13) + '7 - UserTown (Display,SortOrder) (true,7)' + CHAR(13) + '8 - UserCounty (Display,SortOrder) (true,8)' + CHAR(13) + '9 - UserPostCode (SortOrder) (9)' + CHAR(13) + '10 - CountryName (SortOrder) (10)',
	                GETDATE())
                END

                IF EXISTS (SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'CheckoutPage')
                BEGIN
	                Update System_Configuration SET 
	                SystemConfigColumn6 = SystemConfigColumn10,
	                SystemConfigColumn7 = SystemConfigColumn11,
	                SystemConfigColumn8 = SystemConfigColumn12,
	                SystemConfigColumn9 = SystemConfigColumn13,
	                SystemConfigColumn10 = SystemConfigColumn14,
	                SystemConfigColumn11 = null,
	                SystemConfigColumn12 = null,
	                SystemConfigColumn13 = null,
	                SystemConfigColumn14 = null,
	                Notes = '1 - Customer Order Ref B2C (Display,Required) (true,false)' + CHAR(13) + '2 - Hide delivery date (true/false)' + CHAR(13) + '3 - Hide Delivery Option (true/false)' + CHAR(13) + '4 - true,true,true,true  Display as Shipping address  (true/false)  Billing Address  Shipping Address  Collection Address  Alternative Address' + CHAR(13) + '5 - Delivery instructions length' + CHAR(13) + '6 - Display You May Also Like Products (true/false)' + CHAR(13) + '7-Display Recently View Product (true/false)' + CHAR(13) + '8 - Customer Order Ref B2B (Display,Required) (true,false)' + CHAR(13) + '9 - Ship to telephone number Required (true,false)' + CHAR(13) + '10 - Decoration Order Selection(B2B Display,B2B Required,B2C Display,B2C Required)(false,false,false,false)',
	                DateTimeStamp = GETDATE(),
	                ReleaseVersion = '6.5.0_DEV'
                WHERE SystemConfigType = 'CheckoutPage'
                END

                IF EXISTS (SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'TeleSalesConfiguration')
                BEGIN
	                Update System_Configuration SET 
	                SystemConfigColumn4 = SystemConfigColumn8,
	                SystemConfigColumn5 = SystemConfigColumn10,
	                SystemConfigColumn6 =  SystemConfigColumn11,
	                SystemConfigColumn7 = null,
	                SystemConfigColumn8 = null,
	                SystemConfigColumn9 = null,
	                SystemConfigColumn10 = null,
	                SystemConfigColumn11 = null,
	                Notes = '1 - Item code of canceled order line (amend order)' + CHAR(13) + '2 - Send Order Confirmation Email(True/False)' + CHAR(13) + '3 - Delivery instructions length' + CHAR(13) + '4 - Use B2CAnonymUserAccount(true/false)' + CHAR(13) + '5 - Use Amend Order(true/false)' + CHAR(13) + '6 - Display Tracking Information(true/false)',
	                DateTimeStamp = GETDATE(),
	                ReleaseVersion = '6.5.0_DEV'
                WHERE SystemConfigType = 'TeleSalesConfiguration'
                END");
        }
        
        /// <summary>
        /// Down is empty, so a rollback undoes none of these moves.
        /// </summary>
        public override void Down()
        {
        }
    }
}
