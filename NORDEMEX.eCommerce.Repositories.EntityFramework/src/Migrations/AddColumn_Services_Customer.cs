/*
 * Adds two boolean flags, CustomerSpecific and CustomerOverride, to the Services table.
 */
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class AddColumn_Services_Customer : DbMigration
    {
        public override void Up()
        {
            //Add columns to table [services]
            Sql(@"Alter table Services Add CustomerSpecific bit NOT NULL Default(0)");
            // NOT NULL with Default(0) lets the column go onto a table that already has rows, and
            // each existing row gets 0.
            Sql(@"Alter table Services Add CustomerOverride bit NOT NULL Default(0)");
        }

        public override void Down()
        {
        }
    }
}
