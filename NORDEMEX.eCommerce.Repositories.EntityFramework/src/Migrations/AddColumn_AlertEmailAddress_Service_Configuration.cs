/*
 * Adds a nullable AlertEmailAddress NVARCHAR(100) column to Service_Configuration, but only when
 * that column is not already present.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddColumn_AlertEmailAddress_Service_Configuration : DbMigration
    {
        public override void Up()
        {
            // The sys.columns lookup turns the step into a no-op on databases that already have
            // the column, so the ALTER never runs against a duplicate name.
            Sql(@"IF Not EXISTS (SELECT 1 FROM sys.columns 
                  WHERE Name = N'AlertEmailAddress'
                  AND Object_ID = Object_ID(N'Service_Configuration'))
                    BEGIN
                        ALTER TABLE Service_Configuration 
                                     ADD AlertEmailAddress NVARCHAR(100)
                    END");
        }
        
        public override void Down()
        {
        }
    }
}
