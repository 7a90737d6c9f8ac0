/*
 * Object model that XmlSerializer fills from an inbound TradeXML order placement, read by
 * CustomXmlMediaTypeFormatter with any DOCTYPE skipped. The root must be a TradeplaceMessage
 * element in the TradeXML namespace. Elements with no matching property are skipped, and absent
 * elements leave reference properties null and numeric ones 0. Data passes from TradeplaceMessage
 * through RequestBusinessMessage to one OrderPlacementRequest, which holds a header and an array
 * of line items.
 */
using System.Xml.Serialization;

namespace NORDEMEX.TradePlace.REST.API.Models.OrderPlacementRequest
{
    /// <summary>
    /// An inbound TradeXML order placement. The names of the parts shared with the reply carry a
    /// "Request" prefix, so files that import both namespaces see one type per name.
    /// </summary>
    [XmlRoot("TradeplaceMessage", Namespace = "http://xml.tradeplace.com/schemas/TradeXML/1.0.0/TradeXML.dtd")]
    public class TradeplaceMessage
    {
        /// <summary>
        /// Null when the message has no TransportEnvelope element, so code reading routing or
        /// transport data has to check for null first.
        /// </summary>
        [XmlElement("TransportEnvelope")]
        public RequestTransportEnvelope TransportEnvelope { get; set; }

        [XmlElement("BusinessMessage")]
        public RequestBusinessMessage BusinessMessage { get; set; }

        /// <summary>
        /// Read as plain text; no value is checked here.
        /// </summary>
        [XmlAttribute(AttributeName = "productionMode")]
        public string ProductionMode { get; set; }
    }

    public class RequestTransportEnvelope
    {
        [XmlElement("Routing")]
        public RequestRouting Routing { get; set; }

        [XmlElement("TradeplaceMessageVersion")]
        public string TradeplaceMessageVersion { get; set; }

        [XmlElement("TradeplaceTransportVersion")]
        public string TradeplaceTransportVersion { get; set; }

        [XmlElement("UniqueTransportID")]
        public string UniqueTransportID { get; set; }

        [XmlElement("CreationDate")]
        public RequestDate CreationDate { get; set; }

        /// <summary>
        /// Text that is not a whole number, or lies beyond the int range, makes reading the whole
        /// message fail rather than leaving this field 0.
        /// </summary>
        [XmlElement("TransportCount")]
        public int TransportCount { get; set; }

        [XmlElement("DocumentClassification")]
        public string DocumentClassification { get; set; }

        /// <summary>
        /// The classification the reply is sent under.
        /// </summary>
        [XmlElement("ReplyDocumentClassification")]
        public string ReplyDocumentClassification { get; set; }

        [XmlElement("ReplyTo")]
        public string ReplyTo { get; set; }
    }

    public class RequestRouting
    {
        [XmlElement("To")]
        public string To { get; set; }

        /// <summary>
        /// The request routing has no Forwarder; one sent anyway is skipped on read.
        /// </summary>
        [XmlElement("From")]
        public string From { get; set; }
    }

    /// <summary>
    /// Every part is numeric on the way in; parts a date does not carry stay 0.
    /// </summary>
    public class RequestDate
    {
        /// <summary>
        /// Leading zeros are dropped on read: a Month of 05 arrives as 5, so a reply date must be
        /// padded again before it goes into the string parts of the reply models.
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

    public class RequestBusinessMessage
    {
        [XmlElement("OrderPlacementRequest")]
        public OrderPlacementRequest OrderPlacementRequest { get; set; }
    }

    public class OrderPlacementRequest
    {
        /// <summary>
        /// Null when the header element is missing.
        /// </summary>
        [XmlElement("OrderPlacementRequestHeader")]
        public OrderPlacementRequestHeader OrderPlacementRequestHeader { get; set; }

