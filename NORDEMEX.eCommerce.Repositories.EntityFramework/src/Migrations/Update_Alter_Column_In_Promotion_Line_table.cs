/*
 * Relaxes Promotion_Line.UnitOfMeasurementId to allow NULL. Its Id timestamp orders it after
 * Update_UnitOfMeasurement_Table_2, which set this column NOT NULL.
 */
using System.Data.Entity.Migrations;
    
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class Update_Alter_Column_In_Promotion_Line_table : DbMigration
    {
        public override void Up()
        {
            Sql(@"  ALTER TABLE Promotion_Line
                    ALTER COLUMN UnitOfMeasurementId int NULL");
        }
        
        public override void Down()
        {
        }
    }
}
