/*
 * Holds an account summary keyed by BPCode. Balance, Overdue, PaymentTerms and the last invoice,
 * order and payment details are strings, while the year-to-date sales figures are decimals.
 */
using System.Xml.Serialization;

namespace NORDEMEX.eCommerce.Integration.Services.Models
{
    public class FinancialDataDetails
    {
        public virtual string BPCode { get; set; }

        public virtual string Balance { get; set; }

        public virtual string Overdue { get; set; }

        public virtual string PaymentTerms { get; set; }

        public virtual string LastInvoiceDetails { get; set; }

        public virtual string LastOrderDetails { get; set; }

        public virtual string LastPaymentDetails { get; set; }

        public virtual decimal YTDSales { get; set; }

        public virtual decimal LastYTDSales { get; set; }

        /// <summary>
        /// YTDChange is stored as set and is not computed here from YTDSales and LastYTDSales.
        /// </summary>
        public virtual decimal YTDChange { get; set; }
    }
}
