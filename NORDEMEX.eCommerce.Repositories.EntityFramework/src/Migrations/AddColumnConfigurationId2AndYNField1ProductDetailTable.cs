/*
 * Adds three columns in one step: two on dbo.Product_Detail and a colour code on dbo.All_Colours,
 * all nullable with no defaults.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddColumnConfigurationId2AndYNField1ProductDetailTable : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Product_Detail", "ConfigurationId2", c => c.Int(nullable: true));

            // YNField1 accepts at most one character.
            AddColumn("dbo.Product_Detail", "YNField1", c => c.String(maxLength: 1));

            AddColumn("dbo.All_Colours", "ColorCode", c => c.String(maxLength: 10));
        }
        
        public override void Down()
        {
        }
    }
}
