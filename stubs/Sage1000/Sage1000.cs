// Stand-in for the Sage 1000 web services: the SOAP 1.1 "sagedatav1" services, versions v1 to v4, that
// the Sage jobs of NORDEMEX.eCommerce.Integration.Services call through their Sagev1000 and Sage1000v2/v3/v4 clients. One endpoint serves
// one version, named by the path of the ERP credentials' EndPoint (http://127.0.0.1:8101/v4/ for v4);
// the operation is the SOAPAction's last part. Each answer is computed from the request and the data
// file: the imports give the rows dated after the request's UpdateDate, the reads the rows of the
// customer, order, item codes and warehouse asked for (an empty one asks for all), the stock flags and
// free stock come from the Stock rows, and SOInbound records each order it is sent (SalesOrders and
// SalesOrderLines) under a new sales order number that it answers. Rows are JSON objects of strings
// named as the service's row elements.
// The same endpoint takes MailChimp's <EndPoint>/lists/subscribe.json (UserManagementMailchimp posts it
// there): it hands the request on to the MailChimp stand-in at the "MailChimpUrl" setting.
using System.Globalization;
using System.Xml.Linq;
using Row = System.Collections.Generic.Dictionary<string, string>;

namespace StandIns;

sealed class Sage1000Data
{
    public List<Row> Customers { get; set; } = [];
    public List<Row> Addresses { get; set; } = [];
    public List<Row> Products { get; set; } = [];
    public List<Row> Kits { get; set; } = [];
    public List<Row> PriceLists { get; set; } = [];
    public List<Row> PricePointers { get; set; } = [];
    public List<Row> Stock { get; set; } = [];
    public List<Row> Despatches { get; set; } = [];
    public List<Row> SalesOrders { get; set; } = [];
    public List<Row> SalesOrderLines { get; set; } = [];
    public List<Row> SalesTransactions { get; set; } = [];
    public List<Row> DocumentImages { get; set; } = [];
    public List<Row> CustomerMedia { get; set; } = [];
    public List<Row> SalesAnalysis { get; set; } = [];
}

sealed class Sage1000 : StandIn<Sage1000Data>
{
    static readonly XNamespace Fusion = "http://fusion.com/sagedatav1/";

    const string UsersHead = "EmailAddress ModifiedDate CustomerType UserName CustomerName FirstName LastName Name PaymentType Password TelephoneNumber ";
    const string UsersBillTo = "BillToStreet BillToBlock BillToBuilding BillToCity BillToCounty BillToZipCode BillToCountry ";
    const string UsersShipTo = "ShipToStreet ShipToBlock ShipToBuilding ShipToCity ShipToZipCode ShipToCountry ";
    const string ProductsHead = "EcommerceProductCode ProductCode ProductGroup GenericProduct GenericYesNo CanBeSold ProductActive DesignerValuePackCode " +
                                "ProductName WebDescription InStock VendorURL Brand TypeOfGoods EcommerceProductGroup SubGroup ProductColour Size ProductConfig TaxRate ";
    const string ProductsBody = " MainImage ImageOption1 ImageOption2 ImageOption3 ProductSpecificationFile ProductManualFile OtherDocFile " +
                                "AssociatedProductCode1 AssociatedProductCode2 AssociatedProductCode3 FilterType1 Filter1Value FilterType2 Filter2Value FilterType3 Filter3Value " +
                                "FilterType4 Filter4Value FilterType5 Filter5Value FilterType6 Filter6Value FilterType7 Filter7Value FilterType8 Filter8Value FilterType9 Filter9Value " +
                                "FilterType10 Filter10Value FilterType11 Filter11Value FilterType12 Filter12Value ModifiedDate SendToEcomm WebDescription2 " +
                                "TextField1 TextField2 TextField3 TextField4 TextField5 SaleUnit SaleQty SalePack SalePackQty Weight WeightUOM Volume VolumeUOM " +
                                "Height HeightUOM Width WidthUOM Length LengthUOM ProductVisibility1 ProductVisibility2 ProductVisibility3 ProductVisibility4 ProductVisibility5 " +
                                "MetaTitle MetaDescription MetaKeywords BitField1 BitField2 BitField3 BitField4 BitField5 GenericName GenericDescription " +
                                "EcomAdGroup1 EcomAdGroup2 EcomAdGroup3 EcomAType1 EcomAType2 EcomAType3 GtinNumber";

