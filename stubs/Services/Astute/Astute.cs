// Stands in for Astute's stock web services (ASMX, SOAP 1.1, namespace http://tempuri.org/):
// EnquiryService.asmx GetFreeStockByString (free stock, next PO dates and delivery estimate of the
// comma-separated item codes in one warehouse; StockHelper, for NORDEMEX.TradePlace.REST.API's ProductAvailability and
// OrderPlacement) and StockLevelList.asmx FetchStockLevels (every item's free stock in one warehouse;
// FetchStockLevelsManagement). Answers from data.json (node keys and stock per item and warehouse),
// records each enquiry there; an unknown node key gets a SOAP fault.
using System.Xml.Linq;

namespace StandIns;

sealed class AstuteData
{
    public List<string> NodeKeys { get; set; } = new();
    public List<AstuteStock> Stock { get; set; } = new();
    public List<AstuteEnquiry> Enquiries { get; set; } = new();
}

sealed class AstuteStock
{
    public string ItemCode { get; set; }
    public string WarehouseCode { get; set; }
    public decimal FreeStockLevel { get; set; }
    public DateTime NextPODate { get; set; }
    public DateTime NextPODate2 { get; set; }
    public DateTime EstimatedDeliveryDate { get; set; }
}

sealed class AstuteEnquiry
{
    public DateTime Received { get; set; }
    public string Operation { get; set; }
    public string NodeKey { get; set; }
    public string WarehouseCode { get; set; }
    public string ItemCodes { get; set; }
}

sealed class Astute : StandIn<AstuteData>
{
    static readonly XNamespace Tempuri = "http://tempuri.org/";

    protected override Reply Answer(Request request)
    {
        var call = request.SoapBody();
        string Arg(string name) => (string)call.Element(Tempuri + name) ?? "";
        var enquiry = new AstuteEnquiry { Received = DateTime.Now, Operation = call.Name.LocalName, NodeKey = Arg("nodeKey"), WarehouseCode = Arg("warehouseCode"), ItemCodes = Arg("itemCodes") };
        if (!Data.NodeKeys.Contains(enquiry.NodeKey, StringComparer.OrdinalIgnoreCase))
            return Reply.SoapFault("Unknown node key '" + enquiry.NodeKey + "'");
        Data.Enquiries.Add(enquiry);
        Save();

        var stock = Data.Stock.Where(s => string.Equals(s.WarehouseCode?.Trim(), enquiry.WarehouseCode.Trim(), StringComparison.OrdinalIgnoreCase));
        XElement E(string name, object value) => new(Tempuri + name, value);
        switch (enquiry.Operation)
        {
            case "GetFreeStockByString":
                var codes = enquiry.ItemCodes.Split(',', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries);
                return Result(enquiry.Operation, stock.Where(s => codes.Contains(s.ItemCode?.Trim(), StringComparer.OrdinalIgnoreCase)).Select(s => E("GetFreeStockLevel", new[]
                    { E("ItemCode", s.ItemCode), E("FreeStockLevel", s.FreeStockLevel), E("NextPODate", s.NextPODate), E("NextPODate2", s.NextPODate2), E("EstimatedDeliveryDate", s.EstimatedDeliveryDate) })));
            case "FetchStockLevels":
                return Result(enquiry.Operation, stock.Select(s => E("StockLevelsList", new[] { E("ItemCode", s.ItemCode), E("WarehouseCode", s.WarehouseCode), E("FreeStockLevel", s.FreeStockLevel) })));
            default:
                return Reply.SoapFault("Unknown operation " + enquiry.Operation);
        }
    }

    static Reply Result(string operation, IEnumerable<XElement> rows) =>
        Reply.Soap(new XElement(Tempuri + (operation + "Response"), new XElement(Tempuri + (operation + "Result"), rows)));
}
