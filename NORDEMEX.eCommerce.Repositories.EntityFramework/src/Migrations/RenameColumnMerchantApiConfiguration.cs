/*
 * Renames the ProductTypeBreadcrumb column of MerchantApi_Configuration to GenericProductsOnly
 * using SQL Server's sp_rename, which keeps the column's data and type.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class RenameColumnMerchantApiConfiguration : DbMigration
    {
        public override void Up()
        {
            Sql(" EXEC sp_RENAME 'MerchantApi_Configuration.ProductTypeBreadcrumb' , 'GenericProductsOnly', 'COLUMN' ");
        }
        
        public override void Down()
        {
        }
    }
}
