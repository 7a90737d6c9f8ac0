/*
 * Widens two Dictionary_Lookup columns to VARCHAR(500) with raw ALTER statements.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class UpdateDictionaryLookupColumnSize : DbMigration
    {
        public override void Up()
        {
            // ALTER COLUMN without NOT NULL leaves the column nullable.
            Sql("ALTER TABLE dbo.Dictionary_Lookup ALTER COLUMN DictionaryColumn2 VARCHAR(500) ");
            Sql("ALTER TABLE dbo.Dictionary_Lookup ALTER COLUMN DictionaryColumn3 VARCHAR(500) ");
        }
        
        public override void Down()
        {
        }
    }
}