    // The elements of each version's row types in the order its client reads them: its serializer
    // drops an element out of that order, and every element after one it doesn't know. "type/versions"
    // where versions differ.
    static readonly Dictionary<string, string> Fields = new()
    {
        ["Users/v1"] = UsersHead + "FixedShippingCost Active CustomerCode RepCode RepName U_EcomVisibility Currency UserCountry " + UsersBillTo + UsersShipTo,
        ["Users/v2"] = UsersHead + "FixedShippingCost Active CustomerCode RepCode RepName U_EcomVisibility Currency UserCountry " +
                       UsersBillTo + "BillToAddressId " + UsersShipTo + "ShipToAddressId AreaCode DeliveryService",
        ["Users/v3v4"] = UsersHead + "CarrierCharge Active OnCredHold VatRegNum CustomerCode Notes RepCode RepName U_EcomVisibility Currency UserCountry " +
                         UsersBillTo + "BillToAddressId " + UsersShipTo + "ShipToAddressId AreaCode DeliveryService",
        ["Addresses"] = "UserName UpdateType ModifiedDate AddressId Street Block Buliding City County ZipCode Country Default AreaCode DeliveryService",
        ["Products/v1"] = ProductsHead + "Price" + ProductsBody,
        ["Products/v2"] = ProductsHead + "Price" + ProductsBody + " DiscountGroup CostPrice",
        ["Products/v3v4"] = ProductsHead + "BasePrice" + ProductsBody + " DiscountGroup CostPrice Config Currency Rrp",
        ["Kits"] = "Code ComponentCode ComponentQuantity ComponentType ModifiedDate",
        ["PricePointers"] = "ModifiedDate PriceListName CustomerCode PriceType UpdateType",
        ["PriceLists/v1v2"] = "PriceListName PriceListCurrency OnPromotionFrom OnPromotionTo Price ProductCode ModifiedDate UpdateType PriceType",
        ["PriceLists/v3"] = "ModifiedDate PriceListName PriceListCurrency OnPromotionFrom OnPromotionTo Price ProductCode UpdateType PriceType Quantity",
        ["PriceLists/v4"] = "UniqueId ModifiedDate PriceListCurrency OnPromotionFrom OnPromotionTo Price PriceListName ProductCode UpdateType PriceType Quantity",
        ["InStockFlags"] = "ItemCode InStock",
        ["FreeStock"] = "FreeStockQuantity",
        ["Despatches/v1v2"] = "DespatchChangeDate UserCode OrderNo Shipper ShipRef OrderDate DespatchDate",
        ["Despatches/v3"] = "DespatchChangeDate UserCode CustomerCode OrderNo Shipper ShipRef OrderDate DespatchDate",
        ["Despatches/v4"] = "DespatchChangeDate UserCode CustomerCode OrderNo ShipRef Shipper OrderDate DespatchDate",
        ["SalesOrders/v1"] = "OrderDate OrderType OrderNumber CustomerCode UserCode OrderStatus StatusDescription OrderTotal Shipper",
        ["SalesOrders/v2v3"] = "OrderDate OrderType OrderNumber CustomerCode UserCode OrderStatus StatusDescription OrderTotal DespatchDate InvoiceDate " +
                               "Shipper ShipRef CustomerOrderRef EstoreId",
        ["SalesOrders/v4"] = "OrderDate OrderType OrderNumber CustomerCode UserCode OrderStatus StatusDescription OrderTotal OrderNettTotal DespatchDate InvoiceDate " +
                             "Shipper ShipRef CustomerOrderRef EstoreId",
        ["SalesOrderLines/v1"] = "ItemCode Dscription Quantity Price LineTotal LineStatusDescription",
        ["SalesOrderLines/v2"] = "ItemCode Dscription Quantity Price LineTotal AllocationQty LineStatusDescription",
        ["SalesOrderLines/v3v4"] = "AllocationQty LineTotal Price Quantity ItemCode LineStatusDescription Dscription SageOrderNumber",
        ["SalesTransactions/v1"] = "TransactionType TransactionNumber TransactionDate InvoiceDueDate TransactionTotal AmountPaidToDate AssociatedDocuments",
        ["SalesTransactions/v2"] = "TransactionType TransactionNumber OrderReference TransactionDate InvoiceDueDate TransactionTotal AmountPaidToDate AssociatedDocuments",
        ["SalesTransactions/v3v4"] = "TransactionType AmountPaidToDate TransactionTotal OrderReference TransactionDate InvoiceDueDate TransactionNumber AssociatedDocuments",
        ["DocumentImages/v2"] = "DocNum OrderNumber Reference DocumentType DocDate FileName",
        ["DocumentImages/v3v4"] = "OrderNumber Reference DocumentType DocDate FileName DocNum",
        ["CustomerMedia"] = "ProductCode ModifiedDate CustomerCode MediaType MediaUrl UpdateType"
    };

