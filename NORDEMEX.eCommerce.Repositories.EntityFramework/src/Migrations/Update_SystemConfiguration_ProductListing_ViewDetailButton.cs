namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class Update_SystemConfiguration_ProductListing_ViewDetailButton : DbMigration
    {
        public override void Up()
        {
            // Only column 10 changes, to 'false'. Notes is replaced whole, entries 1 to 10, each
            // separated by CHAR(13). DateTimeStamp records when the row was changed.
            Sql(@"IF EXISTS (SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'ProductListing' AND MainCategory = 'Page Settings' AND SubCategory = 'Listing Page Settings')
BEGIN
	UPDATE System_Configuration SET SystemConfigColumn10 = 'false' ,
	Notes = '1-ListingPageView (List/Narrow/Grid)'+ CHAR(13) +'2-GenericProductsOnly (true/false)'+ CHAR(13) +'3-Search_DisplayAllFilters (true/false)'+ CHAR(13) +'4-Display Product Generic Code B2B,B2C (comma seprated value - true/false)'+ CHAR(13) +'5-Display Brand Name B2B,B2C (comma seprated value - true/false)'+ CHAR(13) +'6-Display Product Generic Description(true/false)'+ CHAR(13) +'7-Display Collapsible Filter Options(true/false)'+ CHAR(13) +'8-Display Colour Variation (true/false)'+ CHAR(13) +'9-Teeth,Grade comma seprated FilterTypeDescription'+ CHAR(13) +'10-Display ViewDetail Button without login (true/false)',
	DateTimeStamp = GETDATE()
	WHERE SystemConfigType = 'ProductListing'
	AND MainCategory = 'Page Settings'
	AND SubCategory = 'Listing Page Settings'
END");
        }
        
        public override void Down()
        {
        }
    }
}
