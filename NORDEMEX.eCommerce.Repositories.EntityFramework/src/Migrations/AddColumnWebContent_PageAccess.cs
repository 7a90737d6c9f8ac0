/*
 * Adds a nullable PageAccess column of up to 20 characters to dbo.WebContent, then sets it to
 * 'All' on every existing row.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddColumnWebContent_PageAccess : DbMigration
    {
        public override void Up()
        {
            Sql("ALTER TABLE dbo.WebContent ADD PageAccess NVARCHAR(20)");
            Sql("Update WebContent SET PageAccess='All' ");
        }
        
        public override void Down()
        {
        }
    }
}
