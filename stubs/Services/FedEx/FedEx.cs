// Stands in for FedEx's SOAP web services that NORDEMEX.eCommerce.ShippingApi's FedExHelper and FedExAddressValidationHelper call
// (SOAP 1.1, bare bodies): the Rate service v28 (getRates, namespace http://fedex.com/ws/rate/v28) and
// Address Validation v4 (addressValidation, http://fedex.com/ws/addressvalidation/v4), on any path.
// Rates come from FedEx/data.json's rate table: each service offered to the recipient's country
// costs Base + PerPound x the packages' weight (lb), plus ResidentialSurcharge for a residential
// recipient, and is delivered TransitDays after today. An address's classification is the one
// data.json gives its country and postal code (UNKNOWN otherwise). Credentials other than data.json's
// get a FAILURE reply; a country with no service an ERROR one. Each request is recorded in Quotes.
using System.Globalization;
using System.Xml.Linq;

namespace StandIns;

/// <summary>What FedEx's and UPS's data files share: the currency, the rate table and the recorded quotes.</summary>
class CarrierData
{
    public string Currency { get; set; }
    public List<CarrierRate> Rates { get; set; } = new();
    public List<CarrierQuote> Quotes { get; set; } = new();
}

sealed class FedExData : CarrierData
{
    public FedExCredentials Credentials { get; set; } = new();
    public decimal ResidentialSurcharge { get; set; }
    public List<FedExAddress> Addresses { get; set; } = new();
}

sealed class FedExCredentials
{
    public string Key { get; set; }
    public string Password { get; set; }
    public string AccountNumber { get; set; }
    public string MeterNumber { get; set; }
}

sealed class FedExAddress
{
    public string CountryCode { get; set; }
    public string PostalCode { get; set; }
    public string Classification { get; set; }
}

/// <summary>One row of a carrier's rate table (FedEx's and UPS's data files).</summary>
sealed class CarrierRate
{
    public string Code { get; set; }
    public string TransitCode { get; set; }
    public string Description { get; set; }
    public List<string> Countries { get; set; } = new();
    public decimal Base { get; set; }
    public decimal PerPound { get; set; }
    public int TransitDays { get; set; }

    public decimal Charge(decimal pounds) => Math.Round(Base + PerPound * pounds, 2);

    public static List<CarrierRate> To(List<CarrierRate> rates, string country) =>
        rates.Where(r => r.Countries.Contains(country?.Trim() ?? "", StringComparer.OrdinalIgnoreCase)).ToList();
}

/// <summary>What a carrier stand-in was asked: the operation, destination and weight, and the services it answered.</summary>
sealed class CarrierQuote
{
    public DateTime Received { get; set; }
    public string Operation { get; set; }
    public string Country { get; set; }
    public string PostalCode { get; set; }
    public decimal Pounds { get; set; }
    public List<string> Services { get; set; } = new();
}

static class CarrierXml
{
    /// <summary>The value of the first element below e with this local name ("" when none).</summary>
    public static string Find(this XElement e, string name) => e.Descendants().FirstOrDefault(d => d.Name.LocalName == name)?.Value ?? "";
}

sealed class FedEx : StandIn<FedExData>
{
    protected override Reply Answer(Request request)
    {
        var call = request.SoapBody();
        XNamespace ns = call.Name.NamespaceName;
        XElement E(string name, params object[] content) => new(ns + name, content);
        Reply Notice(string severity, string code, string message, params object[] results) => Reply.Soap(E(call.Name.LocalName.Replace("Request", "Reply"),
            E("HighestSeverity", severity), E("Notifications", E("Severity", severity), call.Name.LocalName == "RateRequest" ? E("Source", "crs") : null, E("Code", code), E("Message", message)), results));

        var recipient = call.Descendants(ns + "Recipient").SingleOrDefault() ?? E("Recipient");
        var quote = new CarrierQuote { Received = DateTime.Now, Operation = call.Name.LocalName, Country = recipient.Find("CountryCode"), PostalCode = recipient.Find("PostalCode") };
        quote.Pounds = call.Descendants(ns + "RequestedPackageLineItems").Sum(p => decimal.Parse(p.Find("Value"), CultureInfo.InvariantCulture));
        var rates = CarrierRate.To(Data.Rates, quote.Country);
        var credentials = Data.Credentials;
        var authorised = call.Find("Key") == credentials.Key && call.Find("Password") == credentials.Password &&
                         call.Find("AccountNumber") == credentials.AccountNumber && call.Find("MeterNumber") == credentials.MeterNumber;
        quote.Services = authorised && call.Name.LocalName == "RateRequest" ? rates.Select(r => r.Code).ToList() : new();
        Data.Quotes.Add(quote);
        Save();
        if (!authorised)
            return Notice("FAILURE", "1000", "Authentication Failed");

        switch (call.Name.LocalName)
        {
            case "RateRequest":
                if (rates.Count == 0)
                    return Notice("ERROR", "556", "There are no valid services available to " + quote.Country + ".");
                var surcharge = recipient.Find("Residential") == "true" ? Data.ResidentialSurcharge : 0;
                return Notice("SUCCESS", "0", "Request was successfully processed.", rates.Select(r => E("RateReplyDetails",
                    E("ServiceType", r.Code), E("ServiceDescription", E("Description", r.Description)), E("DeliveryTimestamp", DateTime.Today.AddDays(r.TransitDays)),
                    E("RatedShipmentDetails", E("ShipmentRateDetail", E("TotalNetCharge", E("Currency", Data.Currency), E("Amount", r.Charge(quote.Pounds) + surcharge)))))));
            case "AddressValidationRequest":
                return Notice("SUCCESS", "0", "Success", call.Elements(ns + "AddressesToValidate").Select(a => E("AddressResults",
                    E("ClientReferenceId", a.Find("ClientReferenceId")),
                    E("Classification", Data.Addresses.FirstOrDefault(k => string.Equals(k.CountryCode, a.Find("CountryCode"), StringComparison.OrdinalIgnoreCase) &&
                                                                          string.Equals(k.PostalCode, a.Find("PostalCode").Trim(), StringComparison.OrdinalIgnoreCase))?.Classification ?? "UNKNOWN"))));
            default:
                return Reply.SoapFault("Unknown operation " + call.Name.LocalName);
        }
    }
}
