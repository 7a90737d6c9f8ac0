/*
 * Adds nine columns to dbo.Services and drops the same nine in Down: a stock flag, one delivery
 * flag per weekday and an out-of-stock lead time. Each column is non-nullable and has a default,
 * so existing rows are filled in when it is added.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ServicesAddColumn1 : DbMigration
    {
        public override void Up()
        {
            // Existing services start with OutofStock set to false.
            AddColumn("dbo.Services", "OutofStock", c => c.Boolean(nullable: false, defaultValue: false));
            // All seven weekday flags default to true, so each existing service is deliverable on
            // every day until its row is changed.
            AddColumn("dbo.Services", "DeliverSunFlag", c => c.Boolean(nullable: false, defaultValue: true));
            AddColumn("dbo.Services", "DeliverMonFlag", c => c.Boolean(nullable: false, defaultValue: true));
            AddColumn("dbo.Services", "DeliverTueFlag", c => c.Boolean(nullable: false, defaultValue: true));
            AddColumn("dbo.Services", "DeliverWedFlag", c => c.Boolean(nullable: false, defaultValue: true));
            AddColumn("dbo.Services", "DeliverThurFlag", c => c.Boolean(nullable: false, defaultValue: true));
            AddColumn("dbo.Services", "DeliverFriFlag", c => c.Boolean(nullable: false, defaultValue: true));
            AddColumn("dbo.Services", "DeliverSatFlag", c => c.Boolean(nullable: false, defaultValue: true));
            // The lead time defaults to 0; the schema fixes only that it is an integer, not its
            // unit.
            AddColumn("dbo.Services", "OutofStockLeadTime", c => c.Int(nullable: false, defaultValue: 0));
        }
        
        public override void Down()
        {
            // Keep this list matched to Up: a column added there but not dropped here would remain
            // after a downgrade.
            DropColumn("dbo.Services", "OutofStock");
            DropColumn("dbo.Services", "DeliverSunFlag");
            DropColumn("dbo.Services", "DeliverMonFlag");
            DropColumn("dbo.Services", "DeliverTueFlag");
            DropColumn("dbo.Services", "DeliverWedFlag");
            DropColumn("dbo.Services", "DeliverThurFlag");
            DropColumn("dbo.Services", "DeliverFriFlag");
            DropColumn("dbo.Services", "DeliverSatFlag");
            DropColumn("dbo.Services", "OutofStockLeadTime");
        }
    }
}
