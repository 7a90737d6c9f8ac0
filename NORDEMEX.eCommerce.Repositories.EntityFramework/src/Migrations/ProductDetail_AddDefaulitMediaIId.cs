/*
 * Adds a nullable DefaultMediaId column to Product_Detail, so existing rows start as NULL.
 */
using System.Data.Entity.Migrations;
    
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class ProductDetail_AddDefaulitMediaIId : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Product_Detail", "DefaultMediaId", c => c.Int(true));
        }
        
        /// <summary>
        /// Empty, so the column stays after rollback.
        /// </summary>
        public override void Down()
        {
        }
    }
}
