// Stands in for SAP Business One's integration service (B1i), the SOAP 1.1 "ipostep ... ipo_proc"
// operations (namespace http://tempuri.org/, bare messages, one body element named after the part) that
// NORDEMEX.eCommerce.Integration.Services' SAP B1 jobs call through NORDEMEXSapB1v1's client. Its data (data.json) holds, per SAP
// company: business partners with their contacts (the web users), addresses, price pointers and
// financial data; items with options, attributes, units of measure, customer part numbers, stock by
// warehouse, prices, commission prices, part numbers, preferred vendors and BP catalogue codes; price
// lists with their prices; sales orders with lines, deliveries, invoices, transactions and document
// links. Each reply is computed from that data and the request: rows changed since its UpdateDate (in
// the order of their ModifiedDate), for the customer, item or document it names, in its company.
// Items whose U_ODSUK_SendToEcom is "N" (as CreateItem's configured parts are sent) stay out of the shop's
// imports. CreateBP, CreateItem, UpdateItem, CreateBPCodes, DeleteBPCodes and CreateOrder change the data
// and write it back; what they refuse is a SOAP fault whose detail carries the "reason" the callers read.
// MailChimp's <EndPoint>/lists/subscribe.json goes on to the MailChimp stand-in at the "MailChimpUrl" setting.
using System.Globalization;
using System.Text.Json.Nodes;
using System.Xml.Linq;

namespace StandIns;

sealed class SapB1Data
{
    public List<SapB1Company> Companies { get; set; } = new();
}

/// <summary>One SAP company. Its rows are JSON objects named as the contract names their elements.</summary>
sealed class SapB1Company
{
    public string Company { get; set; }
    /// <summary>Rows of one GetPriceListsV4 page; 0 gives all.</summary>
    public int PriceListPageSize { get; set; }
    public List<JsonObject> BusinessPartners { get; set; } = new();
    public List<JsonObject> Items { get; set; } = new();
    public List<JsonObject> PriceLists { get; set; } = new();
    public List<JsonObject> Orders { get; set; } = new();
    public List<JsonObject> Deliveries { get; set; } = new();
    public List<JsonObject> Invoices { get; set; } = new();
    public List<JsonObject> Transactions { get; set; } = new();
    public List<JsonObject> DocLinks { get; set; } = new();
}

sealed class SapB1 : StandIn<SapB1Data>
{
    static readonly XNamespace T = "http://tempuri.org/";

