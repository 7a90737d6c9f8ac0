/*
 * Widens three SEODetails text columns and keeps them nullable.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AlterColumn_SEODetails : DbMigration
    {
        public override void Up()
        {
           // Each ALTER states null explicitly, so the columns still accept NULL. MetaDescription
           // becomes nvarchar(max) and the other two 1000 characters.
           Sql(@"ALTER TABLE SEODetails ALTER COLUMN SEOTitle nvarchar(1000) null");
           Sql(@"ALTER TABLE SEODetails ALTER COLUMN MetaKeyword nvarchar(1000) null");
           Sql(@"ALTER TABLE SEODetails ALTER COLUMN MetaDescription nvarchar(max) null");
        }
        
        public override void Down()
        {
        }
    }
}