    protected override Reply Answer(Request request)
    {
        if (request.Path.EndsWith("/lists/subscribe.json"))
            return Host.MailChimp(nameof(Sage1000), request);
        var version = request.Path.Trim('/').Split('/')[0];
        if (version is not ("v1" or "v2" or "v3" or "v4"))
            return Reply.SoapFault("The path of the Sage 1000 stand-in's endpoint names the version: /v1/, /v2/, /v3/ or /v4/");
        var body = request.SoapBody();
        string Arg(string name) => body.Descendants().FirstOrDefault(e => e.Name.LocalName == name)?.Value ?? "";
        var customer = Arg("CustomerAccount");
        var operation = request.SoapAction?.Split('/').Last();
        Reply Rows(string member, string type, IEnumerable<Row> rows, string result = null) => RowsReply(version, operation, member, type, rows, result);
        return operation switch
        {
            "GetUsers" => Rows("response", "Users", Since(Data.Customers, "ModifiedDate", Arg("UpdateDate"))),
            "GetAddresses" => Rows("addressesResponse", "Addresses", Since(Data.Addresses, "ModifiedDate", Arg("UpdateDate"))),
            "GetProducts" => Rows("productResponse", "Products", Since(Data.Products, "ModifiedDate", Arg("UpdateDate"))),
            "GetKits" => Rows("kitResponse", "Kits", Since(Data.Kits, "ModifiedDate", Arg("UpdateDate"))),
            "GetPricePointers" => Rows("pricePointerResponse", "PricePointers", Since(Data.PricePointers, "ModifiedDate", Arg("UpdateDate"))),
            "GetPriceLists" => Rows("priceListResponse", "PriceLists", PriceLists(Arg("UpdateDate"), Arg("UniqueId"), customer, Arg("PriceListName"))),
            "GetInStockFlag" => Rows("inStockFlagResponse", "InStockFlags", Stock(Arg("WhsCode"), null).GroupBy(s => Value(s, "ItemCode"))
                .Select(item => new Row { ["ItemCode"] = item.Key, ["InStock"] = item.Sum(s => Number(Value(s, "FreeStockQuantity"))) > 0 ? "Y" : "N" }), "GetInStockFlagsResult"),
            "GetFreeStock" => Rows("stockResponse", "FreeStock", Stock(Arg("WhsCode"), Arg("ItemCode"))),
            "GetFreeStockByString" => Rows("stockByStringResponse", "FreeStock", Stock(Arg("WhsCode"), Arg("ItemCode"))),
            "GetSalesOrderDespatches" => Rows("orderDespatchesResponse", "Despatches", Since(Data.Despatches, "DespatchChangeDate", Arg("UpdateDate"))),
            "GetSalesOrderHeaders" => Rows("orderHeaderResponse", "SalesOrders", Recent(Data.SalesOrders, "OrderDate", customer, Arg("MonthsOfHistory"))),
            "GetSalesOrderLines" => Rows("orderLineResponse", "SalesOrderLines", Data.SalesOrderLines.Where(l => Value(l, "SageOrderNumber") == Arg("DocEntry"))),
            "GetSalesTransactions" => Rows("salesTransResponse", "SalesTransactions", Recent(Data.SalesTransactions, "TransactionDate", customer, Arg("MonthsOfHistory"))),
            "GetSalesAnalysis" => Rows("analysisResponse", "SalesAnalysis", Data.SalesAnalysis.Where(a => Match(a, "CustomerCode", customer))),
            "GetDocumentImageList" => Rows("docImageResponse", "DocumentImages", Data.DocumentImages.Where(d => Value(d, "DocNum") == Arg("DocNum"))),
            "GetCustomerMedia" => Rows("GetCustomerMediaResponse", "CustomerMedia", Since(Data.CustomerMedia, "ModifiedDate", Arg("UpdateDate")).Where(m => Match(m, "CustomerCode", Arg("CustomerCode")))),
            "SOInbound" => Wrapped(version, operation, SalesOrder(body)),
            _ => Reply.SoapFault("The Sage 1000 stand-in has no operation " + operation)
        };
    }