    protected override Reply Answer(Request request)
    {
        if (request.Path.EndsWith("/lists/subscribe.json"))
            return Host.MailChimp(nameof(SapB1), request);
        var body = request.SoapBody();
        var op = body.Name.LocalName;
        string Arg(string name) => ((string)body.Element(T + name) ?? "").Trim();
        var c = Data.Companies.FirstOrDefault(x => x.Company == Arg("Company"));
        if (c == null) return Reply.SoapFault($"Company '{Arg("Company")}' is not in the data");
        var since = Date(Arg("UpdateDate"));
        var codes = Arg("ItemString").Split(',').Select(s => s.Trim().Trim('\'').Replace("''", "'")).Append(Arg("ItemCode")).ToHashSet();
        var items = c.Items.Where(i => codes.Contains(S(i, "ItemCode"))).ToList();
        var shopItems = c.Items.Where(i => S(i, "U_ODSUK_SendToEcom") != "N");
        var months = Arg("MonthsOfHistory");
        var customer = Arg("CustomerAccount") is { Length: > 0 } account ? account : Arg("CardCode");
        var reference = Arg("CustomerOrderReference");
        var orders = c.Orders.Where(o => S(o, "CardCode") == customer && Within(S(o, "DocDate"), months));
        var deliveries = c.Deliveries.Where(d => S(d, "CardCode") == customer && (reference == "" || S(d, "CustomerOrderReference") == reference));
        switch (op)
        {
            case "GetUsers3":
                return Rows(op, Changed(Users(c), since));
            case "GetUsersISES":
                return Rows(op, Changed(Users(c), since), result: "GetUsers.IS.ESResult");
            case "GetAddresses2":
            case "GetAddressesISES":
                return Rows(op, Changed(from bp in c.BusinessPartners from contact in List(bp, "Contacts") from a in List(bp, "Addresses")
                                        where S(a, "AddressType") == "S"
                                        select Latest(Merge(a, Prefixed(a, "ShipTo"), With(bp, "CustomerCode=CardCode"), With(contact, "UserName=Name")), a, contact), since));
            case "GetPricePointers":
                return Rows(op, Changed(Children(c.BusinessPartners, "PricePointers", "CustomerCode=CardCode"), since));
            case "GetProducts":
                return Rows(op, Changed(shopItems, since).Select(i => Merge(i, With(i, "U_ModifiedDate=ModifiedDate"))));
            case "GetProductOptions":
                return Rows(op, Changed(Children(shopItems, "Options", "U_GenericItem", "U_EcomProductCode"), since));
            case "GetItemAttributes":
                return Rows(op, Changed(Children(shopItems, "Attributes", "EcomItemCode=U_EcomProductCode"), since));
            case "GetProductUOM":
                return Rows(op, Changed(Children(shopItems, "UnitsOfMeasure", "U_EcomProductCode", "DefaultSalesUnit=SaleUnit"), since));
            case "GetCustPartNos":
                return Rows(op, Changed(Children(shopItems, "CustomerPartNumbers", "ItemCode"), since));
            case "GetInStockFlag":
                return Rows(op, shopItems.Select(i => Row(("ItemCode", S(i, "ItemCode")), ("InStock", Stock(i, Arg("WhsCode")) > 0 ? "Y" : "N"))));
            case "GetFreeStock":
            case "GetStockByString":
                return Rows(op, items.Select(i => Row(("FreeStockQuantity", Stock(i, Arg("WhsCode")).ToString(CultureInfo.InvariantCulture)))));
            case "GetStockAllWhs":
                return Rows(op, items.Select(i => Row(("Available", Stock(i, "").ToString(CultureInfo.InvariantCulture)))));
            case "GetPriceListsV4":
                var prices = Changed(Children(c.PriceLists, "Prices", "ListName", "PrimCurr", "PriceType"), since)
                    .Where(p => Number(S(p, "PriceListID")) > Number(Arg("FromPriceID"))).OrderBy(p => Number(S(p, "PriceListID")));
                return Rows(op, c.PriceListPageSize > 0 ? prices.Take(c.PriceListPageSize) : prices, "GetPriceListsResponseV4", "GetPriceListsResultV4");
            case "GetCommPrices":
                return Rows(op, Children(items, "CommissionPrices"));
            case "GetItemPrices":
                return Rows(op, Children(items, "Prices"));
            case "GetItemDetails":
            case "TestItemExists":
                return Rows(op, items);
            case "GetItemPartNos":
                return Rows(op, Children(items, "PartNumbers", "ItemCode"));
            case "GetPreferredVendor":
                return Rows(op, Children(items, "PreferredVendors", "ItemCode"));
            case "GetBPCodes":
                return Rows(op, Children(items, "BPCodes"));
            case "CheckOrderExist":
                return Rows(op, c.Orders.Where(o => S(o, "WebOrderId") == Arg("WebOrderId")));
            case "GetSalesOrderHead3":
                return Rows(op, orders);
            case "GetOrderHeadPromo":
                return Rows(op, orders.Where(o => reference == "" || S(o, "NumAtCard") == reference).Select(o => Merge(o, With(o, "CustomerOrderReference=NumAtCard"))));
            case "GetSalesLines3":
                return Rows(op, Lines(c.Orders.Where(o => S(o, "DocEntry") == Arg("DocEntry"))));
            case "GetSalesAnalysis3":
                return Rows(op, Lines(orders).Select(l => Merge(l, With(l, "ItemPrice=Price", "ItemDescription=Dscription", "OrderDate=DocDate"))));
            case "GetDeliveries":
                return Rows(op, Lines(c.Deliveries.Where(d => S(d, "OrderNumber") == Arg("DocEntry"))));
            case "GetTrackingID":
                return Rows(op, Lines(deliveries));
            case "GetOrderShipPromo":
                return Rows(op, Lines(deliveries.Where(d => Within(S(d, "DeliveryDate"), months))));
            case "GetInvoiceLines":
                return Rows(op, Lines(c.Invoices.Where(i => S(i, "CardCode") == customer && (reference == "" || S(i, "CustomerOrderReference") == reference)
                                                       && Within(S(i, "InvoiceDate"), months))));
            case "GetSalesTrans":
                return Rows(op, c.Transactions.Where(t => S(t, "CardCode") == customer && Within(S(t, "TransDate"), months)));
            case "GetDocLinks":
                return Rows(op, c.DocLinks.Where(d => S(d, "DocEntry") == Arg("DocEntry")));
            case "GetFinancialData":
                return Rows(op, c.BusinessPartners.Where(bp => S(bp, "CardCode") == Arg("BPCode")).Select(bp => Merge(bp["FinancialData"] as JsonObject, With(bp, "BPCode=CardCode"))));
            default:
                return Change(c, op, body);
        }
    }

