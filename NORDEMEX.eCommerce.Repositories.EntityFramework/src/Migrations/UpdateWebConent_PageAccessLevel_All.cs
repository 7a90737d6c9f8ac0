/*
 * Sets PageAccess to 'All' on every WebContent row where it is null or an empty string; rows with
 * any other value are left unchanged.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class UpdateWebConent_PageAccessLevel_All : DbMigration
    {
        public override void Up()
        {
            Sql(@" UPDATE WebContent SET PageAccess = 'All' where PageAccess is null OR PageAccess='' ");
        }
        
        public override void Down()
        {
        }
    }
}