    /// <summary>Records the order of an SOInbound request and gives its Conformation: the new sales order
    /// number, or the error for an order without lines or of an unknown customer.</summary>
    XElement SalesOrder(XElement body)
    {
        var header = body.Descendants().First(e => e.Name.LocalName == "Header");
        string Header(string name) => header.Element(name)?.Value ?? "";
        var lines = body.Descendants().Where(e => e.Name.LocalName == "pos").ToList();
        var error = !Data.Customers.Any(c => Value(c, "CustomerCode") == Header("CustomerCode")) ? "Unknown customer " + Header("CustomerCode")
            : lines.Count == 0 ? "The order has no lines" : null;
        if (error != null)
            return new XElement(Fusion + "Conformation", new XElement("success", "false"), new XElement("Error", error));

        var number = (Data.SalesOrders.Select(o => int.TryParse(Value(o, "OrderNumber"), out var n) ? n : 0).DefaultIfEmpty(100000).Max() + 1).ToString();
        decimal total = Number(Header("ShippingCost")) - Number(Header("HeaderDiscount"));
        foreach (var line in lines)
        {
            string Line(string name) => line.Element(name)?.Value ?? "";
            var lineTotal = Number(Line("Quantity")) * Number(Line("Price")) - Number(Line("LineDiscount"));
            total += lineTotal;
            Data.SalesOrderLines.Add(new Row
            {
                ["SageOrderNumber"] = number, ["ItemCode"] = Line("ItemCode"), ["Quantity"] = Line("Quantity"), ["Price"] = Line("Price"),
                ["LineTotal"] = lineTotal.ToString(CultureInfo.InvariantCulture), ["LineStatusDescription"] = "Open",
                ["Dscription"] = Value(Data.Products.FirstOrDefault(p => Value(p, "ProductCode") == Line("ItemCode")) ?? [], "ProductName")
            });
        }
        Data.SalesOrders.Add(new Row
        {
            ["OrderDate"] = Header("OrderDate"), ["OrderType"] = Header("OrderType"), ["OrderNumber"] = number, ["CustomerCode"] = Header("CustomerCode"),
            ["UserCode"] = Header("ContactPersonCode"), ["StatusDescription"] = "Open", ["OrderTotal"] = total.ToString(CultureInfo.InvariantCulture),
            ["Shipper"] = Header("CarrierService"), ["CustomerOrderRef"] = Header("Reference"), ["EstoreId"] = Header("OrderId")
        });
        Save();
        return new XElement(Fusion + "Conformation", new XElement("success", "true"), new XElement("SONumber", number));
    }

