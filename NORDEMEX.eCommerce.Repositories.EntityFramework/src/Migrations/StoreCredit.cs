namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.CodeDom.Compiler;
    
    public sealed partial class StoreCredit : DbMigration
    {
        public override void Up()
        {
            // Amount and AmountUsed keep two decimal places and default to 0. CustomerId and
            // OrderId have no foreign keys, so they are not checked against other tables.
            // NoteNumber and Status have no length and map to nvarchar(max).
            this.CreateTable(
                "dbo.StoreCredit",
                c => new
                    {
                        CreditId = c.Int(nullable: false, identity: true),
                        CustomerId = c.Int(nullable: false),
                        NoteNumber = c.String(nullable: false),
                        Amount = c.Decimal(nullable: false, precision: 18, scale: 2, defaultValue: 0m),
                        AmountUsed = c.Decimal(nullable: false, precision: 18, scale: 2, defaultValue: 0m),
                        OrderId = c.Int(nullable: false),
                        Status = c.String(nullable: false),
                        DateTimeStamp = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.CreditId, name: "PK_CreditId");

        }
        
        public override void Down()
        {
            this.DropTable("dbo.StoreCredit");
        }
    }
}
