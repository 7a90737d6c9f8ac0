/*
 * Object model that XmlSerializer turns into the TradeXML reply to an order placement. A
 * TradeplaceMessage root holds a TransportEnvelope with routing and transport data, and a
 * BusinessMessage whose OrderPlacementReply carries one header and a list of line items.
 * CustomXmlMediaTypeFormatter writes it behind the version line and DOCTYPE, with the TradeXML
 * namespace as default namespace. Child elements come out in the order the properties are
 * declared. Reference properties left null are left out, and value-type properties are always
 * written, as 0 when never set. WithHeaderError and WithOrderPlacementReplyLineItem return the
 * object they change, so a reply can be filled by chained calls.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace NORDEMEX.TradePlace.REST.API.Models.OrderPlacementReply
{
    /// <summary>
    /// The TradeXML reply to an order placement. Xmlns is written as a plain xmlns attribute
    /// carrying Helpers.Constants.NameSpace, the same namespace as the root.
    /// </summary>
    [XmlRoot("TradeplaceMessage", Namespace = "http://xml.tradeplace.com/schemas/TradeXML/1.0.0/TradeXML.dtd")]
    public class TradeplaceMessage
    {
        /// <summary>
        /// Left null, the envelope is not written at all, and the root then holds only
        /// BusinessMessage and its attributes.
        /// </summary>
        [XmlElement("TransportEnvelope")]
        public TransportEnvelope TransportEnvelope { get; set; }

        [XmlElement("BusinessMessage")]
        public BusinessMessage BusinessMessage { get; set; }

        [XmlAttribute(AttributeName = "xmlns")]
        public string Xmlns { get; set; }

        /// <summary>
        /// Written only when not null, because XmlSerializer drops a null attribute.
        /// </summary>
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
        public CreationDate CreationDate { get; set; }

        /// <summary>
        /// Being an int, this is always written, as 0 when never set.
        /// </summary>
        [XmlElement("TransportCount")]
        public int TransportCount { get; set; }

        [XmlElement("DocumentClassification")]
        public string DocumentClassification { get; set; }

        [XmlElement("ReplyTo")]
        public string ReplyTo { get; set; }
    }

    public class Routing
    {
        [XmlElement("To")]
        public string To { get; set; }

        [XmlElement("From")]
        public string From { get; set; }

        /// <summary>
        /// The request routing has only To and From, so nothing fills Forwarder from an inbound
        /// message; it is written only if the code building the reply sets it.
        /// </summary>
        [XmlElement("Forwarder")]
        public string Forwarder { get; set; }
    }

    /// <summary>
    /// Month, day and time parts are strings so they keep their two-digit padding, e.g. "05";
    /// Year is numeric.
    /// </summary>
    public class CreationDate
    {
        [XmlElement("Year")]
        public int Year { get; set; }

        [XmlElement("Month")]
        public string Month { get; set; }

        [XmlElement("Day")]
        public string Day { get; set; }

        [XmlElement("Hour")]
        public string Hour { get; set; }

        [XmlElement("Minute")]
        public string Minute { get; set; }

        [XmlElement("Second")]
        public string Second { get; set; }
    }

    /// <summary>
    /// Has the same six padded parts as CreationDate. The header's OrderProcessingDate property is
    /// typed to this class, so a plain CreationDate instance cannot be assigned there.
    /// </summary>
    public class OrderProcessingDate : CreationDate
    {
    }

    /// <summary>
    /// Unlike CreationDate, the parts here are ints, so they carry no padding: month 3 is written
    /// as 3, not "03", and an unset part is written as 0.
    /// </summary>
    public class RequestedDeliveryDate
    {
        [XmlElement("Year")]
        public int Year { get; set; }

        [XmlElement("Month")]
        public int Month { get; set; }

        [XmlElement("Day")]
        public int Day { get; set; }
    }

    /// <summary>
    /// Has the padded string parts of CreationDate but no time parts; an unset Year is written as
    /// 0.
    /// </summary>
    public class EstimatedDate
    {
        [XmlElement("Year")]
        public int Year { get; set; }

        [XmlElement("Month")]
        public string Month { get; set; }

        [XmlElement("Day")]
        public string Day { get; set; }
    }

    public class BusinessMessage
    {
        [XmlElement("OrderPlacementReply")]
        public OrderPlacementReply OrderPlacementReply { get; set; }
    }

    /// <summary>
    /// The line collection is created with the reply, so lines can be added and checked at once.
    /// </summary>
    public class OrderPlacementReply
    {
        public OrderPlacementReply()
        {
            // Because the collection is created here, the OrderPlacementReplyLineItems wrapper is
            // written even for a reply with no lines, as an empty element, unless a caller sets it
            // to null.
            OrderPlacementReplyLineItems = new OrderPlacementReplyLineItems();
        }

        [XmlElement("OrderPlacementReplyHeader")]
        public OrderPlacementReplyHeader OrderPlacementReplyHeader { get; set; }

        [XmlElement("OrderPlacementReplyLineItems")]
        public OrderPlacementReplyLineItems OrderPlacementReplyLineItems { get; set; }
    }

    public class OrderPlacementReplyHeader
    {
        /// <summary>
        /// "S" success, "E" error, "W" warning (Helpers.Constants).
        /// </summary>
        [XmlElement("MessageType")]
        public string MessageType { get; set; }

        /// <summary>
        /// Always written, as 0 when no code was taken in through WithHeaderError.
        /// </summary>
        [XmlElement("MessageCode")]
        public int MessageCode { get; set; }

        [XmlElement("MessageText")]
        public string MessageText { get; set; }

        /// <summary>
        /// An int, so leading zeros are not kept: a value parsed from 000123 holds 123 and is
        /// written as 123.
        /// </summary>
        [XmlElement("PurchaseOrderNumber")]
        public int PurchaseOrderNumber { get; set; }

        [XmlElement("PurchaseOrderReference")]
        public string PurchaseOrderReference { get; set; }

        /// <summary>
        /// Written as 0 when left unset.
        /// </summary>
        [XmlElement("SalesDocumentNumber")]
        public int SalesDocumentNumber { get; set; }

        [XmlElement("OrderType")]
        public string OrderType { get; set; }

        [XmlElement("OrderProcessingDate")]
        public OrderProcessingDate OrderProcessingDate { get; set; }

        [XmlElement("RequestedDeliveryDate")]
        public RequestedDeliveryDate RequestedDeliveryDate { get; set; }

        [XmlElement("Currency")]
        public string Currency { get; set; }

        /// <summary>
        /// Takes the message type, code and text of an OrderPlacementErrorCode header; the last
        /// one given stands. The order number and the rest of this header are kept.
        /// </summary>
        public OrderPlacementReplyHeader WithHeaderError(OrderPlacementReplyHeader header)
        {
            MessageType = header.MessageType;
            MessageCode = header.MessageCode;
            MessageText = header.MessageText;
            // Returning the same header lets the call be chained. A null argument throws on its
            // first read, before any field here is changed.
            return this;
        }
    }

    public class OrderPlacementReplyLineItems
    {
        public OrderPlacementReplyLineItems()
        {
            OrderPlacementReplyLineItem = new List<OrderPlacementReplyLineItem>();
        }

        /// <summary>
        /// XmlElement on a list writes each item as its own OrderPlacementReplyLineItem element
        /// directly inside the wrapper, with no extra array element.
        /// </summary>
        [XmlElement("OrderPlacementReplyLineItem")]
        public List<OrderPlacementReplyLineItem> OrderPlacementReplyLineItem { get; set; }

        /// <summary>
        /// Appends in call order, which becomes the order of the line elements in the reply; the
        /// same item passed twice is written twice.
        /// </summary>
        public OrderPlacementReplyLineItems WithOrderPlacementReplyLineItem(OrderPlacementReplyLineItem lineItem)
        {
            // Relies on the list made by the constructor; if a caller has replaced it with null,
            // this throws.
            OrderPlacementReplyLineItem.Add(lineItem);
            return this;
        }
    }

    public class OrderPlacementReplyLineItem
    {
        /// <summary>
        /// A string, so a value with leading zeros is written exactly as given;
        /// CustomerLineItemNumber is an int and prints plain digits.
        /// </summary>
        [XmlElement("LineItemNumber")]
        public string LineItemNumber { get; set; }

        [XmlElement("CustomerLineItemNumber")]
        public int CustomerLineItemNumber { get; set; }

        [XmlElement("Material")]
        public Material Material { get; set; }

        [XmlElement("MaterialDescription")]
        public string MaterialDescription { get; set; }

        /// <summary>
        /// Decimal text keeps the scale the value carries: 2m is written as 2 and 2.00m as 2.00.
        /// </summary>
        [XmlElement("QuantityRequested")]
        public decimal QuantityRequested { get; set; }

        [XmlElement("ConfirmationSchedule")]
        public ConfirmationSchedule ConfirmationSchedule { get; set; }

        [XmlElement("MonetaryAmounts")]
        public MonetaryAmounts MonetaryAmounts { get; set; }

        [XmlElement("Taxes")]
        public Taxes Taxes { get; set; }

        [XmlElement("AllowanceAndCharges")]
        public AllowanceAndCharges AllowanceAndCharges { get; set; }

        [XmlElement("LineStatus")]
        public LineStatus LineStatus { get; set; }
    }

    public class Material
    {
        [XmlAttribute("materialQualifier")]
        public string MaterialQualifier { get; set; }

        /// <summary>
        /// Together with the attribute this gives one Material element whose attribute is the
        /// qualifier and whose text is this value; a null qualifier drops the attribute.
        /// </summary>
        [XmlText]
        public string Text { get; set; }
    }

    public class ConfirmationSchedule
    {
        [XmlElement("ConfirmedQuantity")]
        public decimal ConfirmedQuantity { get; set; }

        [XmlElement("EstimatedDate")]
        public EstimatedDate EstimatedDate { get; set; }
    }

    public class MonetaryAmounts
    {
        /// <summary>
        /// Not created by a constructor, so a MonetaryAmounts object with a null list is written as
        /// an empty element; each list item becomes one MonetaryAmount element.
        /// </summary>
        [XmlElement("MonetaryAmount")]
        public List<MonetaryAmount> MonetaryAmount { get; set; }
    }

    /// <summary>
    /// The qualifier ("LineNetPrice", "UnitNetPrice") is what the partner matches on.
    /// </summary>
    public class MonetaryAmount
    {
        [XmlAttribute("qualifier")]
        public string Qualifier { get; set; }

        /// <summary>
        /// Only written out as an attribute. The Amount text is not rounded to it, so 12.5m with
        /// NumberOfDecimal 2 is written as 12.5, and whoever fills the two values keeps them in
        /// step.
        /// </summary>
        [XmlAttribute("numberOfDecimal")]
        public int NumberOfDecimal { get; set; }

        /// <summary>
        /// XmlText on a decimal leaves the element with no child elements, only the amount and its
        /// two attributes.
        /// </summary>
        [XmlText]
        public decimal Amount { get; set; }
    }

    public class Taxes
    {
        /// <summary>
        /// A single InvTax, so a line carries at most one tax entry.
        /// </summary>
        [XmlElement("InvTax")]
        public InvTax InvTax { get; set; }
    }

    public class InvTax
    {
        [XmlAttribute("qualifier")]
        public string Qualifier { get; set; }

        [XmlElement("Value")]
        public Value Value { get; set; }
    }

    /// <summary>
    /// Has the same text-plus-numberOfDecimal shape as MonetaryAmount but no qualifier; it serves
    /// both the tax and the allowance or charge amounts.
    /// </summary>
    public class Value
    {
        [XmlAttribute("numberOfDecimal")]
        public int NumberOfDecimal { get; set; }

        [XmlText]
        public decimal Amount { get; set; }
    }

    public class AllowanceAndCharges
    {
        /// <summary>
        /// A single element, so a line carries at most one allowance or charge.
        /// </summary>
        [XmlElement("AllowanceAndCharge")]
        public AllowanceAndCharge AllowanceAndCharge { get; set; }
    }

    /// <summary>
    /// Qualifier "C" is a charge.
    /// </summary>
    public class AllowanceAndCharge
    {
        [XmlAttribute("qualifier")]
        public string Qualifier { get; set; }

        [XmlElement("AllowanceAndChargeText")]
        public string AllowanceAndChargeText { get; set; }

        [XmlElement("Value")]
        public Value Value { get; set; }
    }

    public class LineStatus
    {
        [XmlElement("ErrorType")]
        public string ErrorType { get; set; }

        /// <summary>
        /// An int, so whenever LineStatus is present, a line without an error still writes
        /// ErrorCode 0.
        /// </summary>
        [XmlElement("ErrorCode")]
        public int ErrorCode { get; set; }

        [XmlElement("ErrorText")]
        public string ErrorText { get; set; }
    }
}
