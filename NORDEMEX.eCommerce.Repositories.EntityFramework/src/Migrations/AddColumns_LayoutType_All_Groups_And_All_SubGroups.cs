/*
 * Adds an integer ProductLayoutType column to All_Groups and All_SubGroups, with one raw ALTER for
 * each table.
 */
using System.Data.Entity.Migrations;
    
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class AddColumns_LayoutType_All_Groups_And_All_SubGroups : DbMigration
    {
        public override void Up()
        {
            // Because the column is NOT NULL with DEFAULT 1, every existing row is filled with 1,
            // so the column can be added to tables that already hold data.
            Sql("ALTER TABLE dbo.All_Groups ADD ProductLayoutType INT NOT NULL DEFAULT 1");
            Sql("ALTER TABLE dbo.All_SubGroups ADD ProductLayoutType INT NOT NULL DEFAULT 1");
        }
        
        public override void Down()
        {
        }
    }
}
