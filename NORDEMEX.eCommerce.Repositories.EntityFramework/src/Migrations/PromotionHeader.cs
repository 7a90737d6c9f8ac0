/*
 * Adds to Promotion_Header a ribbon text column of at most 10 characters and a nullable int media
 * reference; Down drops both.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class PromotionHeader : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Promotion_Header", "CSSRibbonText", c => c.String(maxLength: 10));
            AddColumn("dbo.Promotion_Header", "MediaId", c => c.Int());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Promotion_Header", "CSSRibbonText");
            DropColumn("dbo.Promotion_Header", "MediaId");
        }
    }
}
