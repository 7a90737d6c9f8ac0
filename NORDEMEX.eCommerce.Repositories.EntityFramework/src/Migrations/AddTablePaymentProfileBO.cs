/*
 * Creates the dbo.PaymentProfileBO table, one auto-numbered profile per row with an optional name
 * of unbounded length.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddTablePaymentProfileBO : DbMigration
    {
        public override void Up()
        {
            // PaymentProfileBOID is a non-nullable identity column and the primary key, under the
            // constraint name PK_PaymentProfileBOID.
            CreateTable(
                "dbo.PaymentProfileBO",
                c => new
                    {
                        PaymentProfileBOID = c.Int(nullable: false, identity: true),
                        PaymentProfileBOName = c.String(),
                    })
                .PrimaryKey(t => t.PaymentProfileBOID, name: "PK_PaymentProfileBOID");
            
        }
        
        public override void Down()
        {
        }
    }
}
