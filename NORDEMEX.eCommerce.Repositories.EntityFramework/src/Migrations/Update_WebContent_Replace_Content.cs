namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class Update_WebContent_Replace_Content : DbMigration
    {
        public override void Up()
        {
            // REPLACE changes every occurrence of the old text in the matched rows. The second
            // statement covers only ContentType 1 in Area 4. Nothing reverses either replacement
            // on rollback.
            Sql(@"UPDATE WebContent SET 
                Content = REPLACE(Content,'CommonFunctions.reviewsWidget','NORDEMEX.eCommerce.Web.Models.Shared.SystemConfigVariables.ReviewsWidgetConfig') 
                WHERE ContentType IN (1,45) And Area = 1

            UPDATE WebContent SET 
            Content = REPLACE(Content,'CommonFunctions.stickyNavigationConfiguration','NORDEMEX.eCommerce.Web.Models.Shared.SystemConfigVariables.StickyNavigationConfiguration') 
            WHERE ContentType IN (1) And Area = 4");
        }
        
        public override void Down()
        {
        }
    }
}
