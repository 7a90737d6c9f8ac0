/*
 * Drops the All_Exchange_Rates table if it is there.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Drop_Table_All_Exchange_Rates : DbMigration
    {
        public override void Up()
        {
            // The lookup matches on table name only, not schema. If no such table exists, the
            // block does nothing.
            Sql(@"IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES 
                  WHERE TABLE_NAME = N'All_Exchange_Rates')
                BEGIN
                    Drop Table All_Exchange_Rates 
                END");
        }
        
        public override void Down()
        {
        }
    }
}
