/*
 * Holds the settings for calling the Ziptastic postcode service, an endpoint URL and a key, and
 * the shape of one non-UK address lookup result. The result carries place names, state codes,
 * coordinates, a time zone, a geohash and an error text.
 */
namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    public class ZiptasticAPI
    {
        /// <summary>
        ///     URl to the Ziptastic API.
        /// </summary>
        public string URL { get; set; }

        /// <summary>
        ///     Your API key
        /// </summary>
        public string Key { get; set; }
    }

    public class AddressLookupNonUK
    {
        public string county { get; set; }
        public string city { get; set; }
        public string state_short { get; set; }
        public string geohash { get; set; }
        public string timezone { get; set; }
        public decimal latitude { get; set; }
        public string country { get; set; }
        public decimal longitude { get; set; }
        public string postal_code { get; set; }
        public string state { get; set; }
        /// <summary>
        /// Holds any error text returned by the lookup instead of an address.
        /// </summary>
        public string error { get; set; }
    }
}
