/*
 * Moves the MediaId column from Product_build_levels to Product_build_Options with two raw SQL
 * statements. Values held in the dropped column are lost, not copied across.
 */
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class AddColumnRemove_Product_build_levels_Options : DbMigration
    {
        public override void Up()
        {
              //Drop column Product_build_levels.MediaId and add column Product_build_Options.MediaId
            Sql(@"ALTER TABLE Product_build_levels DROP Column MediaId");
            // The new column is a nullable int, so every existing option row starts with NULL.
            Sql(@"Alter table Product_build_Options Add MediaId int");

        }

         public override void Down()
         {
         }
    }
}
