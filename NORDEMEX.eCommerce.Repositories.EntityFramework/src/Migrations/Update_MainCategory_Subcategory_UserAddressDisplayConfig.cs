/*
 * Moves the UserAddressFieldsConfiguration row into the System / UserAddress category and
 * refreshes its timestamp. The update matches by type, so it changes nothing when that row is
 * absent.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Update_MainCategory_Subcategory_UserAddressDisplayConfig : DbMigration
    {
        public override void Up()
        {
            Sql(@"UPDATE System_Configuration SET
	                MainCategory = 'System',
	                SubCategory = 'UserAddress',
	                DateTimeStamp = GETDATE()
                WHERE SystemConfigType = 'UserAddressFieldsConfiguration'");
        }
        
        public override void Down()
        {
        }
    }
}
