/*
 * Repoints each Redirect_Url row at the active Url_Lookup row with the same EntityId and
 * EntityName, writing that row's UrlId into both EntityId and NewUrl. Rows with no active match
 * are left unchanged.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Search_Synonym_Update : DbMigration
    {
        public override void Up()
        {
            Sql(@"UPDATE R_Main
                SET EntityId = R.UrlId, NewUrl = R.UrlId
                FROM dbo.Redirect_Url AS R_Main
                INNER JOIN dbo.Url_Lookup AS R
                ON R.EntityId = R_Main.EntityId 
                AND R.EntityName = R_Main.EntityName
                AND R.IsActive = 1");
        }
        
        public override void Down()
        {
        }
    }
}
