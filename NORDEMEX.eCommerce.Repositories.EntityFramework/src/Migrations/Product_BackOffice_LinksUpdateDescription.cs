/*
 * Switches Product_BackOffice_Links.ProductBOFullDesc to nvarchar(max) on Up and back to
 * varchar(250) on Down.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Product_BackOffice_LinksUpdateDescription : DbMigration
    {
        public override void Up()
        {
            Sql("ALTER TABLE Product_BackOffice_Links ALTER COLUMN ProductBOFullDesc nvarchar(max)");
             
        }
        
        public override void Down()
        {
            // SQL Server rejects this narrowing while any stored value exceeds 250 characters.
            Sql("ALTER TABLE Product_BackOffice_Links ALTER COLUMN ProductBOFullDesc varchar(250)");
        }
    }
}
