/*
 * Reorders the columns of the DVLA Search settings row so the on/off flag comes first, puts an API
 * URL in column 2, and rewrites Notes to match the new layout.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Update_DVLA_SystemConfiguration : DbMigration
    {
        public override void Up()
        {
            // SET reads every right-hand side from the row as it was before the update. So old
            // columns (a,b,c,d) become (c, URL, a, b), and the old column 4 value is lost. A
            // second run rotates the values again.
            Sql("Update System_Configuration\r\n" +
                                "  SET SystemConfigColumn1 = SystemConfigColumn3,\r\n" +
				                "  SystemConfigColumn2 = 'https://api.vehiclesmart.com',\r\n" +
				                "  SystemConfigColumn3 = SystemConfigColumn1,\r\n" +
				                "  SystemConfigColumn4 = SystemConfigColumn2,\r\n" +
                                "  NOTES = '1 = Use DVLA (true/false),\r\n" +
                                        "2 = Api URL,\r\n" +
                                        "3 = Api Key,\r\n" +
                                        "4 = Types Of Goods'\r\n" +
                                "  WHERE SystemConfigType='DVLA Search'");
        }
        
        public override void Down()
        {
        }
    }
}
