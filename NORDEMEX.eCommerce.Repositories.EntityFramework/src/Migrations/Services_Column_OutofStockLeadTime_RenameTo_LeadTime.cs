/*
 * Renames the Services table's OutofStockLeadTime column to LeadTime through SQL Server's
 * sp_rename.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Services_Column_OutofStockLeadTime_RenameTo_LeadTime : DbMigration
    {
        public override void Up()
        {
            // Once renamed, the old name is gone, so rerunning this fails.
            Sql(@"sp_rename 'Services.OutofStockLeadTime', 'LeadTime', 'COLUMN'");
        }
        
        public override void Down()
        {
        }
    }
}
