/*
 * Adds a nullable ShowAllColumn bit to CustomColumn_Settings if it is absent. It also widens
 * GeneratedValue to a nullable nvarchar(50) and sets ShowAllColumn to 0 on every row.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class Add_CustomTable_Fields : DbMigration
    {
        public override void Up()
        {
            
            Sql(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE Name = N'ShowAllColumn' AND Object_ID = Object_ID(N'dbo.CustomColumn_Settings'))
                BEGIN
                    ALTER TABLE CustomColumn_Settings
	                ADD ShowAllColumn bit NULL
                END");
            
            Sql(@"ALTER TABLE CustomColumn_Settings ALTER COLUMN GeneratedValue nvarchar(50) NULL");


            // This is a separate Sql call after the column is added. The UPDATE has no filter, so
            // each run resets ShowAllColumn to 0 on all rows.
            Sql(@"UPDATE CustomColumn_Settings SET ShowAllColumn=0");
        }
        
        public override void Down()
        {
        }
    }
}
