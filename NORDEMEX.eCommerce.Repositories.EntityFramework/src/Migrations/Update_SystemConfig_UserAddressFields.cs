namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Update_SystemConfig_UserAddressFields : DbMigration
    {
        public override void Up()
        {
            Sql(@"  UPDATE System_Configuration SET
                    SystemConfigColumn14 = 'false',
	                DateTimeStamp = GETDATE(),
	                ReleaseVersion = '6.6.0',
	                SetupOnSite = 0,
	                Notes = 'Notes = 1 - ShipToContact (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToContact(true,false), Second - Users.UserFullName(true,false)) (false,1,true,false)  2 - ShipToCompany (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToCompany(true/false), Second - Users.UserCompanyName(true/false))) (false,2,true,false)  3 - ShipToTelephone (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToTelephone(true/false), Second - Users.UserTelephone(true/false))) (false,3,true/false)  4 - ShipToMobileNo (Display,SortOrder) (true,4)  5 - ShipToEmailAddress (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToEmailAddress(true/false), Second - Users.UserEmailAddress(true/false))) (false,5,true,false)  6 - ProofOfDeliveryNotifcationEmailAddress (Display,SortOrder, DefaultValue(First - ShipTo UserAddresses.ProofOfDeliveryNotifcationEmailAddress(true/false), Second - BillTo UserAddresses.ProofOfDeliveryNotifcationEmailAddress(true/false))) (false,6,true,false)  7 - AddressLine1 (Display,SortOrder) (true,7)  8 - AddressLine2 (Display,SortOrder) (true,8)  9 - AddressLine3 (Display,SortOrder) (true,9)  10 - UserTown (Display,SortOrder) (true,10)  11 - UserCounty (Display,SortOrder) (true,11)  12 - UserPostCode (SortOrder) (12)  13 - CountryName (SortOrder) (13) 14 - Default alternative address fields (true,false)'
                WHERE SystemConfigType = 'UserAddressFieldsConfiguration'");
        }
        
        public override void Down()
        {
        }
    }
}
