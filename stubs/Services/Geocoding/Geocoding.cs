// Stands in for Google's geocoding API (GET <appSettings GoogleGeocodeUrl>?address=<postcode>&key=..., through
// stubs/GoogleMaps, for NORDEMEX.eCommerce.Integration.Services' CommonUtils.GetLatLongFromAddress): the places of Geocoding/data.json whose
// postcode is the address asked for, with their latitude/longitude, or the API's ZERO_RESULTS answer.
namespace StandIns;

/// <summary>The places a lookup stand-in knows (Geocoding, Ziptastic): one a postcode and country.</summary>
sealed class PlaceData
{
    public List<Place> Places { get; set; } = [];
}

sealed class Place
{
    public string Postcode { get; set; }
    public string Country { get; set; }
    public string City { get; set; }
    public string County { get; set; }
    public string State { get; set; }
    public string StateShort { get; set; }
    public string Timezone { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }

    /// <summary>The same postcode, whatever its case and spaces.</summary>
    public bool Has(string postcode) => Normal(Postcode) == Normal(postcode);

    static string Normal(string postcode) => (postcode ?? "").Replace(" ", "").ToUpperInvariant();
}

sealed class Geocoding : StandIn<PlaceData>
{
    protected override Reply Answer(Request request)
    {
        var address = request.Query["address"];
        if (string.IsNullOrWhiteSpace(address))
            return Reply.Json(new { error_message = "Invalid request. Missing the 'address' parameter.", results = Array.Empty<object>(), status = "INVALID_REQUEST" });
        var results = Data.Places.Where(p => p.Has(address)).Select(p => new
        {
            formatted_address = string.Join(", ", new[] { p.City, p.County, p.Postcode, p.Country }.Where(s => !string.IsNullOrEmpty(s))),
            geometry = new { location = new { lat = p.Latitude, lng = p.Longitude }, location_type = "APPROXIMATE" },
            types = new[] { "postal_code" }
        }).ToList();
        return Reply.Json(new { results, status = results.Count > 0 ? "OK" : "ZERO_RESULTS" });
    }
}
