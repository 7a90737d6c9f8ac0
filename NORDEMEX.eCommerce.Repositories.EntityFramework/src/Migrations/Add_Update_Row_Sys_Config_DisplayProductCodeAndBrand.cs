/*
 * Entity Framework migration that rewrites two rows of the System_Configuration table. It sets
 * default values for new product code and brand display settings and replaces the Notes text that
 * explains each numbered column. Down is empty, so rolling back leaves these values in place.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Add_Update_Row_Sys_Config_DisplayProductCodeAndBrand : DbMigration
    {
        public override void Up()
        {
            // Columns 4 and 5 of the listing page row become 'false,false', one flag for B2B and
            // one for B2C. CHAR(13) starts each numbered note on its own line.
            Sql(@"Update System_Configuration set SystemConfigColumn4 ='false,false',SystemConfigColumn5='false,false',
                    Notes='1=ListingPageView (Grid/List/Narrow)'+CHAR(13)+'
					2=genericProductsOnly (true/false)'+CHAR(13)+ '
					3=Display Add To Cart Button if Product variance.  (true/false)'+CHAR(13)+'
                    4=Display Product Code B2B,B2C (true/false)'+CHAR(13)+'
                    5=Display Brand Name B2B,B2C (true/false)'
                    where SystemConfigType='ProductListing' and MainCategory ='Page Settings' and SubCategory='Listing Page Settings'");

            // Only column 7 of the product page row changes, and other columns keep their values.
            // The notes list gains entry 7 to describe it.
            Sql(@"Update System_Configuration set SystemConfigColumn7='false,false',
				Notes = '1 = Display Recently View Product(true/false),'+CHAR(13)+'
						 2 = Display Best Selling Brand Product(true/false),'+CHAR(13)+'
						 3 = Recently View Product Count,'+CHAR(13)+'
						 4 = Single product variation active quantity set to one(true/false).'+CHAR(13)+'
                         5 = Display UpSell product (true/false)'+CHAR(13)+'
                         6 = Display You May Also Like Product (true/false)'+CHAR(13)+'
						 7 = Display Product Code B2B,B2C (true/false)'
						 where SystemConfigType='ProductPage' and MainCategory='Page Settings' and SubCategory='Product Detail Page Settings'");

        }
        
        public override void Down()
        {
        }
    }
}