        /// <summary>
        /// The items sit inside a wrapper element. With the wrapper absent the array is null; with
        /// it present but empty the array has length 0.
        /// </summary>
        [XmlArray("OrderPlacementRequestLineItems")]
        [XmlArrayItem("OrderPlacementRequestLineItem")]
        public OrderPlacementRequestLineItem[] OrderPlacementRequestLineItems { get; set; }
    }

    public class OrderPlacementRequestHeader
    {
        [XmlElement("LanguageCode")]
        public string LanguageCode { get; set; }

        [XmlElement("CustomerCode")]
        public RequestCustomerCode CustomerCode { get; set; }

        /// <summary>
        /// An int: 000123 reads as 123, and a number above 2147483647 makes reading the message
        /// fail.
        /// </summary>
        [XmlElement("PurchaseOrderNumber")]
        public int PurchaseOrderNumber { get; set; }

        [XmlElement("PurchaseOrderReference")]
        public string PurchaseOrderReference { get; set; }

        [XmlElement("PurchaseOrderName")]
        public string PurchaseOrderName { get; set; }

        [XmlElement("PurchaseOrderDate")]
        public RequestDate PurchaseOrderDate { get; set; }

        [XmlElement("RequestedDeliveryDate")]
        public RequestDate RequestedDeliveryDate { get; set; }

        [XmlElement("Currency")]
        public string Currency { get; set; }

        [XmlElement("DeliveryInstructions")]
        public string DeliveryInstructions { get; set; }

        [XmlElement("ShipToParty")]
        public ShipToParty ShipToParty { get; set; }
    }

    public class RequestCustomerCode
    {
        /// <summary>
        /// The kind of code and the code itself arrive in one element: the attribute gives the kind
        /// and the element text gives the code.
        /// </summary>
        [XmlAttribute("customerCodeQualifier")]
        public string CustomerCodeQualifier { get; set; }

        [XmlText]
        public string Text { get; set; }
    }

    public class ShipToParty
    {
        /// <summary>
        /// Null when no ShipToParty element is sent, and Party is null when that element is empty.
        /// </summary>
        [XmlElement("Party")]
        public Party Party { get; set; }
    }

    public class Party
    {
        [XmlElement("Street")]
        public string Street { get; set; }

        [XmlElement("City")]
        public string City { get; set; }

        [XmlElement("District")]
        public string District { get; set; }

        [XmlElement("PostalCode")]
        public string PostalCode { get; set; }

        /// <summary>
        /// ISO 3-letter country code.
        /// </summary>
        [XmlElement("CountryCode")]
        public string CountryCode { get; set; }

        [XmlElement("PhoneNumber")]
        public string PhoneNumber { get; set; }

        [XmlElement("MobilePhoneNumber")]
        public string MobilePhoneNumber { get; set; }
    }

    public class OrderPlacementRequestLineItem
    {
        [XmlElement("Material")]
        public RequestMaterial Material { get; set; }

        /// <summary>
        /// Read as an XML decimal with a dot separator, so 2.5 is accepted while 2,5 makes reading
        /// the message fail.
        /// </summary>
        [XmlElement("Quantity")]
        public decimal Quantity { get; set; }

        /// <summary>
        /// Service code of the delivery service; the first line's value applies to the order.
        /// </summary>
        [XmlElement("DeliveryService")]
        public string DeliveryService { get; set; }

        /// <summary>
        /// Null when the line sends no expected price; Amount is 0 when the element is present
        /// without an Amount child.
        /// </summary>
        [XmlElement("CustomerExpectedPrice")]
        public CustomerExpectedPrice CustomerExpectedPrice { get; set; }
    }

    public class RequestMaterial
    {
        /// <summary>
        /// Has the same attribute-plus-text shape as RequestCustomerCode: the qualifier names the
        /// kind of product code and the text holds the code.
        /// </summary>
        [XmlAttribute("materialQualifier")]
        public string MaterialQualifier { get; set; }

        [XmlText]
        public string Text { get; set; }
    }

    public class CustomerExpectedPrice
    {
        [XmlElement("Amount")]
        public decimal Amount { get; set; }
    }
}
