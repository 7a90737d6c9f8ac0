/*
 * Renames LevelId to OptionGroupId in Product_Build_Options and adds sort order, entity,
 * price-included, default-visibility and BOIdentity columns.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Alter_Table_Product_Build_Option_Update_Column : DbMigration
    {
        /// <summary>
        /// One constant holds the table name, so all six operations target the same table.
        /// </summary>
        private const string Product_Build_Options = "Product_Build_Options";
        public override void Up()
        {
            RenameColumn(Product_Build_Options, "LevelId", "OptionGroupId");
            // SortOrder is the only non-nullable column added here, so existing rows need a value
            // for it when the column is created.
            AddColumn(Product_Build_Options, "SortOrder", c => c.Int(nullable: false));
            AddColumn(Product_Build_Options, "EntityId", c => c.Int(nullable: true));
            AddColumn(Product_Build_Options, "IsPriceIncluded", c => c.Boolean(nullable: true));
            AddColumn(Product_Build_Options, "IsVisibleByDefault", c => c.Boolean(nullable: true));
            AddColumn(Product_Build_Options, "BOIdentity", c => c.Int(nullable: true));


        }
        
        public override void Down()
        {
        }
    }
}
