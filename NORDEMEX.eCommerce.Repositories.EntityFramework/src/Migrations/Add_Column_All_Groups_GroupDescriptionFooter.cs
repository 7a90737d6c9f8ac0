/*
 * Adds an optional GroupDescriptionFooter text column of at most 250 characters to All_Groups;
 * Down leaves it in place.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Add_Column_All_Groups_GroupDescriptionFooter : DbMigration
    {
        public override void Up()
        {
            AddColumn("All_Groups", "GroupDescriptionFooter", c => c.String(maxLength: 250));
        }
        
        public override void Down()
        {
        }
    }
}
