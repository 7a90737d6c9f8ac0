/*
 * Adds a nullable time column CutOffTime to Services, then fills every existing row with midnight
 * so that none of them is left null.
 */
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class AddColumnServiceCutOffTime : DbMigration
    {
        public override void Up()
        {
            AddColumn("Services", "CutOffTime", c => c.Time(nullable: true));
            Sql("Update Services Set CutOffTime='00:00:00.0000000'"); // 0000 AM.
        }

        public override void Down()
        {
        }
    }
}
