// Stands in for ChannelUnity's event.php (the marketplace hub for Amazon and eBay that NORDEMEX.eCommerce.Integration.Services'
// ChannelUnity jobs post to through stubs/CUConnectorKit): a form field "message" holding the
// <ChannelUnity> envelope (MerchantName, Authorization base64(user:password), ApiKey, RequestType,
// Payload). Checks the credentials against data.json's Merchant, records the categories, products,
// listings and order status updates it is sent there, answers GetListingSettings from its listing
// settings and OrderData with the subscription's orders not fetched yet (then marks them fetched).
// Replies <ChannelUnity><Status>OK</Status>...</ChannelUnity>, or an error text as the Status.
using System.Text;
using System.Text.Json.Nodes;
using System.Web;
using System.Xml.Linq;

namespace StandIns;

sealed class ChannelUnityData
{
    public ChannelUnityMerchant Merchant { get; set; } = new();
    public List<ChannelUnityListingSetting> ListingSettings { get; set; } = new();
    public List<ChannelUnityOrder> Orders { get; set; } = new();
    public List<JsonObject> Categories { get; set; } = new();
    public List<JsonObject> Products { get; set; } = new();
    public List<ChannelUnityListing> Listings { get; set; } = new();
}

sealed class ChannelUnityMerchant
{
    public string MerchantName { get; set; }
    public string UserName { get; set; }
    public string Password { get; set; }
    public string ApiKey { get; set; }
}

sealed class ChannelUnityListingSetting
{
    public string Id { get; set; }
    public string Sku { get; set; }
}

sealed class ChannelUnityOrder
{
    public string SubscriptionId { get; set; }
    public bool Fetched { get; set; }
    /// <summary>The order's elements as sent in OrderData (OrderItems: { "Item": [ ... ] }).</summary>
    public JsonObject Order { get; set; }
    /// <summary>The last OrderStatusUpdate for it.</summary>
    public JsonObject Shipment { get; set; }
}

sealed class ChannelUnityListing
{
    public string SubscriptionId { get; set; }
    public string Sku { get; set; }
    public string ListingSettingsId { get; set; }
    public bool FeeAccepted { get; set; }
}

sealed class ChannelUnity : StandIn<ChannelUnityData>
{
    protected override Reply Answer(Request request)
    {
        var envelope = XDocument.Parse(HttpUtility.ParseQueryString(request.Body)["message"] ?? "<ChannelUnity/>").Root;
        var payload = envelope.Element("Payload") ?? new XElement("Payload");
        string subscription = (string)payload.Element("SubscriptionID");
        var merchant = Data.Merchant;
        if ((string)envelope.Element("MerchantName") != merchant.MerchantName || (string)envelope.Element("ApiKey") != merchant.ApiKey
            || (string)envelope.Element("Authorization") != Convert.ToBase64String(Encoding.UTF8.GetBytes(merchant.UserName + ":" + merchant.Password)))
            return Status("Invalid merchant name, credentials or API key");

        var reply = new List<XElement>();
        switch ((string)envelope.Element("RequestType"))
        {
            case "CategoryData":
                Merge(Data.Categories, "ID", payload.Descendants("Category"));
                break;
            case "ProductData":
            case "ProductDataUpdate":
                Merge(Data.Products, "SKU", payload.Descendants("Product"));
                break;
            case "SelectToList":
                foreach (var sku in Skus(payload.Element("EnableListing")))
                    Listing(subscription, sku);
                foreach (var sku in Skus(payload.Element("CancelListing")))
                    Data.Listings.RemoveAll(l => l.SubscriptionId == subscription && l.Sku == sku);
                break;
            case "SetProductSubscriptionAssignment":
                var setting = (string)payload.Element("ListingSettingsID");
                if (!Data.ListingSettings.Any(s => s.Id == setting))
                    return Status("Unknown listing setting " + setting);
                foreach (var sku in Skus(payload.Element("ProductSubscriptionAssignment")))
                    Listing(subscription, sku).ListingSettingsId = setting;
                break;
            case "AcceptListingFee":
                Data.Listings.Where(l => l.SubscriptionId == subscription).ToList().ForEach(l => l.FeeAccepted = true);
                break;
            case "GetListingSettings":
                reply.Add(new XElement("ListingSettings", Data.ListingSettings.Select(s => new XElement("ListingSetting", new XElement("Id", s.Id), new XElement("Sku", s.Sku)))));
                break;
            case "OrderData":
                foreach (var order in Data.Orders.Where(o => o.SubscriptionId == subscription && !o.Fetched))
                {
                    reply.Add(ToXml("Order", order.Order));
                    order.Fetched = true;
                }
                break;
            case "OrderStatusUpdate":
                var updated = Data.Orders.FirstOrDefault(o => (string)o.Order["RemoteOrderId"] == (string)payload.Element("OrderID"));
                if (updated == null)
                    return Status("Unknown order " + (string)payload.Element("OrderID"));
                updated.Order["OrderStatus"] = (string)payload.Element("OrderStatus");
                updated.Shipment = (JsonObject)ToJson(payload);
                break;
            default:
                return Status("Unknown request type " + (string)envelope.Element("RequestType"));
        }
        Save();
        return Status("OK", reply);
    }

    static Reply Status(string status, List<XElement> content = null) =>
        new(200, "text/xml", new XElement("ChannelUnity", new XElement("Status", status), content).ToString(SaveOptions.DisableFormatting));

    static IEnumerable<string> Skus(XElement list) => list == null ? [] : list.Elements("SKU").Select(s => s.Value).Distinct();

    ChannelUnityListing Listing(string subscription, string sku)
    {
        var listing = Data.Listings.FirstOrDefault(l => l.SubscriptionId == subscription && l.Sku == sku);
        if (listing == null)
            Data.Listings.Add(listing = new ChannelUnityListing { SubscriptionId = subscription, Sku = sku });
        return listing;
    }

    /// <summary>Adds each element as an object, or updates the one with the same key.</summary>
    static void Merge(List<JsonObject> records, string key, IEnumerable<XElement> elements)
    {
        foreach (JsonObject sent in elements.Select(ToJson))
        {
            var record = records.FirstOrDefault(r => (string)r[key] == (string)sent[key]);
            if (record == null)
                records.Add(record = new JsonObject());
            foreach (var (name, value) in sent.ToList())
                record[name] = value?.DeepClone();
        }
    }

    /// <summary>An element with children as an object (repeated names as arrays), else its text.</summary>
    static JsonNode ToJson(XElement element) => !element.HasElements ? JsonValue.Create(element.Value)
        : new JsonObject(element.Elements().GroupBy(e => e.Name.LocalName).Select(g => KeyValuePair.Create(g.Key, g.Count() == 1 ? ToJson(g.Single()) : new JsonArray(g.Select(ToJson).ToArray()))));

    static XElement ToXml(string name, JsonNode node) => node is JsonObject o
        ? new XElement(name, o.SelectMany(p => p.Value is JsonArray a ? a.Select(i => ToXml(p.Key, i)) : [ToXml(p.Key, p.Value)]))
        : new XElement(name, node?.ToString());
}
