/*
 * Creates the dbo.Areas table on upgrade and drops it on downgrade, so Up and Down must stay
 * mirror images of each other.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Areas : DbMigration
    {
        public override void Up()
        {
            // AreaId is an identity primary key, so the database assigns it. All six flags default
            // to false, and ActiveUpdateDatetime defaults to the server time from GetDate().
            // AreaName is the only nullable column. As a result, an insert has to supply only
            // AreaTypeCode, which is limited to 10 characters.
            CreateTable(
                "dbo.Areas",
                c => new
                    {
                        AreaId = c.Int(nullable: false, identity: true),
                        AreaTypeCode = c.String(nullable: false, maxLength: 10),
                        AreaName = c.String(nullable: true, maxLength: 50),
                        FulfilmentCenter = c.Boolean(nullable: false, defaultValue: false),
                        CEDispatch = c.Boolean(nullable: false, defaultValue: false),
                        PickupAreaFlag = c.Boolean(nullable: false, defaultValue: false),
                        IsDeleted = c.Boolean(nullable: false, defaultValue: false),
                        IsSuspended = c.Boolean(nullable: false, defaultValue: false),
                        IsInactive = c.Boolean(nullable: false, defaultValue: false),
                        ActiveUpdateDatetime = c.DateTime(nullable: false, defaultValueSql: "GetDate()"),
                    })
                .PrimaryKey(t => t.AreaId, name: "PK_AreaId");
            
        }
        
        public override void Down()
        {
            // Dropping the whole table discards every area row, so a downgrade loses all data
            // stored here.
            DropTable("dbo.Areas");
        }
    }
}
