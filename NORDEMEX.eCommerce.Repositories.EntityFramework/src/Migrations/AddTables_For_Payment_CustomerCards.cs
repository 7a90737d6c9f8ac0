/*
 * Creates the CustomerCards table for stored payment card references: a token identifier, a card
 * type, the last four digits and a masked number, keyed by an identity column.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddTables_For_Payment_CustomerCards : DbMigration
    {
        public override void Up()
        {
            // Every column is required. CardLast4Digits is an int, so a card ending 0123 is stored
            // as 123.
            CreateTable(
                "dbo.CustomerCards",
                c => new
                    {
                        CustomerCardId = c.Int(nullable: false, identity: true),
                        CardTypeId = c.Int(nullable: false),
                        CardTokenIdentifier = c.String(nullable: false, maxLength: 100),
                        CardLast4Digits = c.Int(nullable: false),
                        MaskedCardNumber = c.String(nullable: false, maxLength: 50),
                    })
                .PrimaryKey(t => t.CustomerCardId, name: "PK_CustomerCardId");
            
        }
        
        public override void Down()
        {
            
        }
    }
}
