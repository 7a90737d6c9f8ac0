/*
 * Rewrites just the Notes of the ProductListing row under Page Settings / Listing Page Settings to
 * document five settings. No setting values change.
 */
using System.Data.Entity.Migrations;
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    /// <summary>
    /// Update_Sys_Config_Notes_DisplayProductGenericCode
    /// </summary>
    public partial class Update_Sys_Config_Notes_DisplayProductGenericCode : DbMigration
    {
        public override void Up()
        {
            // Each segment after CHAR(13) opens with the literal's own newline and indentation, so
            // the stored entries carry that whitespace too.
            Sql(@"Update System_Configuration set
                    Notes='1=ListingPageView (Grid/List/Narrow)'+CHAR(13)+'
					2=genericProductsOnly (true/false)'+CHAR(13)+ '
					3=Display Add To Cart Button if Product variance.  (true/false)'+CHAR(13)+'
                    4=Display Product Generic Code B2B,B2C (true/false)'+CHAR(13)+'
                    5=Display Brand Name B2B,B2C (true/false)'
                    where SystemConfigType='ProductListing' and MainCategory ='Page Settings' and SubCategory='Listing Page Settings'");
               
        }
        
        public override void Down()
        {
           
        }
    }
}
