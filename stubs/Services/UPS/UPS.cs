// Stands in for UPS's SOAP web services that NORDEMEX.eCommerce.ShippingApi's UPSHelper and UPSTimeInTransitHelper call (SOAP 1.1,
// bare bodies, the UPSSecurity header): Rate v1.1 (ProcessRate, RequestOption SHOP: every service) and
// Time in Transit v1.0 (ProcessTimeInTransit), on any path. Both come from UPS/data.json's rate table:
// each service offered to the ShipTo country costs Base + PerPound x the packages' weight (lb), and
// arrives TransitDays after the pickup date, listed under its TransitCode. Credentials other than
// data.json's, or a country with no service, get a SOAP fault whose detail the helpers report. Each
// request is recorded in Quotes.
using System.Globalization;
using System.Xml.Linq;

namespace StandIns;

sealed class UPSData : CarrierData
{
    public UPSCredentials Credentials { get; set; } = new();
}

sealed class UPSCredentials
{
    public string Username { get; set; }
    public string Password { get; set; }
    public string AccessLicenseNumber { get; set; }
}

sealed class UPS : StandIn<UPSData>
{
    static readonly XNamespace Common = "http://www.ups.com/XMLSchema/XOLTWS/Common/v1.0";
    static readonly XNamespace Envelope = "http://schemas.xmlsoap.org/soap/envelope/";

    protected override Reply Answer(Request request)
    {
        var envelope = XElement.Parse(request.Body);
        var call = request.SoapBody();
        XNamespace ns = call.Name.NamespaceName;
        XElement E(string name, params object[] content) => new(ns + name, content);
        var shipTo = call.Descendants(ns + "ShipTo").Single();
        var quote = new CarrierQuote { Received = DateTime.Now, Operation = call.Name.LocalName, Country = shipTo.Find("CountryCode"), PostalCode = shipTo.Find("PostalCode") };
        quote.Pounds = call.Descendants().Where(e => e.Name.LocalName is "PackageWeight" or "ShipmentWeight").Sum(w => decimal.Parse(w.Find("Weight"), CultureInfo.InvariantCulture));
        var rates = CarrierRate.To(Data.Rates, quote.Country);
        var credentials = Data.Credentials;
        var authorised = envelope.Find("Username") == credentials.Username && envelope.Find("Password") == credentials.Password && envelope.Find("AccessLicenseNumber") == credentials.AccessLicenseNumber;
        quote.Services = authorised ? rates.Select(r => r.Code).ToList() : new();
        Data.Quotes.Add(quote);
        Save();
        if (!authorised)
            return Fault("Invalid Access License number");
        if (rates.Count == 0)
            return Fault("The requested service is unavailable between the selected locations (to " + quote.Country + ").");

        var status = new XElement(Common + "Response", new XElement(Common + "ResponseStatus", new XElement(Common + "Code", "1"), new XElement(Common + "Description", "Success")));
        switch (call.Name.LocalName)
        {
            case "RateRequest":
                return Reply.Soap(E("RateResponse", status, rates.Select(r => E("RatedShipment",
                    E("Service", E("Code", r.Code), E("Description", r.Description)),
                    E("TotalCharges", E("CurrencyCode", Data.Currency), E("MonetaryValue", r.Charge(quote.Pounds)))))));
            case "TimeInTransitRequest":
                var pickup = DateTime.TryParseExact(call.Element(ns + "Pickup")?.Find("Date") ?? "", "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date) ? date : DateTime.Today;
                return Reply.Soap(E("TimeInTransitResponse", status, E("TransitResponse", rates.Select(r => E("ServiceSummary",
                    E("Service", E("Code", r.TransitCode), E("Description", r.Description)),
                    E("EstimatedArrival", E("Arrival", E("Date", pickup.AddDays(r.TransitDays).ToString("yyyyMMdd")))))))));
            default:
                return Fault("Unknown operation " + call.Name.LocalName);
        }
    }

    /// <summary>A SOAP fault with the error in its detail, which the helpers report.</summary>
    static Reply Fault(string description) => new(500, "text/xml", new XElement(Envelope + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Envelope),
        new XElement(Envelope + "Body", new XElement(Envelope + "Fault", new XElement("faultcode", "s:Client"), new XElement("faultstring", "An exception has been raised as a result of client data."),
            new XElement("detail", new XElement("Errors", new XElement("ErrorDetail", new XElement("PrimaryErrorCode", new XElement("Description", description)))))))).ToString(SaveOptions.DisableFormatting));
}
