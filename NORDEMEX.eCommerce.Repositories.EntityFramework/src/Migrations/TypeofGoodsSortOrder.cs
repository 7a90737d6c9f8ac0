/*
 * Adds a sort order and three colour columns to All_Type_of_Goods_Categories, each non-nullable
 * with a default so existing rows can take the new columns; Down drops all four again.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class TypeofGoodsSortOrder : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.All_Type_of_Goods_Categories", "TypesofGoodSortOrder", c => c.Int(nullable: false, defaultValue: 0));
            AddColumn("dbo.All_Type_of_Goods_Categories", "Color1", c => c.String(nullable: false, defaultValue: "White"));
            AddColumn("dbo.All_Type_of_Goods_Categories", "Color2", c => c.String(nullable: false, defaultValue: "White"));
            AddColumn("dbo.All_Type_of_Goods_Categories", "Color3", c => c.String(nullable: false, defaultValue: "White"));

            // Sets every row's sort order to 0, the same value the column default already gives
            // existing rows.
            Sql("Update All_Type_of_Goods_Categories set TypesofGoodSortOrder=0");
        }
        
        public override void Down()
        {
            DropColumn("All_Type_of_Goods_Categories", "TypesofGoodSortOrder");
            DropColumn("All_Type_of_Goods_Categories", "Color1");
            DropColumn("All_Type_of_Goods_Categories", "Color2");
            DropColumn("All_Type_of_Goods_Categories", "Color3");
        }
    }
}
