/*
 * Adds a nullable TypeofGoodSlug column to All_Type_of_Goods_Categories, holding up to 250 Unicode
 * characters. Existing categories start with NULL, and no value is set here.
 */
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class AddColumn_TypeofGoodSlug_All_Type_of_Goods_Categories : DbMigration
    {
        public override void Up()
        {
            //Add column [All_Type_of_Goods_Categories].[TypeofGoodSlug]
            Sql(@"ALTER TABLE dbo.All_Type_of_Goods_Categories ADD TypeofGoodSlug NVARCHAR(250)");
        }

        public override void Down()
        {
        }
    }
}
