/*
 * Adds a nullable integer BOIdentity column to Product_Build, skipping the change when
 * INFORMATION_SCHEMA already lists that column for the table, so it also runs on databases that
 * have it.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Alter_Table_Product_Build_BOIdentity_Add_Column : DbMigration
    {
        public override void Up()
        {
            Sql(@"IF NOT EXISTS(SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE COLUMN_NAME = 'BOIdentity' AND TABLE_NAME = N'Product_Build')
                BEGIN
	                ALTER TABLE Product_Build
                    ADD BOIdentity INT NULL
                END");
        }
        
        public override void Down()
        {
        }
    }
}
