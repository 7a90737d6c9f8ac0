/*
 * Adds a 'Display Product Code' setting as column 13 of the ProductListing config row, off for
 * both B2B and B2C by default, and refreshes the row's Notes, release version and timestamp.
 */
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class Update_SystemConfig_ProductListing_ProductCode : DbMigration
    {
        public override void Up()
        {
            // Notes is built from fragments joined by CHAR(13), a carriage return, so each
            // numbered setting sits on its own line. Item 13 documents the new column and its
            // B2B,B2C pair order.
            Sql(@"UPDATE System_Configuration SET
	SystemConfigColumn13='false,false',
	ReleaseVersion = '6.6.0',
	SetupOnSite = 0,
	DateTimeStamp = GETDATE(),
	Notes ='1-ListingPageView (List/Narrow/Grid)' + CHAR(13) + '2-GenericProductsOnly (true/false)' + CHAR(13) + '3-Search_DisplayAllFilters (true/false)' + CHAR(13) + '4-Display Product Generic Code B2B,B2C (comma seprated value - true/false)' + CHAR(13) + '5-Display Brand Name B2B,B2C (comma seprated value - true/false)' + CHAR(13) + '6-Display Product Generic Description(true/false)' + CHAR(13) + '7-Display Collapsible Filter Options(true/false)' + CHAR(13) + '8-Display Colour Variation (true/false)' + CHAR(13) + '9-Teeth,Grade comma seprated FilterTypeDescription' + CHAR(13) + '10 - Display ViewDetail Button without login (true/false)' + CHAR(13) + '11 - Display You May Also Like Products (true/false)' + CHAR(13) + '12-Display Recently View Product (true/false)' + CHAR(13) + '13 - Display Product Code B2B,B2C (true/false)'
	where SystemConfigType ='ProductListing'");
        }
        
        public override void Down()
        {
        }
    }
}
