/*
 * Holds one order's header as a flat set of settable properties with no behaviour. It covers order
 * and quote identifiers, customer name and contact fields, a gift message, a method code and name,
 * subtotals and totals paid, then two address blocks and the delivery details. The first address
 * block has no prefix and the second repeats most of its fields with a Shipping prefix, so code
 * that fills one block usually has a matching field to fill in the other.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using NORDEMEX.Common.Domain;


namespace NORDEMEX.eCommerce.Domain.Entities
{
    /// <summary>
    /// This is a mapping of Magento's order header entity table. This is the heding order infomration that is required by SAP system. 
    /// </summary>
    public class MagentoHeader : Entity
    {
        /// <summary>
        /// OrderId, QuoteId and IncrementId are ints, so any source value must be numeric and
        /// within int range before it is assigned.
        /// </summary>
        public int OrderId { get; set; }
        public int QuoteId { get; set; }
        public string Store { get; set; }
        public int IncrementId { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime UpdatedAt { get; set; }
        public string RemoteIp { get; set; }
        public string CustomerPrefix { get; set; }
        public string CustomerFirstname { get; set; }
        public string CustomerMiddlename { get; set; }
        public string CustomerLastname { get; set; }
        public string CustomerEmail { get; set; }
        public string OrderCompanyName { get; set; }
        public string CustomerReference { get; set; }
        public int TotalItemCount { get; set; }
        public string GiftMessageFrom { get; set; }
        public string GiftMessageTo { get; set; }
        public string GiftMessage { get; set; }
        public string MethodCode { get; set; }
        public string MethodName { get; set; }
        /// <summary>
        /// Money values are doubles. The paid total appears twice, PaymentGrandTotalPaid against
        /// PaymentCurrency and LocalGrandTotalPaid against LocalCurrency, so each amount must be
        /// read with its own currency code.
        /// </summary>
        public double OrderSubtotalIncvat { get; set; }
        public double OrderSubtotalExvat { get; set; }
        public double OrderTextAmount { get; set; }
        public double ShippingTextAmount { get; set; }
        public string PaymentCurrency { get; set; }
        public double PaymentGrandTotalPaid { get; set; }
        public string LocalCurrency { get; set; }
        public double LocalGrandTotalPaid { get; set; }
        /// <summary>
        /// The unprefixed address block starts here and runs through VatRequestSuccess. It has a
        /// single Street field, while the shipping block splits the street into two fields and adds
        /// first, middle and last names and an email.
        /// </summary>
        public int EntityId { get; set; }
        public int PerentId { get; set; }
        public int CustomerAddessId { get; set; }
        public int QuoteAddressId { get; set; }
        public int RegionId { get; set; }
        public int CustomerId { get; set; }
        public string Fax { get; set; }
        public string Region { get; set; }
        public int Postcode { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string Telephone { get; set; }
        public int CountryId { get; set; }
        public string AddressType { get; set; }
        public string Prefix { get; set; }
        public string Suffix { get; set; }
        public string Company { get; set; }
        public int VatId { get; set; }
        /// <summary>
        /// VatIsValid is an int here, while its shipping counterpart ShippingVativlid is a bool, so
        /// copying between the two blocks needs a conversion.
        /// </summary>
        public int VatIsValid { get; set; }
        public int VatRequestId { get; set; }
        public DateTime VatRequestDate { get; set; }
        public string VatRequestSuccess { get; set; }
        public int ShippingEntityId { get; set; }
        public int ShippingPerentId { get; set; }
        public int ShippingCustomerAddessId { get; set; }
        public int ShippingQuoteAddressId { get; set; }
        public int ShippingRegionId { get; set; }
        public int ShippingCustomerId { get; set; }
        public string ShippingFax { get; set; }
        public string ShippingRegion { get; set; }
        public int ShippingPostcode { get; set; }
        public string ShippingLastname { get; set; }
        public string ShippingStreet1 { get; set; }
        public string ShippingStreet2 { get; set; }
        public string ShippingCity { get; set; }
        public string ShippingEmail { get; set; }
        public string ShippingTelephone { get; set; }
        public int ShippingCountryId { get; set; }
        public string ShippingFirstname { get; set; }
        public string ShippingAddressType { get; set; }
        public string ShippingPrefix { get; set; }
        public string ShippingMiddlename { get; set; }
        public string ShippingSuffix { get; set; }
        public string ShippingCompany { get; set; }
        public int ShippingVatId { get; set; }
        public bool ShippingVativlid { get; set; }
        public int ShippingVatRequestId { get; set; }
        public DateTime ShippingVatRquestDate { get; set; }
        public string ShippingVatRequestSuccess { get; set; }
        /// <summary>
        /// DeliveryTime is a DateTime rather than a time-only type, so it always carries a date
        /// part as well.
        /// </summary>
        public DateTime DeliveryDate { get; set; }
        public DateTime DeliveryTime { get; set; }
        public string DeliveryComment { get; set; }
        /// <summary>
        /// Status is a plain bool, so only two states can be recorded.
        /// </summary>
        public bool Status { get; set; }        
    }
}
