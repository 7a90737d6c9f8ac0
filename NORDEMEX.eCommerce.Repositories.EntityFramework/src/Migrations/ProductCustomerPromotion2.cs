/*
 * Migration whose upgrade step sets PromotionHeaderId to 0 on every ProductCustomerPromotion row;
 * its downgrade step does nothing.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class ProductCustomerPromotion2 : DbMigration
    {
        public override void Up()
        {
            Sql("Update ProductCustomerPromotion set PromotionHeaderId=0");
        }

        public override void Down()
        {
        }
    }
}
