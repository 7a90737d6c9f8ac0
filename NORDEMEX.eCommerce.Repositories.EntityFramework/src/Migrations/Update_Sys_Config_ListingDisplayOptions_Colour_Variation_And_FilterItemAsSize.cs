namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Update_Sys_Config_ListingDisplayOptions_Colour_Variation_And_FilterItemAsSize : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_Sys_Config_ListingDisplayOptions_Colour_Variation_And_FilterItemAsSize));
        
        string IMigrationMetadata.Id
        {
            get { return "201904191200080_Update_Sys_Config_ListingDisplayOptions_Colour_Variation_And_FilterItemAsSize"; }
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
            Sql(@"Update System_Configuration set SystemConfigColumn8='false',SystemConfigColumn9='Teeth,Grade', Notes = '1-ListingPageView (List/Narrow/Grid)'+CHAR(13)+'2-GenericProductsOnly (true/false)'+CHAR(13)+'3-Search_DisplayAllFilters (true/false)'+CHAR(13)+'4-Display Product Generic Code B2B,B2C (comma seprated value - true/false)'+CHAR(13)+'5-Display Brand Name B2B,B2C (comma seprated value - true/false)'+CHAR(13)+'6-Display Product Generic Description(true/false)'+CHAR(13)+'7-Display Collapsible Filter Options(true/false)'+CHAR(13)+'8-Display Colour Variation (true/false)'+CHAR(13)+'9-Teeth,Grade comma seprated FilterTypeDescription'
                    where SystemConfigType='ProductListing'");

            Sql(@"Insert into System_Configuration 
(SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,DateTimeStamp,Notes,MainCategory,SubCategory,RoleId)
  Values ('AddtoBasketOutOfStock','false','#F4E900','#05161c',GETDATE(),'1-Change button Color & Text when Product Out of Stock (true/false)'+CHAR(13)+'2-Button Color hexcode (#F4E900)'+CHAR(13)+'3-Button Text Color hexcode (#05161c)'
,'Page Settings','Product Detail Page Settings',(Select top 1 RoleId from aspnet_Roles where RoleName='Administrator'))");
        }
        
        public override void Down()
        {
        }
    }
}
