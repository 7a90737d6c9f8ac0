/*
 * Fills the GoogleMaps row's column 6 with the country list 'uk' and column 7 with a 25-mile
 * reseller radius, and rewrites Notes for columns 1 to 7.
 */
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    /// <summary>
    /// Update-Row-Sys_Config_Google_Maps_Countrylist
    /// </summary>
    public partial class Update_Row_Sys_Config_GoogleMaps_CountryList : DbMigration
    {
        public override void Up()
        {
            // Notes entries are joined by CHAR(13), a lone carriage return. Column 6 takes
            // comma-separated two-letter codes, for example uk,us.
            Sql(@"update System_Configuration set SystemConfigColumn6 ='uk',SystemConfigColumn7 ='25',
                    Notes='1=show map or not (true/false),'+CHAR(13)+
	                      '2=google maps api key,'+CHAR(13)+
	                      '3=default latitude,'+CHAR(13)+
	                      '4=default longitude,'+CHAR(13)+
	                      '5=media path'+CHAR(13)+
                          '6=Allow comma separated countries 2 digit ISO code (uk,us)'+CHAR(13)+
	                      '7=Display resellers within X Miles'
                     where SystemConfigType='GoogleMaps'");
        }
        
        public override void Down()
        {
           
        }
    }
}
