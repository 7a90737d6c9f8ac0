/*
 * Adds and removes one order-header table as a single schema migration step. Up creates the table
 * with an identity integer key and columns for order dates, state, customer, tax, totals, payment
 * and processing flags. Down drops that table, so it is the exact inverse of Up. The other half of
 * this partial class supplies the migration id and target model, which the migrations runner uses
 * to order this step and record it as applied.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class MagentoHeader : DbMigration
    {
        /// <summary>
        /// Only MagentoHeaderId, SourceEntityId and ProcessRequestDetailId are declared
        /// non-nullable, and every other column accepts null. A row can therefore be inserted with
        /// just those two integers, because the key is generated by the identity column.
        /// </summary>
        public override void Up()
        {
            // Each maxLength becomes a hard column limit, so a write fails when a value is too
            // long, for example an OrderState longer than 15 characters. Money columns are double
            // rather than decimal, so amounts are stored as floating point. The key constraint
            // gets an explicit name instead of a generated one.
            CreateTable(
                "dbo.Magento_Header",
                c => new
                    {
                        MagentoHeaderId = c.Int(nullable: false, identity: true),
                        SourceEntityId = c.Int(nullable: false),
                        ProcessRequestDetailId = c.Int(nullable: false),
                        HeaderNumber = c.String(maxLength: 100),
                        TotalBonusPointsEarned = c.Double(),
                        OrderDate = c.DateTime(),
                        ShippedDate = c.DateTime(),
                        OrderState = c.String(maxLength: 15),
                        OrderStatus = c.String(maxLength: 50),
                        TransactionType = c.String(maxLength: 50),
                        CustomerFirstName = c.String(maxLength: 50),
                        CustomerLastName = c.String(maxLength: 50),
                        OrderSource = c.String(maxLength: 100),
                        CustomerEmail = c.String(maxLength: 50),
                        BaseTaxAmountRefunded = c.Double(),
                        TaxAmountRefunded = c.Double(),
                        AmountRefunded = c.Double(),
                        BaseTaxAmount = c.Double(),
                        TaxAmount = c.Double(),
                        ShippingTaxAmount = c.Double(),
                        TaxRate = c.String(maxLength: 10),
                        BaseGrandTotal = c.Double(),
                        SubTotal = c.Double(),
                        BaseSubtotal = c.Double(),
                        GrandTotal = c.Double(),
                        ShippingAmount = c.Double(),
                        BaseShippingAmount = c.Double(),
                        VertexTaxTerritoryId = c.String(maxLength: 15),
                        IsCommissionable = c.Int(),
                        TransactionFailureReason = c.String(maxLength: 50),
                        CreditCardNumber = c.String(maxLength: 50),
                        CreditCardType = c.String(maxLength: 50),
                        CreditCardVendor = c.String(maxLength: 50),
                        CreditCardTransactionId = c.String(maxLength: 50),
                        CreditCardExpiration = c.String(maxLength: 50),
                        PaymentMethod = c.String(maxLength: 5000),
                        DemandwareUserName = c.String(maxLength: 50),
                        DemandwarePassword = c.String(maxLength: 50),
                        Company = c.String(maxLength: 50),
                        VertexTransactionType = c.String(maxLength: 50),
                        CancelDate = c.DateTime(),
                        Suffix = c.Int(),
                        IsProcessing = c.Boolean(),
                        ProcessingDate = c.DateTime(),
                        HoldCode = c.String(maxLength: 50),
                        CustomerId = c.Int(),
                        CouponCode = c.String(maxLength: 50),
                        IsPostedAsCash = c.Boolean(),
                        Comment = c.String(maxLength: 5000),
                        IsOnHold = c.Boolean(),
                    })
                .PrimaryKey(t => t.MagentoHeaderId, name: "PK_Magento_Header");
            
        }
        
        /// <summary>
        /// Rolling back removes the whole table along with every row in it, and no data is kept.
        /// </summary>
        public override void Down()
        {
            // Dropping the table also removes its named primary key constraint, so nothing else
            // needs to be undone.
            DropTable("dbo.Magento_Header");
        }
    }
}
