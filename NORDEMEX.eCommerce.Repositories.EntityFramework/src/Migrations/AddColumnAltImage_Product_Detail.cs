/*
 * Adds a nullable AltImage string column, with no length limit, to the Product_Detail table when
 * this migration is applied.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddColumnAltImage_Product_Detail : DbMigration
    {
        public override void Up()
        {
            AddColumn("Product_Detail", "AltImage", c => c.String());
        }
        
        public override void Down()
        {
        }
    }
}