    /// <summary>The operations that change the data: each records what it is sent, then saves.</summary>
    Reply Change(SapB1Company c, string op, XElement body)
    {
        var sent = Read(body);
        Reply reply;
        switch (op)
        {
            case "CreateBP":
                var partners = List(sent, "BusinessPartners");
                if (partners.Count == 0 || partners.Any(p => S(p, "CardCode") == "")) return Fault("A business partner needs a CardCode");
                var contactCode = (int)c.BusinessPartners.SelectMany(x => List(x, "Contacts")).Select(x => Number(S(x, "CntctCode"))).DefaultIfEmpty().Max();
                foreach (var bp in partners)
                {
                    c.BusinessPartners.RemoveAll(x => S(x, "CardCode") == S(bp, "CardCode"));
                    bp["Contacts"] = new JsonArray(List(sent, "ContactEmployees").Select(e => (JsonNode)Merge(e, With(e, "E_MailL=E_Mail"), Row(("CntctCode", (++contactCode).ToString())))).ToArray());
                    bp["Addresses"] = new JsonArray(List(sent, "BPAddresses").Select(a => (JsonNode)Merge(a, With(a, "AddressId=AddressName", "Building=BuildingFloorRoom"),
                        Row(("AddressType", S(a, "AddressType") == "bo_ShipTo" ? "S" : "B")))).ToArray());
                    bp["ModifiedDate"] = Now();
                    c.BusinessPartners.Add(bp);
                }
                reply = Confirm("ConfirmationCreateBP", ("ResponseDIMsg", "Business partner " + S(partners[0], "CardCode") + " added"), ("success", "success"), ("CardCode", S(partners[0], "CardCode")));
                break;
            case "CreateItem":
            case "UpdateItem":
                var item = sent["Item"] as JsonObject ?? new JsonObject();
                var code = S(item, "ItemCode");
                var known = c.Items.FirstOrDefault(i => S(i, "ItemCode") == code);
                if (code == "" || (known != null) != (op == "UpdateItem")) return Fault($"Item '{code}' " + (known == null ? "does not exist" : "already exists"));
                if (known != null)
                {
                    foreach (var p in item) known[p.Key] = p.Value?.DeepClone();
                    item = known;
                }
                else c.Items.Add(item);
                item["Prices"] = new JsonArray(List(sent, "ItemPrices").Select(p => (JsonNode)Merge(p)).ToArray());
                item["ModifiedDate"] = Now();
                reply = Confirm("Confirmation" + op, ("success", "success"), ("ItemCode", code));
                break;
            case "CreateBPCodes":
            case "DeleteBPCodes":
                foreach (var row in List(sent, "MyCodes"))
                {
                    var owner = c.Items.FirstOrDefault(i => S(i, "ItemCode") == S(row, "ItemCode"));
                    if (owner == null) return Fault($"Item '{S(row, "ItemCode")}' does not exist");
                    var bpCodes = List(owner, "BPCodes").Where(b => S(b, "CardCode") != S(row, "CardCode") || S(b, "Substitute") != S(row, "Substitute")).ToList();
                    if (op == "CreateBPCodes") bpCodes.Add(row);
                    owner["BPCodes"] = new JsonArray(bpCodes.Select(b => (JsonNode)Merge(b)).ToArray());
                }
                reply = Confirm("Confirmation" + op, ("success", "success"));
                break;
            case "CreateOrder":
                var header = sent["Header"] as JsonObject ?? new JsonObject();
                if (!c.BusinessPartners.Any(bp => S(bp, "CardCode") == S(header, "CustomerCode"))) return Fault($"Customer '{S(header, "CustomerCode")}' does not exist");
                var lines = List(sent, "Lines");
                var unknown = lines.FirstOrDefault(l => !c.Items.Any(i => S(i, "ItemCode") == S(l, "ItemCode")));
                if (unknown != null) return Fault($"Item '{S(unknown, "ItemCode")}' does not exist");
                var docEntry = (c.Orders.Select(o => Number(S(o, "DocEntry"))).DefaultIfEmpty().Max() + 1).ToString(CultureInfo.InvariantCulture);
                foreach (var line in lines)
                {
                    var total = Number(S(line, "Quantity")) * Number(S(line, "UnitPrice")) * (1 - Number(S(line, "DiscountPercent")) / 100);
                    line["Price"] = S(line, "UnitPrice");
                    line["LineTotal"] = total.ToString("0.00", CultureInfo.InvariantCulture);
                    line["Dscription"] = S(c.Items.First(i => S(i, "ItemCode") == S(line, "ItemCode")), "ItemName");
                    line["LineStatusDescription"] = "Open";
                }
                var order = Merge(header, sent["AddressExtension"] as JsonObject, Row(("DocEntry", docEntry), ("DocNum", docEntry), ("DocType", "I"), ("DocStatus", "O"), ("StatusDescription", "Open"),
                    ("DocDate", (DateTime.TryParseExact(S(header, "OrderDate"), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var day) ? day : DateTime.Today).ToString("yyyy-MM-dd")),
                    ("DocTotal", (lines.Sum(l => Number(S(l, "LineTotal"))) + List(sent, "DocumentsAdditionalExpenses").Sum(e => Number(S(e, "LineTotal")))).ToString("0.00", CultureInfo.InvariantCulture))),
                    With(header, "WebOrderId=U_ODSUK_WebOrderId", "CardCode=CustomerCode", "NumAtCard=Reference", "Email=U_ODSUK_Reference2"));
                order["Lines"] = new JsonArray(lines.Select(l => (JsonNode)Merge(l)).ToArray());
                c.Orders.Add(order);
                reply = Confirm("Confirmation", ("success", "success"), ("SONumber", docEntry));
                break;
            default:
                return Reply.SoapFault($"The stand-in does not answer {op}");
        }
        Save();
        return reply;
    }

