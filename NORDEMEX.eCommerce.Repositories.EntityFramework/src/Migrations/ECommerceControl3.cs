/*
 * Adds a required IsCreateBrand flag to dbo.ECommerce_Control, sets it to 0 on existing rows, and
 * Down drops it again.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ECommerceControl3 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ECommerce_Control", "IsCreateBrand", c => c.Boolean(nullable: false));
            // Needs the column created by the line above.
            Sql("Update dbo.ECommerce_Control Set IsCreateBrand=0");
        }
        
        public override void Down()
        {
            DropColumn("dbo.ECommerce_Control", "IsCreateBrand");
        }
    }
}
