/*
 * Reclassifies every GoogleMaps row in System_Configuration under MainCategory 3rd Party
 * Integrations and SubCategory Google Map API. Only these two category columns change, and the
 * settings and Notes stay as they are.
 */
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    /// <summary>
    /// Update-Service-Configuration-GoogleMaps
    /// </summary>
    public partial class Update_Service_Configuration_GoogleMaps : DbMigration
    {
        public override void Up()
        {
            Sql(@"UPDATE System_Configuration 
                  SET MainCategory='3rd Party Integrations',
                  SubCategory='Google Map API' WHERE 
                  SystemConfigType ='GoogleMaps'");
        }
        
        public override void Down()
        {
           
        }
    }
}
