/*
 * Points the third column of the NORDEMEXWebServiceUrls configuration row at an address service
 * endpoint; rows of other types are untouched.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Update_SystemConfig_NORDEMEXWebServiceUrls : DbMigration
    {
        public override void Up()
        {
            // This update has no guard; if no such row exists, nothing changes.
            Sql(@"UPDATE System_Configuration SET SystemConfigColumn3 = 'http://webservices.example/AddressService.asmx'
                WHERE SystemConfigType = 'NORDEMEXWebServiceUrls'");
        }
        
        public override void Down()
        {
        }
    }
}