    /// <summary>One row per contact of each business partner, with its default bill-to and ship-to addresses.</summary>
    static IEnumerable<JsonObject> Users(SapB1Company c) =>
        from bp in c.BusinessPartners
        from contact in List(bp, "Contacts")
        let bill = Address(bp, "B")
        let ship = Address(bp, "S")
        select Latest(Merge(bp, Prefixed(bill, "BillTo"), Prefixed(ship, "ShipTo"), contact), bp, contact, bill, ship);

    static JsonObject Address(JsonObject bp, string type) =>
        List(bp, "Addresses").Where(a => S(a, "AddressType") == type).OrderBy(a => S(a, "Default") == "Y" ? 0 : 1).FirstOrDefault();

    /// <summary>The address's values under prefix + name (its AddressId as prefix + "AddId").</summary>
    static JsonObject Prefixed(JsonObject address, string prefix) =>
        address == null ? null : new JsonObject(address.Where(p => p.Value is JsonValue).Select(p => KeyValuePair.Create(prefix + (p.Key == "AddressId" ? "AddId" : p.Key), p.Value.DeepClone())));

    /// <summary>The rows of each parent's list, each with the parent's values named (as "Name" or "Name=ParentName").</summary>
    static IEnumerable<JsonObject> Children(IEnumerable<JsonObject> parents, string list, params string[] names) =>
        from p in parents from child in List(p, list) select Merge(child, With(p, names));

    /// <summary>The lines of the documents, each with its document's values.</summary>
    static IEnumerable<JsonObject> Lines(IEnumerable<JsonObject> documents) =>
        from d in documents from line in List(d, "Lines") select Merge(d, line);

    static IEnumerable<JsonObject> Changed(IEnumerable<JsonObject> rows, DateTime since) =>
        rows.Where(r => Date(S(r, "ModifiedDate")) > since).OrderBy(r => Date(S(r, "ModifiedDate")));

