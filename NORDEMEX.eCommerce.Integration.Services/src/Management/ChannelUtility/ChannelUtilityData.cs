/*
 * Typed shapes that XmlSerializer maps a channel's order XML onto, plus a few small result and
 * input classes. Data flows from the ChannelUnity root through its repeated Order elements, then
 * each order's OrderItems, then the individual Item lines. Every XML-mapped value is kept as text,
 * so deserializing does no numeric or date parsing and cannot fail on those formats.
 * GetOrdersResponse pairs the parsed root with a Response object.
 */
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace NORDEMEX.eCommerce.Integration.Services.Management.ChannelUtility
{
    /// <summary>
    /// Holds no XML attributes of its own; it carries the deserialized ChannelUnity tree next to a
    /// separately supplied Response.
    /// </summary>
    public class GetOrdersResponse
    {
        public Response Response { get; set; }
        public ChannelUnity ChannelUnity { get; set; }
    }

    /// <summary>
    /// XmlRoot only takes effect when Item is serialized as the document root; when nested, its
    /// element name comes from the XmlElement on OrderItems.Item. Qty, Price and Tax stay strings,
    /// so "2" or "9.99" reach callers unconverted.
    /// </summary>
    [XmlRoot(ElementName = "Item")]
    public class Item
    {
        [XmlElement(ElementName = "SKU")]
        public string SKU { get; set; }
        [XmlElement(ElementName = "Name")]
        public string Name { get; set; }
        [XmlElement(ElementName = "Qty")]
        public string Qty { get; set; }
        [XmlElement(ElementName = "Price")]
        public string Price { get; set; }
        [XmlElement(ElementName = "Tax")]
        public string Tax { get; set; }
    }

    [XmlRoot(ElementName = "OrderItems")]
    public class OrderItems
    {
        /// <summary>
        /// XmlElement on a list means the Item elements repeat directly inside OrderItems with no
        /// extra wrapper, so &lt;OrderItems&gt;&lt;Item/&gt;&lt;Item/&gt;&lt;/OrderItems&gt; gives
        /// two entries.
        /// </summary>
        [XmlElement(ElementName = "Item")]
        public List<Item> Item { get; set; }
    }

    /// <summary>
    /// Dates, prices, taxes and totals are all raw strings, so a malformed PurchaseDate or
    /// GrandTotal is kept as text rather than rejected.
    /// </summary>
    [XmlRoot(ElementName = "Order")]
    public class Order
    {
        [XmlElement(ElementName = "OrderId")]
        public string OrderId { get; set; }
        [XmlElement(ElementName = "RemoteOrderId")]
        public string RemoteOrderId { get; set; }
        [XmlElement(ElementName = "EbayRecordNumber")]
        public string EbayRecordNumber { get; set; }
        [XmlElement(ElementName = "ServiceSku")]
        public string ServiceSku { get; set; }
        [XmlElement(ElementName = "PurchaseDate")]
        public string PurchaseDate { get; set; }
        [XmlElement(ElementName = "Currency")]
        public string Currency { get; set; }
        [XmlElement(ElementName = "ShipRecipientName")]
        public string ShipRecipientName { get; set; }
        [XmlElement(ElementName = "ShipEmail")]
        public string ShipEmail { get; set; }
        [XmlElement(ElementName = "ShipAddress1")]
        public string ShipAddress1 { get; set; }
        [XmlElement(ElementName = "ShipAddress2")]
        public string ShipAddress2 { get; set; }
        [XmlElement(ElementName = "ShipAddress3")]
        public string ShipAddress3 { get; set; }
        [XmlElement(ElementName = "ShipCity")]
        public string ShipCity { get; set; }
        [XmlElement(ElementName = "ShipState")]
        public string ShipState { get; set; }
        [XmlElement(ElementName = "ShipPostalcode")]
        public string ShipPostalcode { get; set; }
        [XmlElement(ElementName = "ShipCountry")]
        public string ShipCountry { get; set; }
        [XmlElement(ElementName = "ShipPhoneNumber")]
        public string ShipPhoneNumber { get; set; }
        [XmlElement(ElementName = "ShipPrice")]
        public string ShipPrice { get; set; }
        [XmlElement(ElementName = "ShipTax")]
        public string ShipTax { get; set; }
        [XmlElement(ElementName = "ShipService")]
        public string ShipService { get; set; }
        [XmlElement(ElementName = "ShipDeliveryInstructions")]
        public string ShipDeliveryInstructions { get; set; }
        [XmlElement(ElementName = "OrderStatus")]
        public string OrderStatus { get; set; }
        [XmlElement(ElementName = "OrderFlags")]
        public string OrderFlags { get; set; }
        [XmlElement(ElementName = "GiftWrapPrice")]
        public string GiftWrapPrice { get; set; }
        [XmlElement(ElementName = "GiftWrapTax")]
        public string GiftWrapTax { get; set; }
        [XmlElement(ElementName = "GiftWrapType")]
        public string GiftWrapType { get; set; }
        [XmlElement(ElementName = "GiftMessage")]
        public string GiftMessage { get; set; }
        [XmlElement(ElementName = "BuyerName")]
        public string BuyerName { get; set; }
        [XmlElement(ElementName = "BuyerEmail")]
        public string BuyerEmail { get; set; }
        [XmlElement(ElementName = "BuyerPhoneNumber")]
        public string BuyerPhoneNumber { get; set; }
        [XmlElement(ElementName = "GrandTotal")]
        public string GrandTotal { get; set; }
        [XmlElement(ElementName = "OrderTax")]
        public string OrderTax { get; set; }
        /// <summary>
        /// The nested line-item container; the items sit under this element, not directly under
        /// Order.
        /// </summary>
        [XmlElement(ElementName = "OrderItems")]
        public OrderItems OrderItems { get; set; }
    }

    [XmlRoot(ElementName = "ChannelUnity")]
    public class ChannelUnity
    {
        /// <summary>
        /// Order elements repeat directly under the root beside a single Status element, so each
        /// &lt;Order&gt; becomes one list entry.
        /// </summary>
        [XmlElement(ElementName = "Order")]
        public List<Order> Order { get; set; }
        [XmlElement(ElementName = "Status")]
        public string Status { get; set; }
    }

    /// <summary>
    /// Unlike the XML types above, Price and Id here are already typed as decimal and int.
    /// </summary>
    public class GenericItems
    {
        public decimal Price { get; set; }
        public int Id { get; set; }
    }

    /// <summary>
    /// Links a channel-side order id, held as a string, to the local numeric order id, together
    /// with the carrier and shipment method.
    /// </summary>
    public class ShippingDetails
    {
        public string RemoteOrderId { get; set; }
        public int EcommerceOrderId { get; set; }
        public string CarrierName { get; set; }
        public string ShipmentMethod { get; set; }
    }

    public class OrderStatusUpdateResponse
    {
        /// <summary>
        /// Defaults to false until something sets it, so an untouched response reads as not
        /// successful.
        /// </summary>
        public bool bOperationStatusFinal { get; set; }
        public string Message { get; set; }
    }
}
