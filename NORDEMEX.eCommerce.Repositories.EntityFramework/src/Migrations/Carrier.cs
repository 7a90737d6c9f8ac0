/*
 * Creates the dbo.Carrier lookup table and seeds it with four carrier names. Down drops the table,
 * which removes the seeded rows with it.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Carrier : DbMigration
    {
        public override void Up()
        {
            // CarrierId is an identity column, so the seed inserts supply only the name and the
            // database assigns the ids.
            CreateTable(
                "dbo.Carrier",
                c => new
                    {
                        CarrierId = c.Int(nullable: false, identity: true),
                        CarrierName = c.String(maxLength: 50),
                    })
                .PrimaryKey(t => t.CarrierId, "PK_Carrier", true);
            // Each insert lists a single value with no column list, which works only while
            // CarrierName is the sole non-identity column.
            Sql("Insert into dbo.Carrier Values('DHL')");
            Sql("Insert into dbo.Carrier Values('UPX')");
            Sql("Insert into dbo.Carrier Values('Yodel')");
            Sql("Insert into dbo.Carrier Values('CityLink')");
        }
        
        public override void Down()
        {
            DropTable("dbo.Carrier");
        }
    }
}