    IEnumerable<Row> PriceLists(string updateDate, string uniqueId, string customer, string priceListName)
    {
        var customersLists = Data.PricePointers.Where(p => Value(p, "CustomerCode") == customer).Select(p => Value(p, "PriceListName")).ToList();
        return Since(Data.PriceLists, "ModifiedDate", updateDate).Where(p =>
            (!long.TryParse(uniqueId, out var id) || id == 0 || long.TryParse(Value(p, "UniqueId"), out var rowId) && rowId > id) &&
            Match(p, "PriceListName", priceListName) && (customer == "" || customersLists.Contains(Value(p, "PriceListName"))));
    }

    /// <summary>The stock rows of the warehouse (all for an empty one) and of the comma-separated item
    /// codes (all for null).</summary>
    IEnumerable<Row> Stock(string warehouse, string itemCodes) =>
        Data.Stock.Where(s => Match(s, "WhsCode", warehouse) && (itemCodes == null || itemCodes.Split(',').Select(c => c.Trim()).Contains(Value(s, "ItemCode"))));

    static IEnumerable<Row> Since(IEnumerable<Row> rows, string dateField, string updateDate) =>
        DateTime.TryParseExact(updateDate, "yyyy-MM-dd HHmmss.fff", CultureInfo.InvariantCulture, DateTimeStyles.None, out var from)
            ? rows.Where(r => Date(Value(r, dateField)) > from) : rows;

    static IEnumerable<Row> Recent(IEnumerable<Row> rows, string dateField, string customer, string months) =>
        rows.Where(r => Match(r, "CustomerCode", customer) && (!int.TryParse(months, out var m) || Date(Value(r, dateField)) >= DateTime.Today.AddMonths(-m)));

    static Reply RowsReply(string version, string operation, string member, string type, IEnumerable<Row> rows, string result)
    {
        var fields = (Fields.FirstOrDefault(f => f.Key.StartsWith(type + "/") && f.Key.Contains(version)).Value ?? Fields.GetValueOrDefault(type) ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // v2's product rows are of another namespace than the rest.
        var rowNamespace = version == "v2" && type == "Products" ? (XNamespace)"http://erp-gateway.example/sagedatav1/" : Fusion;
        return Wrapped(version, operation, new XElement(Fusion + member, new XElement(Fusion + (result ?? operation + "Result"),
            rows.Select(r => new XElement(Fusion + "row", fields.Where(r.ContainsKey).Select(f => new XElement(rowNamespace + f, r[f])))))));
    }

    /// <summary>The reply's body: the operation's message contract, or for v2-v4 SOInbound and
    /// GetDocumentImageList (no message contracts) the result wrapped in the service contract's namespace.</summary>
    static Reply Wrapped(string version, string operation, XElement content)
    {
        if (version == "v1" || operation is not ("SOInbound" or "GetDocumentImageList"))
            return Reply.Soap(new XElement(Fusion + (operation + "Response"), content));
        var contract = version == "v4" ? Fusion : "http://sagedata.example/sagedatav1/";
        return Reply.Soap(new XElement(contract + (operation + "Response"), new XElement(contract + (operation + "Result"), content)));
    }

    static string Value(Row row, string field) => row.GetValueOrDefault(field) ?? "";

    static bool Match(Row row, string field, string wanted) => wanted == "" || string.Equals(Value(row, field), wanted, StringComparison.OrdinalIgnoreCase);

    static DateTime Date(string text) => DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date) ? date : DateTime.MinValue;

    static decimal Number(string text) => decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out var number) ? number : 0;
}
