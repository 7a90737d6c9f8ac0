/*
 * Adds two non-nullable columns to dbo.Carrier on upgrade and removes the same two on downgrade.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class CarriersAddColumn1 : DbMigration
    {
        public override void Up()
        {
            // The defaults give existing carrier rows values when these non-nullable columns are
            // added: false for own transport and midnight (TimeSpan.Zero) for the cut-off time.
            AddColumn("dbo.Carrier", "IsCarrierOwnTransport", c => c.Boolean(nullable: false, defaultValue: false));
            AddColumn("dbo.Carrier", "CutOffDespatchTime", c => c.Time(nullable: false, defaultValue: TimeSpan.Zero));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Carrier", "IsCarrierOwnTransport");
            DropColumn("dbo.Carrier", "CutOffDespatchTime");
        }
    }
}
