// Stands in for Authorize.Net's XML API (POST xml/v1/request.api at appSettings AuthorizeNetSandboxUrl /
// AuthorizeNetProductionUrl): the customer-profile requests of NORDEMEX.eCommerce.Integration.Services' AuthorizeNetHelper (through
// stubs/AuthorizeNet's SDK, and its own getCustomerProfileRequest by e-mail): get, create and delete
// a profile, delete a payment profile, and a hosted profile page's token. The customer profiles are
// AuthorizeNet/data.json, which creates and deletes change. It charges nothing: any other request
// gets the API's error.
using System.Xml.Linq;

namespace StandIns;

/// <summary>
/// Keeps customer profiles and their payment profiles, which the request handler reads and changes.
/// The handler branches on the root element's name and looks up a profile by customerProfileId, or
/// by email for a get. It saves after each create or delete, and gives a new profile one more than
/// the largest numeric id, starting at 900000001. Every answer is a response named after the
/// request, carrying its refId and a result code.
/// </summary>
sealed class AuthorizeNetData
{
    public List<CustomerProfile> Profiles { get; set; } = [];
}

sealed class CustomerProfile
{
    public string CustomerProfileId { get; set; }
    public string MerchantCustomerId { get; set; }
    public string Description { get; set; }
    public string Email { get; set; }
    public List<PaymentProfile> PaymentProfiles { get; set; } = [];
}

sealed class PaymentProfile
{
    public string CustomerPaymentProfileId { get; set; }
    public string CardNumber { get; set; }
    public string ExpirationDate { get; set; }
    public string CardType { get; set; }
    /// <summary>The billing address by the API's element names (firstName, lastName, company, address, city, state, zip, country).</summary>
    public Dictionary<string, string> BillTo { get; set; } = [];
}

sealed class AuthorizeNet : StandIn<AuthorizeNetData>
{
    static readonly XNamespace Api = "AnetApi/xml/v1/schema/AnetApiSchema.xsd";

    /// <summary>
    /// Unlike the real API, which rejects a request whose merchantAuthentication credentials are
    /// wrong, this stub never reads merchantAuthentication, so any credentials get an answer.
    /// </summary>
    protected override Reply Answer(Request request)
    {
        var root = XDocument.Parse(request.Body).Root;
        var name = root.Name.LocalName;
        var profile = Data.Profiles.FirstOrDefault(p => p.CustomerProfileId == Value(root, "customerProfileId"));
        switch (name)
        {
            case "getCustomerProfileRequest":
                profile ??= Data.Profiles.FirstOrDefault(p => Value(root, "email") != null && string.Equals(p.Email, Value(root, "email"), StringComparison.OrdinalIgnoreCase));
                return profile == null ? NotFound(root) : Ok(root, Profile(profile, Value(root, "unmaskExpirationDate") == "true"));
            case "createCustomerProfileRequest":
                var created = new CustomerProfile { MerchantCustomerId = Value(root, "profile", "merchantCustomerId"), Description = Value(root, "profile", "description"), Email = Value(root, "profile", "email") };
                var same = Data.Profiles.FirstOrDefault(p => p.MerchantCustomerId == created.MerchantCustomerId && p.Description == created.Description && p.Email == created.Email);
                if (same != null)
                    return Result(root, "E00039", "A duplicate record with ID " + same.CustomerProfileId + " already exists.");
                created.CustomerProfileId = (Data.Profiles.Select(p => long.TryParse(p.CustomerProfileId, out var id) ? id : 0).DefaultIfEmpty(900000000).Max() + 1).ToString();
                Data.Profiles.Add(created);
                Save();
                return Ok(root, new XElement(Api + "customerProfileId", created.CustomerProfileId));
            case "deleteCustomerProfileRequest":
                if (profile == null)
                    return NotFound(root);
                Data.Profiles.Remove(profile);
                Save();
                return Ok(root);
            case "deleteCustomerPaymentProfileRequest":
                var payment = profile?.PaymentProfiles.FirstOrDefault(p => p.CustomerPaymentProfileId == Value(root, "customerPaymentProfileId"));
                if (payment == null)
                    return NotFound(root);
                profile.PaymentProfiles.Remove(payment);
                Save();
                return Ok(root);
            case "getHostedProfilePageRequest":
                return profile == null ? NotFound(root) : Ok(root, new XElement(Api + "token", Guid.NewGuid().ToString("N")));
            default:
                return Result(root, "E00003", "The element '" + name + "' is not answered: this stand-in charges nothing.");
        }
    }

    static string Value(XElement root, params string[] path) =>
        path.Aggregate(root, (element, child) => element?.Element(Api + child))?.Value;

    static XElement Profile(CustomerProfile profile, bool unmaskExpirationDate) =>
        new(Api + "profile",
            Element("merchantCustomerId", profile.MerchantCustomerId),
            Element("description", profile.Description),
            Element("email", profile.Email),
            Element("customerProfileId", profile.CustomerProfileId),
            profile.PaymentProfiles.Select(p => new XElement(Api + "paymentProfiles",
                Element("customerProfileId", profile.CustomerProfileId),
                Element("customerPaymentProfileId", p.CustomerPaymentProfileId),
                new XElement(Api + "billTo", p.BillTo.Select(b => Element(b.Key, b.Value))),
                new XElement(Api + "payment", new XElement(Api + "creditCard",
                    Element("cardNumber", "XXXX" + p.CardNumber?[^Math.Min(4, p.CardNumber.Length)..]),
                    Element("expirationDate", unmaskExpirationDate ? p.ExpirationDate : "XXXX"),
                    Element("cardType", p.CardType))))));

    static XElement Element(string name, string value) => value == null ? null : new XElement(Api + name, value);

    static Reply NotFound(XElement root) => Result(root, "E00040", "The record cannot be found.");

    static Reply Ok(XElement root, params object[] content) => Result(root, "I00001", "Successful.", content);

    /// <summary>The response to the request: its refId, the result (Ok for an I code, else Error) and the content.</summary>
    static Reply Result(XElement root, string code, string text, params object[] content) =>
        new(200, "text/xml", new XDocument(new XElement(Api + root.Name.LocalName.Replace("Request", "Response"),
            Element("refId", Value(root, "refId")),
            new XElement(Api + "messages", new XElement(Api + "resultCode", code[0] == 'I' ? "Ok" : "Error"),
                new XElement(Api + "message", new XElement(Api + "code", code), new XElement(Api + "text", text))),
            content)).ToString(SaveOptions.DisableFormatting));
}
