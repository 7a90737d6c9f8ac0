/*
 * Defines the object tree that XmlSerializer turns into the Tradeplace stock-push XML: a root
 * TradeplaceMessage with a TransportEnvelope for routing and versions, and a BusinessMessage
 * holding the MFStockPush header and line items. Attributes on each property decide whether a
 * value becomes a child element, an XML attribute or the element's text. MFStockLevelsManagement
 * fills these objects and serializes them before posting.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace NORDEMEX.eCommerce.Integration.Services.Management.TradeplaceMessageModel
{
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

        /// <summary>
        /// Written as a plain integer element, unlike the version fields, which are free strings.
        /// </summary>
        [XmlElement("TransportCount")]
        public int TransportCount { get; set; }

        [XmlElement("DocumentClassification")]
        public string DocumentClassification { get; set; }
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
    public class BusinessMessage
    {
        /// <summary>
        /// With no XmlElement attribute, XmlSerializer uses the property name MFStockPush as the
        /// element name; the same holds for MFAccessControlList and MFAccessControlListEntry below.
        /// </summary>
        public MFStockPush MFStockPush { get; set; }
    }
  
    public class MFStockPush
    {
        [XmlElement("MFStockPushHeader")]
        public MFStockPushHeader MFStockPushHeader { get; set; }

        [XmlElement("MFStockPushLineItems")]
        public MFStockPushLineItems MFStockPushLineItems { get; set; }
    }
    /// <summary>
    /// Year is an int while the other parts are strings, so the caller controls zero padding: Month
    /// "03" stays as written, whereas an int Month would serialize as 3.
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
    public class MFStockPushHeader
    {
        [XmlElement("LanguageCode")]
        public string LanguageCode { get; set; }

        [XmlElement("SellerCode")]
        public string SellerCode { get; set; }
        
        [XmlElement("MFStockPushCreationDate")]
        public DateCreation MFStockPushCreationDate { get; set; }

        [XmlElement("MFStockPushValidFromDate")]
        public DateCreation MFStockPushValidFromDate { get; set; }

        [XmlElement("MFStockPushName")]
        public string MFStockPushName { get; set; }

        public MFAccessControlList MFAccessControlList { get; set; }
    }

    public class MFAccessControlList
    {       
        public MFAccessControlListEntry MFAccessControlListEntry { get; set; }
    }

    public class MFAccessControlListEntry
    {
        [XmlElement("To")]
        public string To { get; set; }
        /// <summary>
        /// A list marked with XmlElement serializes as repeated CustomerCode elements directly
        /// inside the entry, with no wrapping list element.
        /// </summary>
        [XmlElement("CustomerCode")]
        public List<CustomerCode> CustomerCode { get; set; }
    }

    /// <summary>
    /// Serializes as one element with the qualifier as an attribute and Value as its text, so
    /// qualifier OEM with value 12345 gives a CustomerCode element carrying customerCodeQualifier
    /// OEM around the text 12345.
    /// </summary>
    public class CustomerCode
    {
        [XmlAttribute("customerCodeQualifier")]
        public string CustomerCodeQualifier { get; set; }

        [XmlText]
        public string Value { get; set; }
    }  



    public class MFStockPushLineItems
    {
        /// <summary>
        /// Each line item becomes its own MFStockPushLineItem element directly inside
        /// MFStockPushLineItems.
        /// </summary>
        [XmlElement("MFStockPushLineItem")]
        public List<MFStockPushLineItem> MFStockPushLineItem { get; set; }
    }
    
    public class MFStockPushLineItem
    {
        /// <summary>
        /// Materials appear as repeated Material elements inside the line item; the property name
        /// Materials itself is not written.
        /// </summary>
        [XmlElement("Material")]
        public List<Material> Materials { get; set; }

        [XmlElement("InStock")]
        public string InStock { get; set; }
    }
    /// <summary>
    /// Works like CustomerCode, with a materialQualifier attribute plus text, so an OEM code and an
    /// EAN become two sibling Material elements.
    /// </summary>
    public class Material
    {
        [XmlAttribute("materialQualifier")]
        public string MaterialQualifier { get; set; }

        [XmlText]
        public string Value { get; set; }
    }
}
