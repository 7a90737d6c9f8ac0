/*
 * Changes dbo.Promotion.PromotionCode to NVARCHAR(20) using raw SQL.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Alter_DataType_Promotion_PromotionCode : DbMigration
    {
        public override void Up()
        {
            // Any stored value longer than 20 characters makes this ALTER fail.
            Sql(@"ALTER TABLE dbo.Promotion 
                    ALTER COLUMN PromotionCode NVARCHAR(20)");
        }
        
        public override void Down()
        {
        }
    }
}
