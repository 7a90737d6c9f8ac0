// Stands in for Ziptastic's postcode lookup (GET <"Ziptastic API" row col1>/<ISO2 country>/<postcode>, header
// x-key; NORDEMEX.eCommerce.Integration.Services' AddressLookupHelper): the places of Ziptastic/data.json with that country and postcode, as the
// API's list of city/county/state/latitude/longitude, or a 404 with an error when it has none.
using System.Text.Json;

namespace StandIns;

sealed class Ziptastic : StandIn<PlaceData>
{
    protected override Reply Answer(Request request)
    {
        var path = request.Path.Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
        var country = path.Length >= 2 ? path[^2] : "";
        var postcode = path[^1];
        var places = Data.Places.Where(p => p.Has(postcode) && string.Equals(p.Country, country, StringComparison.OrdinalIgnoreCase)).Select(p => new
        {
            country = p.Country,
            postal_code = p.Postcode,
            city = p.City,
            county = p.County,
            state = p.State,
            state_short = p.StateShort,
            latitude = p.Latitude,
            longitude = p.Longitude,
            timezone = p.Timezone
        }).ToList();
        return places.Count > 0 ? Reply.Json(places) : new Reply(404, "application/json", JsonSerializer.Serialize(new { error = "No result for postcode " + postcode + " in " + country + "." }));
    }
}
