/*
 * Changes the FileAlt column of MediaLibrarys to nvarchar(250) with a raw SQL statement.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class ALTER_MediaLibrarys_COLUMN_FileAlt_Size : DbMigration
    {
        public override void Up()
        {
            Sql("ALTER TABLE MediaLibrarys ALTER COLUMN FileAlt nvarchar(250)");
        }
        
        /// <summary>
        /// Makes no change, so reverting keeps the new column type.
        /// </summary>
        public override void Down()
        {
        }
    }
}
