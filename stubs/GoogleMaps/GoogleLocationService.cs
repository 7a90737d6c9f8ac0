// Stand-in for GoogleMaps.LocationServices (no registry serves it): only the members the project
// calls. The geocoding endpoint is the appSettings value "GoogleGeocodeUrl"; there is no built-in
// address.
using System;
using System.Configuration;
using System.Net;
using Newtonsoft.Json.Linq;

namespace GoogleMaps.LocationServices
{
    public class MapPoint
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public class GoogleLocationService
    {
        private readonly string apiKey;

        public GoogleLocationService(string apiKey)
        {
            this.apiKey = apiKey;
        }

        /// <summary>
        /// The first result's location, or null when the address gives no result.
        /// </summary>
        public MapPoint GetLatLongFromAddress(string address)
        {
            string geocodeUrl = ConfigurationManager.AppSettings["GoogleGeocodeUrl"];
            if (string.IsNullOrEmpty(geocodeUrl))
                throw new InvalidOperationException("Geocoding endpoint is not configured (appSettings GoogleGeocodeUrl).");
            string url = geocodeUrl + "?address=" + Uri.EscapeDataString(address ?? "") + "&key=" + Uri.EscapeDataString(apiKey ?? "");
            using (var webClient = new WebClient())
            {
                JObject reply = JObject.Parse(webClient.DownloadString(url));
                JToken location = reply.SelectToken("results[0].geometry.location");
                if (location == null)
                    return null;
                return new MapPoint { Latitude = (double)location["lat"], Longitude = (double)location["lng"] };
            }
        }
    }
}
