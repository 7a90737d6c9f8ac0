namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Update_SystemConfiguration_ProductListing : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_SystemConfiguration_ProductListing));
        
        string IMigrationMetadata.Id
        {
            get { return "201903251200078_Update_SystemConfiguration_ProductListing"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            Sql(@"UPDATE System_Configuration SET SystemConfigColumn7='false',
Notes='1-ListingPageView (List/Narrow/Grid)' + CHAR(13) + '2-GenericProductsOnly (true/false)' + CHAR(13) + '3-Search_DisplayAllFilters (true/false)' + CHAR(13) + '4-Display Product Generic Code B2B,B2C (comma seprated value - true/false)' + CHAR(13) + '5-Display Brand Name B2B,B2C (comma seprated value - true/false)' + CHAR(13) + '6-Display Product Generic Description(true/false)' + CHAR(13) + '7-Display Collapsible Filter Options(true/false)'
WHERE SystemConfigType = 'ProductListing' AND MainCategory='Page Settings' AND SubCategory = 'Listing Page Settings'");
        }
        
        public override void Down()
        {
        }
    }
}
