/*
 * Object model that XmlSerializer turns into the TradeXML reply to a product availability request,
 * written by CustomXmlMediaTypeFormatter behind the version line and DOCTYPE. The root holds a
 * TransportEnvelope and a BusinessMessage whose ProductAvailabilityReply has a header and a list
 * of line items. The header carries only a message type and dates, so a failure is reported in a
 * line's LineStatus, as ProductAvailabilityErrorCode builds it. Date parts other than Year are
 * strings, so the code filling them decides the padding. Value-type properties are always written,
 * and null references are left out.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace NORDEMEX.TradePlace.REST.API.Models.ProductAvailabilityReply
{
    /// <summary>
    /// The TradeXML reply to a product availability request. Xmlns is written as a plain xmlns
    /// attribute carrying Helpers.Constants.NameSpace, the same namespace as the root.
    /// </summary>
    [XmlRoot("TradeplaceMessage", Namespace = "http://xml.tradeplace.com/schemas/TradeXML/1.0.0/TradeXML.dtd")]
    public class TradeplaceMessage
    {
        [XmlElement("TransportEnvelope")]
        public TransportEnvelope TransportEnvelope { get; set; }

        [XmlElement("BusinessMessage")]
        public BusinessMessage BusinessMessage { get; set; }

        [XmlAttribute(AttributeName = "xmlns")]
        public string Xmlns { get; set; }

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
        /// Uses the same padded six-part date as CreationDate.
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

        [XmlElement("Forwarder")]
        public string Forwarder { get; set; }
    }

    /// <summary>
    /// Month, day and time parts are strings so they keep their two-digit padding, e.g. "05";
    /// Year is numeric.
    /// </summary>
    public class DateCreation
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
    /// A date without time, padded like DateCreation.
    /// </summary>
    public class DateCreation1
    {
        /// <summary>
        /// An unset Year is written as 0. ProductAvailabilityErrorCode.ProductNotExist sets Year 0,
        /// with Month and Day "00", for a line that gets no date.
        /// </summary>
        [XmlElement("Year")]
        public int Year { get; set; }

        [XmlElement("Month")]
        public string Month { get; set; }

        [XmlElement("Day")]
        public string Day { get; set; }
    }

    public class BusinessMessage
    {
        [XmlElement("ProductAvailabilityReply")]
        public ProductAvailabilityReply ProductAvailabilityReply { get; set; }
    }

    public class ProductAvailabilityReply
    {
        [XmlElement("ProductAvailabilityReplyHeader")]
        public ProductAvailabilityReplyHeader ProductAvailabilityReplyHeader { get; set; }

        [XmlElement("ProductAvailabilityReplyLineItems")]
        public ProductAvailabilityReplyLineItems ProductAvailabilityReplyLineItems { get; set; }
    }

    public class ProductAvailabilityReplyHeader
    {
        /// <summary>
        /// "S" success, "E" error, "W" warning (Helpers.Constants).
        /// </summary>
        [XmlElement("MessageType")]
        public string MessageType { get; set; }

        [XmlElement("InquiryProcessingDate")]
        public DateCreation InquiryProcessingDate { get; set; }

        /// <summary>
        /// The request's date of the same name has int parts, but here Month and Day are strings,
        /// so a month read as 5 comes back as 5 unless it is padded to "05" when copied.
        /// </summary>
        [XmlElement("RequestedDeliveryDate")]
        public DateCreation1 RequestedDeliveryDate { get; set; }
    }

    public class ProductAvailabilityReplyLineItems
    {
        public ProductAvailabilityReplyLineItems()
        {
            // Because the list is created here, the wrapper is always written, empty when no line
            // was added, and WithProductAvailabilityReplyLineItem can add at once.
            ProductAvailabilityReplyLineItem = new List<ProductAvailabilityReplyLineItem>();
        }

        [XmlElement("ProductAvailabilityReplyLineItem")]
        public List<ProductAvailabilityReplyLineItem> ProductAvailabilityReplyLineItem { get; set; }

        /// <summary>
        /// Appends in call order, which is the order the lines appear in the reply; error lines and
        /// answered lines go into the same list.
        /// </summary>
        public ProductAvailabilityReplyLineItems WithProductAvailabilityReplyLineItem(ProductAvailabilityReplyLineItem lineItem)
        {
            ProductAvailabilityReplyLineItem.Add(lineItem);
            return this;
        }
    }

    public class ProductAvailabilityReplyLineItem
    {
        [XmlElement("Material")]
        public Material Material { get; set; }

        /// <summary>
        /// An int, unlike the decimal quantities of the order placement reply; ProductNotExist
        /// copies the requested quantity here with ConfirmedQuantity 0.
        /// </summary>
        [XmlElement("QuantityRequested")]
        public int QuantityRequested { get; set; }

        [XmlElement("ConfirmationSchedule")]
        public ConfirmationSchedule ConfirmationSchedule { get; set; }

        [XmlElement("LineStatus")]
        public LineStatus LineStatus { get; set; }
    }

    public class Material
    {
        [XmlAttribute("materialQualifier")]
        public string MaterialQualifier { get; set; }

        /// <summary>
        /// The text of the Material element; it is named Value here, while the request's Material
        /// names it Text.
        /// </summary>
        [XmlText]
        public string Value { get; set; }
    }

    public class ConfirmationSchedule
    {
        /// <summary>
        /// Always written, as 0 when nothing is confirmed.
        /// </summary>
        [XmlElement("ConfirmedQuantity")]
        public int ConfirmedQuantity { get; set; }

        [XmlElement("EstimatedDate")]
        public DateCreation1 EstimatedDate { get; set; }
    }

    public class LineStatus
    {
        [XmlElement("ErrorType")]
        public string ErrorType { get; set; }

        /// <summary>
        /// Always written, so whenever LineStatus is present, a line that is not an error still
        /// shows ErrorCode 0.
        /// </summary>
        [XmlElement("ErrorCode")]
        public int ErrorCode { get; set; }

        [XmlElement("ErrorText")]
        public string ErrorText { get; set; }
    }
}
