/*
 * Changes Customer_Type.Code to nvarchar(50) NOT NULL. The unique index on Code is dropped first
 * and built again afterwards.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Update_CustomerType_Code_ColumnSize : DbMigration
    {
        public override void Up()
        {
            // SQL Server won't alter a column that an index depends on, so the index has to go
            // before the ALTER below.
            Sql(@"IF EXISTS (SELECT * FROM sys.indexes WHERE name='IX_Customer_Type' AND object_id = OBJECT_ID('[dbo].[Customer_Type]'))
                BEGIN
	                DROP INDEX IX_Customer_Type ON [dbo].[Customer_Type]
                END");
            // Fails if any row holds a NULL Code or a value longer than 50 characters.
            Sql(@"ALTER TABLE dbo.Customer_Type 
                  ALTER COLUMN Code nvarchar(50) NOT NULL");
            // Built as a unique index, so duplicate Code values make this step fail.
            Sql(@"IF NOT EXISTS(SELECT * FROM sys.indexes WHERE name='IX_Customer_Type' AND object_id = OBJECT_ID('Customer_Type'))
                BEGIN
	                CREATE UNIQUE NONCLUSTERED INDEX [IX_Customer_Type] ON [dbo].[Customer_Type]
	                (
		                [Code] ASC
	                ) ON [PRIMARY]
                END");
        }
        
        public override void Down()
        {
        }
    }
}
