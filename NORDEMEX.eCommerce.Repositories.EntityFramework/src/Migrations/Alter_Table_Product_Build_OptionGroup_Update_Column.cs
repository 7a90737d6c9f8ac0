/*
 * Turns Product_Build_Levels into Product_Build_OptionGroup: it renames the table and its level
 * columns to option-group names, drops CustomerId and adds a nullable BOIdentity column.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Alter_Table_Product_Build_OptionGroup_Update_Column : DbMigration
    {
        public override void Up()
        {
            RenameTable("Product_Build_Levels", "Product_Build_OptionGroup");
            // This step and every later step address the new table name, so the table rename must
            // run first.
            RenameColumn("Product_Build_OptionGroup", "LevelId", "OptionGroupId");
            RenameColumn("Product_Build_OptionGroup", "LevelName", "OptionGroupName");
            RenameColumn("Product_Build_OptionGroup", "DisplayLevel", "SortOrder");
            DropColumn("Product_Build_OptionGroup", "CustomerId");
            AddColumn("Product_Build_OptionGroup", "BOIdentity", c => c.Int(nullable: true));
        }
        
        public override void Down()
        {
        }
    }
}
