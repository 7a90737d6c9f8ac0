/*
 * Creates the Currency_Rates table, which stores one exchange rate per row against a target
 * currency id, with its own identity key.
 */
using System;
using System.Data.Entity.Migrations;
    
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class AddTable_Currency_Rates : DbMigration
    {
        /// <summary>
        /// Both date columns default to the server's GetDate() on insert, so a rate with no
        /// ValidFromDate counts as valid from the moment it is inserted.
        /// </summary>
        public override void Up()
        {
            // Precision 19 with scale 6 gives up to 13 digits before the point and 6 after, for
            // example 1234567.123456.
            CreateTable(
                "dbo.Currency_Rates",
                c => new
                    {
                        CurrencyRateId = c.Int(nullable: false, identity: true),
                        ToCurrencyISOId = c.Int(nullable: false),
                        ExchangeRate = c.Decimal(nullable: false, precision: 19, scale: 6),
                        ValidFromDate = c.DateTime(nullable: false, defaultValueSql: "GetDate()"),
                        CreateDate = c.DateTime(nullable: false, defaultValueSql: "GetDate()"),
                    })
                .PrimaryKey(t => t.CurrencyRateId, name: "PK_Currency_Rates");
            
        }
        
        /// <summary>
        /// No rollback steps, so the table survives a downgrade.
        /// </summary>
        public override void Down()
        {
        }
    }
}
