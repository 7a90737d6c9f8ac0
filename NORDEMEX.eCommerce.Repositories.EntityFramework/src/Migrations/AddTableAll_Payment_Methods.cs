/*
 * Creates the dbo.All_Payment_Methods table, keyed by an auto-numbered integer and holding a code,
 * a name, a receipt name and an AuthoriseNetLineID string.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddTableAll_Payment_Methods : DbMigration
    {
        public override void Up()
        {
            // PaymentMethodCode and ReceiptPrintingName hold one character each, PaymentMethodName
            // up to 50, and AuthoriseNetLineID has no limit. Only PaymentMethodID is non-nullable,
            // and its key constraint is named PK_PaymentMethodID.
            CreateTable(
                "dbo.All_Payment_Methods",
                c => new
                    {
                        PaymentMethodID = c.Int(nullable: false, identity: true),
                        PaymentMethodCode = c.String(maxLength: 1),
                        PaymentMethodName = c.String(maxLength: 50),
                        ReceiptPrintingName = c.String(maxLength: 1),
                        AuthoriseNetLineID = c.String(),
                    })
                .PrimaryKey(t => t.PaymentMethodID, name: "PK_PaymentMethodID");
        }
        
        public override void Down()
        {
        }
    }
}
