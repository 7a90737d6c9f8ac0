/*
 * Adds the Boolean AnyCombinationAllowed column to dbo.Promotion_List, then sets its value on each
 * existing row from that row's promotion Type.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddColumnPromotionList_AnyCombinationAllowed : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Promotion_List", "AnyCombinationAllowed", c => c.Boolean(defaultValue: true));

            // Type 'Q' rows become 1 and other typed rows become 0. A row whose Type is NULL
            // matches neither UPDATE, so it keeps whatever the new column gave it.
            Sql("UPDATE Promotion_List SET AnyCombinationAllowed=1 WHERE Type = 'Q'");

            Sql("UPDATE Promotion_List SET AnyCombinationAllowed=0 WHERE Type != 'Q'");

        }
        
        public override void Down()
        {
        }
    }
}
