/*
 * Adds a GroupType column to dbo.Customer_Type, marks every existing row as PromotionGroup and
 * inserts one VisibilityGroup row with Code '2'.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class CustomerType : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Customer_Type", "GroupType", c => c.String(maxLength: 50));
            this.Sql("UPDATE dbo.Customer_Type set GroupType='PromotionGroup'");
            // The positional VALUES list relies on column order, with GroupType last because
            // AddColumn appends it.
            this.Sql("INSERT dbo.Customer_Type VALUES('2','Fully Approved','2015-07-17',0,0,0,0,'VisibilityGroup')");
        }
        
        public override void Down()
        {
            // Deletes the row first because its WHERE clause needs the GroupType column dropped
            // next.
            Sql("Delete from dbo.Customer_Type Where Code='2' and GroupType='VisibilityGroup'");
            DropColumn("dbo.Customer_Type", "GroupType");
        }
    }
}
