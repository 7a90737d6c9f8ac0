/*
 * Object model that XmlSerializer fills from an inbound TradeXML product availability request,
 * read by CustomXmlMediaTypeFormatter with any DOCTYPE skipped. The message passes from
 * TradeplaceMessage through BusinessMessage to one ProductAvailabilityRequest, which holds the
 * header and an array of line items. Absent elements leave references null and numbers 0, and
 * elements with no matching property are skipped. Text that does not parse into an int field makes
 * reading the whole message fail.
 */
using System.Xml.Serialization;

namespace NORDEMEX.TradePlace.REST.API.Models.ProductAvailabilityRequest
{
    /// <summary>
    /// An inbound TradeXML product availability request: one customer, the materials and the
    /// quantities asked for.
    /// </summary>
    [XmlRoot("TradeplaceMessage", Namespace = "http://xml.tradeplace.com/schemas/TradeXML/1.0.0/TradeXML.dtd")]
    public class TradeplaceMessage
    {
        [XmlElement("TransportEnvelope")]
        public TransportEnvelope TransportEnvelope { get; set; }

        [XmlElement("BusinessMessage")]
        public BusinessMessage BusinessMessage { get; set; }

        [XmlAttribute(AttributeName = "productionMode")]
        public string ProductionMode { get; set; }
    }

    public class TransportEnvelope
    {
        [XmlElement("Routing")]
        public Routing Routing { get; set; }

        [XmlElement("TradeplaceMessageVersion")]
        public string TradeplaceMessageVersion { get; set; }

        [XmlElement("TradeplaceTransportVersion")]
        public string TradeplaceTransportVersion { get; set; }

        [XmlElement("UniqueTransportID")]
        public string UniqueTransportID { get; set; }

        [XmlElement("CreationDate")]
        public DateCreation CreationDate { get; set; }

        [XmlElement("TransportCount")]
        public int TransportCount { get; set; }

        [XmlElement("DocumentClassification")]
        public string DocumentClassification { get; set; }

        [XmlElement("ReplyTo")]
        public string ReplyTo { get; set; }

        /// <summary>
        /// Uses the same numeric six-part date as CreationDate.
        /// </summary>
        [XmlElement("ReplyBy")]
        public DateCreation ReplyBy { get; set; }
    }

    public class Routing
    {
        [XmlElement("To")]
        public string To { get; set; }

        [XmlElement("From")]
        public string From { get; set; }
    }

    public class DateCreation
    {
        /// <summary>
        /// All parts are ints, so padding is lost on read: a Month of 05 arrives as 5, while the
        /// reply's DateCreation holds strings and needs the padding restored.
        /// </summary>
        [XmlElement("Year")]
        public int Year { get; set; }

        [XmlElement("Month")]
        public int Month { get; set; }

        [XmlElement("Day")]
        public int Day { get; set; }

        [XmlElement("Hour")]
        public int Hour { get; set; }

        [XmlElement("Minute")]
        public int Minute { get; set; }

        [XmlElement("Second")]
        public int Second { get; set; }
    }

    public class DateCreation1
    {
        /// <summary>
        /// A date without time, used for the requested delivery date; parts not sent stay 0.
        /// </summary>
        [XmlElement("Year")]
        public int Year { get; set; }

        [XmlElement("Month")]
        public int Month { get; set; }

        [XmlElement("Day")]
        public int Day { get; set; }
    }

    public class BusinessMessage
    {
        [XmlElement("ProductAvailabilityRequest")]
        public ProductAvailabilityRequest ProductAvailabilityRequest { get; set; }
    }

    public class ProductAvailabilityRequest
    {
        [XmlElement("ProductAvailabilityRequestHeader")]
        public ProductAvailabilityRequestHeader ProductAvailabilityRequestHeader { get; set; }

        /// <summary>
        /// Items sit inside a ProductAvailabilityRequestLineItems wrapper, and the array is null
        /// when the wrapper is missing.
        /// </summary>
        [XmlArray("ProductAvailabilityRequestLineItems")]
        [XmlArrayItem("ProductAvailabilityRequestLineItem")]
        public ProductAvailabilityRequestLineItem[] ProductAvailabilityRequestLineItems { get; set; }
    }

    /// <summary>
    /// The codes are passed to dbo.TradePlace_GetProductsAvailability, whose parameters are
    /// 20 (customer), 3 (qualifier, country, language) and 30 (seller) characters long.
    /// </summary>
    public class ProductAvailabilityRequestHeader
    {
        [XmlElement("LanguageCode")]
        public string LanguageCode { get; set; }

        [XmlElement("CountryCode")]
        public string CountryCode { get; set; }

        /// <summary>
        /// Besides going to the stored procedure, this value is named in the text of the GLN
        /// customer error built by ProductAvailabilityErrorCode.
        /// </summary>
        [XmlElement("SellerCode")]
        public string SellerCode { get; set; }

        [XmlElement("CustomerCode")]
        public CustomerCode CustomerCode { get; set; }

        [XmlElement("RequestedDeliveryDate")]
        public DateCreation1 RequestedDeliveryDate { get; set; }
    }

    /// <summary>
    /// The qualifier is "GLN" or "OEM".
    /// </summary>
    public class CustomerCode
    {
        [XmlAttribute("customerCodeQualifier")]
        public string CustomerCodeQualifier { get; set; }

        [XmlText]
        public string Text { get; set; }
    }

    public class ProductAvailabilityRequestLineItem
    {
        [XmlElement("Material")]
        public Material Material { get; set; }

        /// <summary>
        /// An int, so a fractional quantity such as 2.5 makes reading the message fail;
        /// ProductNotExist echoes this value as the requested quantity.
        /// </summary>
        [XmlElement("Quantity")]
        public int Quantity { get; set; }
    }

    public class Material
    {
        /// <summary>
        /// ProductAvailabilityErrorCode.ProductNotExist picks its code from this value: "GLN" gives
        /// 311, and any other value, null included, gives 312, with the qualifier named in the
        /// error text.
        /// </summary>
        [XmlAttribute("materialQualifier")]
        public string MaterialQualifier { get; set; }

        [XmlText]
        public string Text { get; set; }
    }
}
