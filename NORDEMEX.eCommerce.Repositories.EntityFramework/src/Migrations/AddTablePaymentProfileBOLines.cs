/*
 * Creates dbo.PaymentProfileBOLines, whose rows pair a PaymentProfileBOID with a PaymentMethodID,
 * both nullable integers.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddTablePaymentProfileBOLines : DbMigration
    {
        public override void Up()
        {
            // The identity column PaymentProfileBOLineId is the key, named
            // PK_PaymentProfileBOLineId. This migration puts no constraints on the two ID columns.
            CreateTable(
                "dbo.PaymentProfileBOLines",
                c => new
                    {
                        PaymentProfileBOLineId = c.Int(nullable: false, identity: true),
                        PaymentProfileBOID = c.Int(),
                        PaymentMethodID = c.Int(),
                    })
                .PrimaryKey(t => t.PaymentProfileBOLineId, name: "PK_PaymentProfileBOLineId");
            
        }
        
        public override void Down()
        {
        }
    }
}
