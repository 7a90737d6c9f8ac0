/*
 * Adds four required flag columns to Customer_Type, seeds a HomePage customer type and points
 * WebContent rows with no customer type at it. Down drops the columns and the seeded row.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class CustomerTypeFlag : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Customer_Type", "PromotionGroup", c => c.Boolean(nullable: false, defaultValue: true));
            AddColumn("dbo.Customer_Type", "HomePageFeaturePanel1", c => c.Boolean(nullable: false, defaultValue: false));
            AddColumn("dbo.Customer_Type", "HomePageFeaturePanel2", c => c.Boolean(nullable: false, defaultValue: false));
            AddColumn("dbo.Customer_Type", "HomePageFeaturePanel3", c => c.Boolean(nullable:false, defaultValue: false));            
            // Sets existing rows explicitly to the same values the column defaults give.
            Sql("UPDATE dbo.Customer_Type set PromotionGroup = 'true'");
            Sql("UPDATE dbo.Customer_Type set HomePageFeaturePanel1 = 'false'");
            Sql("UPDATE dbo.Customer_Type set HomePageFeaturePanel2 = 'false'");
            Sql("UPDATE dbo.Customer_Type set HomePageFeaturePanel3 = 'false'");
            // The positional VALUES list relies on Customer_Type's column order, so this insert
            // must run after the four AddColumn calls.
            Sql("INSERT dbo.Customer_Type VALUES('HomePage','Default Customer Type For HomePage Feature Panels','01 Jan 2015',0,1,1,1)");
            // Fills the CustomerTypeId that WebContentActiveFlag leaves null; that migration's Id
            // sorts earlier, so it runs first. More than one HomePage row would make the subquery
            // fail.
            Sql("UPDATE dbo.WebContent SET CustomerTypeId = (select Customer_Type.CustomerTypeId from Customer_Type where Customer_Type.Code = 'HomePage') WHERE CustomerTypeId  is null");
        }
        
        public override void Down()
        {
            DropColumn("dbo.Customer_Type", "PromotionGroup");
            DropColumn("dbo.Customer_Type", "HomePageFeaturePanel1");
            DropColumn("dbo.Customer_Type", "HomePageFeaturePanel2");
            DropColumn("dbo.Customer_Type", "HomePageFeaturePanel3");
            Sql("DELETE FROM dbo.Customer_Type WHERE Code = 'HomePage'");
        }
    }
}
