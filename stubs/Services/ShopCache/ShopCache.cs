// Stands in for the web shop's cache endpoint, POST <site>/api/cache (CommonUtils.UpdateWebData after
// product imports, stock flags and the tasks' promotion and media links): Basic credentials of the
// ProductIndexAndCache row, headers bCache and bProductIndex, body {'values' : '12,15'} with the
// product ids to re-cache. Checks the credentials against data.json's Users and records each request
// there (the ids, and which of cache and product index were asked for); 401 for bad credentials.
using System.Text;
using System.Text.RegularExpressions;

namespace StandIns;

sealed class ShopCacheData
{
    public List<ShopCacheUser> Users { get; set; } = new();
    public List<ShopCacheRequest> Requests { get; set; } = new();
}

sealed class ShopCacheUser
{
    public string UserName { get; set; }
    public string Password { get; set; }
}

sealed class ShopCacheRequest
{
    public DateTime Received { get; set; }
    public string UserName { get; set; }
    public bool Cache { get; set; }
    public bool ProductIndex { get; set; }
    public List<string> ProductIds { get; set; }
}

sealed class ShopCache : StandIn<ShopCacheData>
{
    protected override Reply Answer(Request request)
    {
        if (!request.Path.EndsWith("/api/cache") || request.Method != "POST")
            return new Reply(404, "text/plain", "No such resource " + request.Method + " " + request.Path);
        var credentials = (request.Headers["Authorization"] ?? "").Split(' ', 2);
        var user = credentials.Length == 2 && credentials[0] == "Basic" ? Encoding.UTF8.GetString(Convert.FromBase64String(credentials[1])).Split(':', 2) : [];
        if (user.Length != 2 || !Data.Users.Any(u => u.UserName == user[0] && u.Password == user[1]))
            return new Reply(401, "text/plain", "Unauthorized");
        var values = Regex.Match(request.Body, @"[""']values[""']\s*:\s*[""']([^""']*)[""']");
        if (!values.Success)
            return new Reply(400, "text/plain", "No values in " + request.Body);
        var entry = new ShopCacheRequest
        {
            Received = DateTime.Now,
            UserName = user[0],
            Cache = bool.TryParse(request.Headers["bCache"], out var cache) && cache,
            ProductIndex = bool.TryParse(request.Headers["bProductIndex"], out var index) && index,
            ProductIds = values.Groups[1].Value.Split(',', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries).Distinct().ToList()
        };
        Data.Requests.Add(entry);
        Save();
        return Reply.Json(new { products = entry.ProductIds.Count, cache = entry.Cache, productIndex = entry.ProductIndex });
    }
}
