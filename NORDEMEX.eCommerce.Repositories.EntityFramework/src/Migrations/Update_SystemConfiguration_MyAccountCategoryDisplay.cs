/*
 * Sets column 10 of every 'My Account Category Display' row to 'false,true' and stamps the change
 * time.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Update_SystemConfiguration_MyAccountCategoryDisplay : DbMigration
    {
        public override void Up()
        {
            // Both values are fixed, so a rerun gives the same result apart from a newer
            // DateTimeStamp.
            Sql("UPDATE System_Configuration\r\n" +
                                "  SET SystemConfigColumn10 = 'false,true',\r\n" +
                                "    DateTimeStamp = getdate()\r\n" +
                                "    WHERE SystemConfigType='My Account Category Display'");
        }
        
        public override void Down()
        {
        }
    }
}
