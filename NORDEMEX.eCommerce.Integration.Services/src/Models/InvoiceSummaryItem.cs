/*
 * Carries one ledger row, with its amounts in transaction currency and in euro, its posting state
 * and dates, its source and counter ledgers, and its links to orders and the distribution-ledger
 * entry. The class has no logic: every member is a virtual auto-property. Unset value-type members
 * read as zero or DateTime.MinValue.
 */
using System;
using System.Linq;

namespace NORDEMEX.eCommerce.Integration.Services.Models
{
    public class InvoiceSummaryItem
    {
        //from table ADLedger (ADL is table prefix)
        public virtual int ADLDocNo { get; set; }
        public virtual int ADLLine { get; set; }
        public virtual int ADLSub { get; set; }
        public virtual string ASDIdentity { get; set; }  //FK to asDistLedger
        public virtual int ADBBatchNo { get; set; }
        public virtual string ASNNodeKey { get; set; }
        public virtual string ASCCurrCode { get; set; }
        public virtual string ASLCode { get; set; }
        public virtual string ALAAccount { get; set; }
        public virtual string ADLCompNode { get; set; }
        public virtual int ADLYear { get; set; }
        public virtual int ADLPeriod { get; set; }
        /// <summary>
        /// The exchange rate sits beside both the euro value and the currency amount, but nothing
        /// in this class converts between them.
        /// </summary>
        public virtual decimal ADCEuroExcRate { get; set; }
        public virtual decimal ADCEuroValue { get; set; }
        public virtual decimal ADCAmountCur { get; set; }
        public virtual string ADLPosted { get; set; }
        /// <summary>
        /// The dates in this class are non-nullable, so a missing date cannot be null; it shows up
        /// as DateTime.MinValue.
        /// </summary>
        public virtual DateTime ADLPostedDate { get; set; }
        public virtual string ADLDebitCredit { get; set; }
        public virtual decimal ADCOutstanding { get; set; }
        public virtual string ASLType { get; set; }
        public virtual string ASDType { get; set; }
        public virtual string ADLType { get; set; }
        public virtual DateTime ADLDate { get; set; }
        public virtual string ADLSourceLedger { get; set; }
        public virtual string ADLSourceAccount { get; set; }
        public virtual string ADLCredLedCode { get; set; }
        public virtual string ADLCredLedAccount { get; set; }
        /// <summary>
        /// Goods, VAT, cash and discount each come as a pair: a currency value and its ADCEuro
        /// counterpart.
        /// </summary>
        public virtual decimal ADCGoods { get; set; }
        public virtual decimal ADCEuroGoods { get; set; }
        public virtual decimal ADCVat { get; set; }
        public virtual decimal ADCEuroVat { get; set; }
        public virtual decimal ADCCash { get; set; }
        public virtual decimal ADCEuroCash { get; set; }
        public virtual decimal ADCDisc { get; set; }
        public virtual decimal ADCEuroDisc { get; set; }
        public virtual string ADLPayLedCode { get; set; }
        public virtual string ADLPayLedAccount { get; set; }
        public virtual string ADLOrderNo { get; set; }
        /// <summary>
        /// ADLWebOrderId is an int, while ADLOrderId and ADLOrderNo are strings, so comparing them
        /// needs a conversion.
        /// </summary>
        public virtual int ADLWebOrderId { get; set; }
        public virtual string ADLOrderId { get; set; }
        public virtual DateTime ADLDueDate { get; set; }
        public virtual string ADLRef { get; set; }
        public virtual string ADLDetails { get; set; }
        /// <summary>
        /// DocumentImage is the one member without a table prefix.
        /// </summary>
        public virtual string DocumentImage { get; set; }
    }
}
