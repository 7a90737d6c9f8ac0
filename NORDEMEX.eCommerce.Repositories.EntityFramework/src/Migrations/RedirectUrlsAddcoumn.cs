/*
 * Adds a required integer RedirectTypeId column to Redirect_Url; the default of 1 fills existing
 * rows so the non-null rule holds.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class RedirectUrlsAddcoumn : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Redirect_Url", "RedirectTypeId", c => c.Int(nullable: false, defaultValue: 1));
        }
        
        public override void Down()
        {
        }
    }
}
