/*
 * Adds a nullable, unbounded string column, ProductDetailDescription2, to Product_Detail; existing
 * rows get NULL in it.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class ProductDetailAddRow : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Product_Detail", "ProductDetailDescription2", c => c.String());
        }
        
        public override void Down()
        {
        }
    }
}
