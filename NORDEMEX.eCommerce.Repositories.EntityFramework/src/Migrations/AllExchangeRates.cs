/*
 * Migration that creates dbo.All_Exchange_Rates and links each rate's source and target currency
 * to dbo.All_Currencies; Down drops the table.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AllExchangeRates : DbMigration
    {
        public override void Up()
        {
            // Both currency ids and the rate are nullable, and scale 6 keeps six decimal places,
            // e.g. 0.912345.
            CreateTable(
                "dbo.All_Exchange_Rates",
                c => new
                    {
                        ExchangeRateId = c.Int(nullable: false, identity: true),
                        FromCurrencyId = c.Int(nullable: true),
                        ToCurrencyId = c.Int(nullable: true),
                        ExchangeRate = c.Decimal(nullable: true, precision: 28, scale: 6),
                    })
                .PrimaryKey(t => t.ExchangeRateId, name: "PK_All_Exchange_Rates");
            // Without cascade delete, a currency still used as a source cannot be deleted.
            AddForeignKey("dbo.All_Exchange_Rates", "FromCurrencyId", "dbo.All_Currencies", "CurrencyId", cascadeDelete: false, name: "FK_All_Exchange_Rates_All_Currencies");
            // This second key to the same table needs its own constraint name.
            AddForeignKey("dbo.All_Exchange_Rates", "ToCurrencyId", "dbo.All_Currencies", "CurrencyId", cascadeDelete: false, name: "FK_All_Exchange_Rates_All_Currencies1");
        }
        
        public override void Down()
        {
            DropTable("dbo.All_Exchange_Rates");
        }
    }
}
