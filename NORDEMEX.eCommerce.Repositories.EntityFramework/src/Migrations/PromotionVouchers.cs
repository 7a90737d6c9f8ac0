/*
 * Creates dbo.Promotion_Vouchers with an identity key and links each voucher to a promotion header
 * and, optionally, to a user. Rolling back drops the whole table.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class PromotionVouchers : DbMigration
    {
        public override void Up()
        {
            // PromotionHeaderId defaults to 1, so an insert that leaves it out points at header 1,
            // which must exist for the foreign key to pass. VoucherQtyUsed has no default and must
            // be supplied on every insert.
            CreateTable(
                "dbo.Promotion_Vouchers",
                c => new
                    {
                        VoucherId = c.Int(nullable: false, identity: true),
                        VoucherCode = c.String(nullable: false, maxLength: 50),
                        UserId = c.Int(nullable: true),
                        PromotionHeaderId = c.Int(nullable: false, defaultValue: 1),
                        VoucherActive = c.Int(nullable: false, defaultValue: 1),
                        VoucherQtyUsed = c.Int(nullable: false),
                        CreatedBy = c.String(nullable: false, maxLength: 1, defaultValue: "N"),
                        InsertDateTime = c.DateTime(nullable: false, defaultValueSql: "GetDate()"),
                    })
                .PrimaryKey(t => t.VoucherId, "Pk_Promotion_Vouchers");
            
            // Both keys are added only after the table exists. A null UserId is not checked
            // against dbo.Users.
            AddForeignKey("dbo.Promotion_Vouchers", "PromotionHeaderId", "dbo.Promotion_Header", "PromotionHeaderId");
            AddForeignKey("dbo.Promotion_Vouchers", "UserId", "dbo.Users", "UserId");
        }
        
        public override void Down()
        {
            DropTable("dbo.Promotion_Vouchers");
        }
    }
}
