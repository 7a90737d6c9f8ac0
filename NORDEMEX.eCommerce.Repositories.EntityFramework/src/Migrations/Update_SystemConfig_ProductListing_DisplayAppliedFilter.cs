namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Update_SystemConfig_ProductListing_DisplayAppliedFilter : DbMigration
    {
        public override void Up()
        {
            Sql(@"UPDATE System_Configuration SET
	                SystemConfigColumn14 = 'false',
	                DateTimeStamp = GETDATE(),
	                ReleaseVersion = '6.6.0',
	                SetupOnSite = 0,
	                Notes = '1 - ListingPageView (List/Narrow/Grid)' + CHAR(13) + '2 - GenericProductsOnly (true/false)' + CHAR(13) + '3 - Search_DisplayAllFilters (true/false)' + CHAR(13) + '4 - Display Product Generic Code B2B,B2C (comma seprated value - true/false)' + CHAR(13) + '5 - Display Brand Name B2B,B2C (comma seprated value - true/false)' + CHAR(13) + '6 - Display Product Generic Description(true/false)' + CHAR(13) + '7 - Display Collapsible Filter Options(true/false)' + CHAR(13) + '8 - Display Colour Variation (true/false)' + CHAR(13) + '9 - Teeth,Grade comma seprated FilterTypeDescription' + CHAR(13) + '10 - Display ViewDetail Button without login (true/false)' + CHAR(13) + '11 - Display You May Also Like Products (true/false)' + CHAR(13) + '12 - Display Recently View Product (true/false)' + CHAR(13) + '13 - Display Product Code B2B,B2C (true/false)' + CHAR(13) + '14 - Display Applied Filters (true/false)'
                WHERE SystemConfigType = 'ProductListing'");
        }
        
        public override void Down()
        {
        }
    }
}
