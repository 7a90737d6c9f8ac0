/*
 * Combines one invoice line with its invoice header in a single object: number, type and dates,
 * bill-to and ship-to parties, contact email, totals, and the line's product, quantities, prices,
 * order link and tax. Unlike the other models here, its members are not virtual.
 */
using System;

namespace NORDEMEX.eCommerce.Integration.Services.Models
{
    public class PromoInvoiceLines
    {
        /// <summary>
        /// InvoiceNumber, PurchaseOrderNumber and SalesOrderNumber are ints, so an unset value
        /// reads as zero, not null.
        /// </summary>
        public int InvoiceNumber { get; set; }

        public string InvoiceType { get; set; }

        /// <summary>
        /// InvoiceDate and PaymentDueDate are nullable, so a missing date stays null instead of
        /// becoming DateTime.MinValue.
        /// </summary>
        public DateTime? InvoiceDate { get; set; }

        public int PurchaseOrderNumber { get; set; }

        public string BillToAccountName { get; set; }

        public string BillToAccountNumber { get; set; }

        public string BillToAttentionTo { get; set; }

        public string BillToAddress1 { get; set; }

        public string BillToAddress2 { get; set; }

        public string BillToAddress3 { get; set; }

        public string BillToCity { get; set; }

        public string BillToRegion { get; set; }

        public string BillToPostalCode { get; set; }

        public string BillToPhone { get; set; }

        public string BillToCountry { get; set; }

        public string ShipToAccountName { get; set; }

        public string ShipToAccountNumber { get; set; }

        public string ShipToAttentionTo { get; set; }

        public string ShipToAddress1 { get; set; }

        public string ShipToAddress2 { get; set; }

        public string ShipToAddress3 { get; set; }

        public string ShipToCity { get; set; }

        public string ShipToRegion { get; set; }

        public string ShipToPostalCode { get; set; }

        public string ShipToPhone { get; set; }

        public string ShipToCountry { get; set; }

        public string Email { get; set; }

        public string CustomerOrderReference { get; set; }

        public DateTime? PaymentDueDate { get; set; }

        public string Currency { get; set; }

        public string Fob { get; set; }

        /// <summary>
        /// Each of the invoice, sales, shipping, handling and advance-payment amounts is stored on
        /// its own, and no total is computed from them here.
        /// </summary>
        public decimal InvoiceAmount { get; set; }

        public decimal SalesAmount { get; set; }

        public decimal ShippingAmount { get; set; }

        public decimal HandlingAmount { get; set; }

        public decimal AdvancePaymentAmount { get; set; }

        public string AssociatedDocument { get; set; }

        public string ProductID { get; set; }

        public string PartId { get; set; }

        public string ChargeID { get; set; }

        /// <summary>
        /// OrderedQuantity and InvoiceQuantity are held separately, and neither is derived from the
        /// other.
        /// </summary>
        public decimal OrderedQuantity { get; set; }

        public decimal InvoiceQuantity { get; set; }

        public string QuantityUOM { get; set; }

        public string LineDescription { get; set; }

        public decimal UnitPrice { get; set; }

        /// <summary>
        /// ExtendedPrice is stored as given and is not computed here from UnitPrice and a quantity.
        /// </summary>
        public decimal ExtendedPrice { get; set; }

        public int SalesOrderNumber { get; set; }

        public string TaxType { get; set; }

        public string TaxJurisdiction { get; set; }

        /// <summary>
        /// TaxAmount has no link in code to TaxType or TaxJurisdiction; all three are set
        /// independently.
        /// </summary>
        public decimal TaxAmount { get; set; }
    }
}
