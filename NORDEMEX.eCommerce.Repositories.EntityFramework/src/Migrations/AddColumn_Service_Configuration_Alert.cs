/*
 * Adds a non-null Alert bit column to Service_Configuration; its default of 0 fills existing rows,
 * and the update then sets every row to 0 again.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddColumn_Service_Configuration_Alert : DbMigration
    {
        public override void Up()
        {
            Sql("ALTER TABLE Service_Configuration ADD Alert bit not null default 0");
            Sql("Update Service_Configuration SET Alert = 0 ");
        }
        
        public override void Down()
        {
        }
    }
}