    /// <summary>The row with the latest ModifiedDate of the parts as its own.</summary>
    static JsonObject Latest(JsonObject row, params JsonObject[] parts)
    {
        row["ModifiedDate"] = parts.Select(p => S(p, "ModifiedDate")).MaxBy(Date);
        return row;
    }

    static bool Within(string date, string months) => !int.TryParse(months, out var m) || m <= 0 || Date(date) >= DateTime.Today.AddMonths(-m);

    static decimal Stock(JsonObject item, string warehouse) =>
        (item["Stock"] as JsonObject ?? new JsonObject()).Where(w => warehouse == "" || w.Key == warehouse).Sum(w => Number(w.Value?.ToString()));

    static List<JsonObject> List(JsonObject row, string name) => (row?[name] as JsonArray)?.OfType<JsonObject>().ToList() ?? new List<JsonObject>();

    static string S(JsonNode row, string name) => row?[name]?.ToString().Trim() ?? "";

    static decimal Number(string value) => decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out var n) ? n : 0;

    static DateTime Date(string value) => DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d : DateTime.MinValue;

    static string Now() => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

    /// <summary>A new row with the values of the parts in turn (a later part's value wins).</summary>
    static JsonObject Merge(params JsonObject[] parts)
    {
        var row = new JsonObject();
        foreach (var p in parts.Where(p => p != null).SelectMany(p => p).Where(p => p.Value is JsonValue))
            row[p.Key] = p.Value.DeepClone();
        return row;
    }

    /// <summary>The named values of a row: "Name" keeps its name, "Name=From" takes From's value.</summary>
    static JsonObject With(JsonObject row, params string[] names) =>
        Row(names.Select(n => (n.Split('=')[0], S(row, n.Split('=').Last()))).Where(p => p.Item2 != "").ToArray());

    static JsonObject Row(params (string Name, string Value)[] values) =>
        new(values.Select(v => KeyValuePair.Create(v.Name, (JsonNode)JsonValue.Create(v.Value))));

    /// <summary>A request element as a row: its leaf elements as values, arrays (of "row" or "Pos" rows) as lists.</summary>
    static JsonObject Read(XElement element) =>
        new(element.Elements().Select(e => KeyValuePair.Create(e.Name.LocalName, !e.HasElements ? JsonValue.Create(e.Value)
            : e.Elements().All(r => r.HasElements && r.Name == e.Elements().First().Name) ? new JsonArray(e.Elements().Select(r => (JsonNode)Read(r)).ToArray()) : (JsonNode)Read(e))));

    /// <summary>&lt;opResponse&gt;&lt;opResult&gt;&lt;row&gt;: each row's values in the order the contract gives them.</summary>
    static Reply Rows(string op, IEnumerable<JsonObject> rows, string response = null, string result = null) =>
        Reply.Soap(new XElement(T + (response ?? op + "Response"), new XElement(T + (result ?? op + "Result"),
            rows.Select(r => new XElement(T + "row", Fields[op].Split(' ').Where(f => r[f] is JsonValue).Select(f => new XElement(T + f, S(r, f))))))));

    static Reply Confirm(string element, params (string Name, string Value)[] values) =>
        Reply.Soap(new XElement(T + element, values.Select(v => new XElement(T + v.Name, v.Value))));

    /// <summary>A refusal: a SOAP fault whose detail holds the reason the callers read.</summary>
    static Reply Fault(string reason) => Reply.SoapFault(reason, new XElement("detail", new XElement("error", new XElement("reason", reason))));

    const string UserFields = "CntctCode Name FirstName LastName RevFixSum ExpnsName E_MailL CardName Password GroupNum PaymentGroupCode " +
                              "Currency ListName ResidCntry CmpPrivate Tel1 Active GroupCode CardCode BillToStreet BillToBlock BillToBuilding " +
                              "BillToCity BillToCounty BillToZipCode BillToCountry ShipToStreet ShipToBlock ShipToBuilding ShipToCity " +
                              "ShipToCounty ShipToZipCode ShipToCountry U_ecomVisibility ModifiedDate RepCode RepName BillToAddId ShipToAddId " +
                              "ShipToCompany ShipToContact ShipToTelephone BillToCompany GroupName";
    const string AddressFields = "UserName AddressId UpdateType CustomerCode Street Block Building City County ZipCode Country ShipToCompany " +
                                 "ShipToContact ShipToTelephone ShipToEmailAddress Default ModifiedDate";

    /// <summary>The elements of each operation's reply row, in the contract's order.</summary>
    static readonly Dictionary<string, string> Fields = new()
    {
        ["GetUsers3"] = UserFields,
        ["GetUsersISES"] = UserFields + " BillToContact ShipToEmailAddress BillToEmailAddress BillToTelephone",
        ["GetAddresses2"] = AddressFields.Replace(" ShipToEmailAddress", ""),
        ["GetAddressesISES"] = AddressFields,
        ["GetPricePointers"] = "PriceListName CustomerCode ModifiedDate PriceListType UpdateType",
        ["GetProducts"] = "U_EcomProductCode ItemCode ItmsGrpCod U_GenericItem U_GenericYesNo U_GenericName U_GenericDesc U_CanBeSold U_ItemActive " +
                          "U_DVPCode ItemName U_EcomDesc U_EcomDesc2 U_VendorURL U_Brand U_TypeOfGoods U_EcomItemGrp U_EcomSubGrp U_ItemColour " +
                          "U_Size U_ItemConfig TaxRate BasePrice CostPrice RRPrice U_ItemSpecFile U_MainImage U_AssocItem1 U_AssocItem2 " +
                          "U_AssocItem3 U_FilterType1 U_FilterVal1 U_FilterType2 U_FilterVal2 U_FilterType3 U_FilterVal3 U_FilterType4 U_FilterVal4 " +
                          "U_FilterType5 U_FilterVal5 U_FilterType6 U_FilterVal6 U_FilterType7 U_FilterVal7 U_FilterType8 U_FilterVal8 " +
                          "U_FilterType9 U_FilterVal9 U_FilterType10 U_FilterVal10 U_FilterType11 U_FilterVal11 U_FilterType12 U_FilterVal12 " +
                          "U_TextField1 U_TextField2 U_TextField3 U_SizeGroup U_Style SaleUnit SaleQty SalePack SalePackQty Weight Volume Height " +
                          "Width Length U_ItemVisible1 U_ItemVisible2 U_ItemVisible3 U_ItemVisible4 U_ItemVisible5 U_MetaTitle U_MetaDesc " +
                          "U_MetaKeyword U_AdGroup1 U_AType1 U_AdGroup2 U_AType2 U_AdGroup3 U_AType3 U_GtinNumber U_ModifiedDate Discontinued",
        ["GetProductOptions"] = "U_GenericItem U_EcomProductCode U_PBItemType U_PBOptGroup U_PBOptCode ModifiedDate UpdateType",
        ["GetItemAttributes"] = "AttributeName AttributeDescription EcomItemCode ModifiedDate",
        ["GetProductUOM"] = "U_EcomProductCode UomCode UomName Qty GroupName GroupDesc DefaultSalesUnit ModifiedDate",
        ["GetCustPartNos"] = "ItemCode CardCode CustomerPartNumber ModifiedDate",
        ["GetInStockFlag"] = "ItemCode InStock",
        ["GetFreeStock"] = "FreeStockQuantity",
        ["GetStockByString"] = "FreeStockQuantity",
        ["GetStockAllWhs"] = "Available",
        ["GetPriceListsV4"] = "PriceListID ModifiedDate Qty ListName PrimCurr ValidFrom ValidTo Price ItemCode UpdateType PriceType UomCode",
        ["GetCommPrices"] = "PriceType Price",
        ["GetItemPrices"] = "PriceList Price",
        ["GetItemDetails"] = "ItemCode ItemName ForeignName ItemsGroupCode MainSupplier SupplierCatalogNo Manufacturer SalesUnit SalesItemsPerUnit " +
                             "SalesPackagingUnit SalesQtyPerPackUnit SalesUnitWeight PurchaseUnit PurchaseItemsPerUnit PurchasePackagingUnit " +
                             "PurchaseQtyPerPackUnit PurchaseUnitWeight DefaultWarehouse ItemCountryOrg InventoryUOM SalesVatGroup VatLiable " +
                             "PurchaseItem SalesItem InventoryItem TreeType AssetItem ManageSerialNumbers ManageBatchNumbers Valid Frozen " +
                             "PurchaseVATGroup GLMethod TaxType ManageStockByWarehouse ForceSelectionOfSerialNumber " +
                             "ManageSerialNumbersOnReleaseOnly WTLiable CostAccountingMethod IndirectTax IssueMethod SRIAndBatchManageMethod " +
                             "IsPhantom PlanningSystem ProcurementMethod ItemType ItemClass ProductSource AutoCreateSerialNumbersOnRelease Series",
        ["GetItemPartNos"] = "FormatString OptionGroup Supplier ItemCode SupplierCatalogNo",
        ["GetPreferredVendor"] = "VendorCode ItemCode",
        ["GetBPCodes"] = "CardCode Substitute",
        ["TestItemExists"] = "ItemCode",
        ["CheckOrderExist"] = "DocEntry",
        ["GetSalesOrderHead3"] = "WebOrderId DocTotal DocEntry DocType DocNum DocDate DocStatus NumAtCard CntctCode StatusDescription Commission " +
                                 "ExpectedDeliveryDate ShipToContact Phone",
        ["GetOrderHeadPromo"] = "CustomerOrderReference StatusDescription ExpectedDeliveryDate ShipToContact Email Phone Reference1 Reference2 " +
                                "Reference3 DocDate",
        ["GetSalesLines3"] = "LineTotal Price Quantity LineNum ItemCode LineStatusDescription Commission MeasureUnit UnitsOfMeasurment Dscription",
        ["GetSalesAnalysis3"] = "LineTotal ItemPrice Quantity ItemCode LineStatusDescription OrderDate MeasureUnit UnitsOfMeasurment " +
                                "ItemDescription",
        ["GetDeliveries"] = "ItemCode ItemDescription DeliveryNumber Carrier DeliveryDate Reference TrackingID WebOrderId Website OrderNumber",
        ["GetTrackingID"] = "ItemCode ItemDescription DeliveryNumber Carrier DeliveryDate Reference TrackingID WebOrderId Website OrderNumber " +
                            "ItemQuantity Address1 Address2 Address3 City PostalCode CountryCode",
        ["GetOrderShipPromo"] = "ItemCode OrderNumber DeliveryNumber DeliveryDate WebOrderId TrackingID CustomerOrderReference ItemDescription " +
                                "ItemQuantity Lenght Width Height Weight Carrier Website Address1 Address2 Address3 City Region PostalCode " +
                                "CountryCode ShipmentMethod DeliveryStatus",
        ["GetInvoiceLines"] = "InvoiceNumber InvoiceType InvoiceDate PurchaseOrderNumber BillToAccountName BillToAccountNumber BillToAttentionTo " +
                              "BillToAddress1 BillToAddress2 BillToAddress3 BillToCity BillToRegion BillToPostalCode BillToCountry BillToPhone " +
                              "ShipToAccountName ShipToAccountNumber ShipToAttentionTo ShipToAddress1 ShipToAddress2 ShipToAddress3 ShipToCity " +
                              "ShipToRegion ShipToPostalCode ShipToCountry ShipToPhone CustomerOrderReference PaymentDueDate Currency Fob " +
                              "InvoiceAmount SalesAmount ShippingAmount HandlingAmount AdvancePaymentAmount AssociatedDocument ProductID PartId " +
                              "ChargeID OrderedQuantity InvoiceQuantity QuantityUOM LineDescription UnitPrice ExtendedPrice SalesOrderNumber " +
                              "TaxType TaxJurisdiction TaxAmount Email",
        ["GetSalesTrans"] = "TransType SapDocId PaidToDate DocTotal TransNumber TransDate DocDueDate TranCustOrderRef AssociateDocument WebOrderId",
        ["GetDocLinks"] = "WebOrderId TransType TranCustOrderRef TransDate AssociateDocument TransNumber",
        ["GetFinancialData"] = "BPCode Balance Overdue PaymentTerms LastInvoiceReference LastInvoiceTotal LastInvoiceDate LastOrderReference " +
                               "LastOrderTotal LastOrderDate LastPaymentReference LastPaymentTotal LastPaymentDate YTDSales LastYTDSales",
    };
}
