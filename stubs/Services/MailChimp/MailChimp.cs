// Stands in for MailChimp's list API (API 2.0, lists/subscribe.json), which NORDEMEX.eCommerce.Integration.Services' MailChimp subscriber
// task (MailChimpService) posts to at <ERP endpoint>/lists/subscribe.json: the lists and their members
// are MailChimp/data.json; a subscribe adds the member to the list it names, or updates it when
// update_existing is set, and answers email/euid/leid, or the API's error for an unknown list, a
// malformed address or a member already there.
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace StandIns;

sealed class MailChimpData
{
    public List<MailChimpList> Lists { get; set; } = [];
}

sealed class MailChimpList
{
    public string Id { get; set; }
    public string Name { get; set; }
    public List<MailChimpMember> Members { get; set; } = [];
}

sealed class MailChimpMember
{
    public string Email { get; set; }
    public string Euid { get; set; }
    public int Leid { get; set; }
    public string EmailType { get; set; }
    public string Status { get; set; }
    public JsonObject MergeVars { get; set; } = [];
}

sealed class MailChimp : StandIn<MailChimpData>
{
    protected override Reply Answer(Request request)
    {
        if (request.Method != "POST" || !request.Path.EndsWith("/lists/subscribe.json"))
            return Error(-32601, "Invalid_Method", "Unknown method " + request.Path);
        var body = request.Json();
        var listId = (string)body["id"];
        var email = (string)body["email"]?["email"];
        var list = Data.Lists.FirstOrDefault(l => l.Id == listId);
        if (list == null)
            return Error(200, "List_DoesNotExist", "Invalid MailChimp List ID: " + listId);
        if (email == null || !Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$"))
            return Error(502, "Invalid_Email", email + " looks fake or invalid, please enter a real email address.");

        var member = list.Members.FirstOrDefault(m => string.Equals(m.Email, email, StringComparison.OrdinalIgnoreCase));
        if (member != null && body["update_existing"]?.GetValue<bool>() != true)
            return Error(214, "List_AlreadySubscribed", email + " is already subscribed to list " + list.Name + ".");
        if (member == null)
        {
            member = new MailChimpMember
            {
                Email = email,
                Euid = Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(email.ToLowerInvariant())))[..10].ToLowerInvariant(),
                Leid = list.Members.Select(m => m.Leid).DefaultIfEmpty().Max() + 1,
                Status = body["double_optin"]?.GetValue<bool>() == false ? "subscribed" : "pending"
            };
            list.Members.Add(member);
        }
        member.EmailType = (string)body["email_type"] ?? "html";
        foreach (var (tag, value) in body["merge_vars"]?.AsObject() ?? [])
            member.MergeVars[tag] = value?.DeepClone();
        Save();
        return Reply.Json(new { email = member.Email, euid = member.Euid, leid = member.Leid.ToString() });
    }

    /// <summary>The API's error reply (HTTP 500, the error named in the body).</summary>
    static Reply Error(int code, string name, string error) =>
        new(500, "application/json", JsonSerializer.Serialize(new { status = "error", code, name, error }));
}
