/*
 * Migration that adds two non-null columns to dbo.All_Countries on Up and drops them again on
 * Down.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AllCountryAddRenameColumn : DbMigration
    {
        public override void Up()
        {
            // Default 0 fills the rows already present, so this NOT NULL column can be added to a
            // populated table.
            AddColumn("dbo.All_Countries", "ExtraNoOfDaysRequiredForDelivery", c => c.Int(nullable: false, defaultValue: 0));
            AddColumn("dbo.All_Countries", "MaximumOrderWeight", c => c.Decimal(nullable: false, precision: 28, scale: 4, defaultValue: 0));
        }
        
        public override void Down()
        {
            DropColumn("dbo.All_Countries", "ExtraNoOfDaysRequiredForDelivery");
            DropColumn("dbo.All_Countries", "MaximumOrderWeight");
        }
    }
}
