// Stands in for the TradePlace hub's message API that NORDEMEX.eCommerce.Integration.Services' MFStockPush posts its TradeXML stock push
// to: POST <hub>/messages/tp/<partner id>/ssid/<SSID>, Basic credentials, an application/xml
// TradeplaceMessage. Checks the partner, SSID and credentials against data.json's Partners and
// records each message there (document class, seller, and each line's OEM and EAN codes and
// InStock); 404 for an unknown partner or SSID, 401 for bad credentials.
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;

namespace StandIns;

sealed class TradePlaceHubData
{
    public List<TradePlaceHubPartner> Partners { get; set; } = new();
    public List<TradePlaceHubMessage> Messages { get; set; } = new();
}

sealed class TradePlaceHubPartner
{
    public string PartnerId { get; set; }
    public string Ssid { get; set; }
    public string UserName { get; set; }
    public string Password { get; set; }
}

sealed class TradePlaceHubMessage
{
    public int MessageId { get; set; }
    public DateTime Received { get; set; }
    public string PartnerId { get; set; }
    public string DocumentClassification { get; set; }
    public string SellerCode { get; set; }
    public List<TradePlaceHubLine> Lines { get; set; }
}

sealed class TradePlaceHubLine
{
    public string Oem { get; set; }
    public string Ean { get; set; }
    public string InStock { get; set; }
}

sealed class TradePlaceHub : StandIn<TradePlaceHubData>
{
    protected override Reply Answer(Request request)
    {
        var address = Regex.Match(request.Path, "/messages/tp/([^/]+)/ssid/([^/]+)$");
        var partner = Data.Partners.FirstOrDefault(p => address.Success && p.PartnerId == address.Groups[1].Value && p.Ssid == address.Groups[2].Value);
        if (request.Method != "POST" || partner == null)
            return new Reply(404, "text/plain", "No such partner or SSID: " + request.Method + " " + request.Path);
        if (request.Headers["Authorization"] != "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(partner.UserName + ":" + partner.Password)))
            return new Reply(401, "text/plain", "Unauthorized");

        XElement root;
        using (var reader = XmlReader.Create(new StringReader(request.Body), new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }))
            root = XElement.Load(reader);
        string First(XElement parent, string name) => parent.Descendants().FirstOrDefault(e => e.Name.LocalName == name)?.Value;
        var message = new TradePlaceHubMessage
        {
            MessageId = Data.Messages.Count + 1,
            Received = DateTime.Now,
            PartnerId = partner.PartnerId,
            DocumentClassification = First(root, "DocumentClassification"),
            SellerCode = First(root, "SellerCode"),
            Lines = root.Descendants().Where(e => e.Name.LocalName.EndsWith("LineItem")).Select(line => new TradePlaceHubLine
            {
                Oem = line.Elements().FirstOrDefault(m => m.Name.LocalName == "Material" && (string)m.Attribute("materialQualifier") == "OEM")?.Value,
                Ean = line.Elements().FirstOrDefault(m => m.Name.LocalName == "Material" && (string)m.Attribute("materialQualifier") == "EAN")?.Value,
                InStock = First(line, "InStock")
            }).ToList()
        };
        Data.Messages.Add(message);
        Save();
        return new Reply(200, "application/xml", new XElement("MessageReceipt", new XElement("MessageId", message.MessageId),
            new XElement("DocumentClassification", message.DocumentClassification), new XElement("Lines", message.Lines.Count)).ToString(SaveOptions.DisableFormatting));
    }
}
