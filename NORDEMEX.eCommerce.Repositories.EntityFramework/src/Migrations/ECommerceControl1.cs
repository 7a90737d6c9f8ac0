/*
 * Adds VolumeUnit and WeightUnit columns to dbo.ECommerce_Control and fills them for existing
 * rows. Down drops both columns.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ECommerceControl1 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ECommerce_Control", "VolumeUnit", c => c.String(maxLength: 10));
            AddColumn("dbo.ECommerce_Control", "WeightUnit", c => c.String(maxLength: 10));
            // The update has no Where clause, so every existing row gets cm and kg. The columns
            // are nullable with no default, so later rows stay null unless an insert sets them.
            Sql("Update dbo.ECommerce_Control Set VolumeUnit='cm',WeightUnit='kg'");
        }
        
        public override void Down()
        {
            DropColumn("dbo.ECommerce_Control", "VolumeUnit");
            DropColumn("dbo.ECommerce_Control", "WeightUnit");
        }
    }
}
