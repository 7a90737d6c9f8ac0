namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Add_Sys_Config_ShowGenericDescription : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_Sys_Config_ShowGenericDescription));
        
        string IMigrationMetadata.Id
        {
            get { return "201902051200273_Add_Sys_Config_ShowGenericDescription"; }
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
            Sql(@"Update System_Configuration set SystemConfigColumn6 ='false',Notes = '1-ListingPageView (List/Narrow/Grid)'+CHAR(13)+'2-GenericProductsOnly (true/false)'+CHAR(13)+'3-Search_DisplayAllFilters (true/false)'+CHAR(13)+'4-Display Product Generic Code B2B,B2C (comma seprated value - true/false)'+CHAR(13)+'5-Display Brand Name B2B,B2C (comma seprated value - true/false)'+CHAR(13)+' 6-Display Product Generic Description(true/false)',DateTimeStamp= GETDATE() where SystemConfigType='ProductListing'");
        }
        
        public override void Down()
        {
        }

    }
}
