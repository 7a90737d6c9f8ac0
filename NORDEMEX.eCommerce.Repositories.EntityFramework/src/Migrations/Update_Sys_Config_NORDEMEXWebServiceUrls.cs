/*
 * Updates the web-service URL settings row, setting column 5 to the stock-level service address
 * and rewriting Notes to list five services.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Update_Sys_Config_NORDEMEXWebServiceUrls : DbMigration
    {
        public override void Up()
        {
            // CHAR(13) puts each numbered entry on its own line. Rows of other types are
            // untouched, and nothing changes if no row has this type.
            Sql("UPDATE System_Configuration SET \r\n" +
                    "SystemConfigColumn5='http://stocklevel.ws.dev.example/StockLevelList.asmx',\r\nNotes='1 - Astute Crystal To PDF Service'+CHAR(13)+'2 - Astute Enquiry Service'+CHAR(13)+'3 - Astute Address Service'+CHAR(13)+'4 - Licence Service'+CHAR(13)+'5 - Astute Stock Level List Service'\r\n" +
                    "WHERE SystemConfigType='NORDEMEXWebServiceUrls'");
        }
        
        public override void Down()
        {
        }
    }
}
