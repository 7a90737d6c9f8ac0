/*
 * Changes the PriceUnitCode column of dbo.Promotion_Line to nvarchar(250) with a raw SQL
 * statement.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class ALTER_Promotion_Line_COLUMN_PriceUnitCode_Size : DbMigration
    {
        public override void Up()
        {
            Sql("ALTER TABLE dbo.Promotion_Line ALTER COLUMN PriceUnitCode nvarchar(250)");
        }
        
        /// <summary>
        /// Makes no change, so reverting keeps the nvarchar(250) type.
        /// </summary>
        public override void Down()
        {
        }
    }
}
