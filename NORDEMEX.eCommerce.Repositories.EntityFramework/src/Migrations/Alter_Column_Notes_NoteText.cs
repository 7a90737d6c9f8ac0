/*
 * Changes Notes.NoteText to NVARCHAR(MAX), so the column sets no fixed length cap on note text.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Alter_Column_Notes_NoteText : DbMigration
    {
        public override void Up()
        {
           Sql(@"ALTER TABLE Notes
                ALTER COLUMN NoteText NVARCHAR(MAX)");
        }
        
        public override void Down()
        {
        }
    }
}
