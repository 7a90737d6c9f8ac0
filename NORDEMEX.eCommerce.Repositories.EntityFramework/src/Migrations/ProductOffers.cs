/*
 * Removes the Product_Offers table in Up, and any rows it holds go with it.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class ProductOffers : DbMigration
    {
        public override void Up()
        {
            DropTable("dbo.Product_Offers");
        }
        
        public override void Down()
        {
        }
    }
}
