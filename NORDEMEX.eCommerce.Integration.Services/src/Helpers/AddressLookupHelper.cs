using System;
using System.Collections.Generic;
using System.Net;
using log4net;
using Newtonsoft.Json.Linq;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Integration.Services.Management;

namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    /// <summary>
    /// Looks up the town and state of a non-UK postcode through the Ziptastic service whose URL and
    /// key come from the "Ziptastic API" system configuration row.
    /// </summary>
    public class AddressLookupHelper
    {
        private readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly ZiptasticAPI ziptasticAPI;

        public AddressLookupHelper(ZiptasticAPI ziptasticAPI)
        {
            this.ziptasticAPI = ziptasticAPI;
        }

        /// <summary>
        /// Calls URL/country/postcode, sending the key (when set) as the x-key header. A reply that
        /// is a list gives its first entry. Any failure is returned in error, never thrown.
        /// </summary>
        public AddressLookupNonUK GetAddress(string postCode, string countryCode)
        {
            var addressLookup = new AddressLookupNonUK();
            if (ziptasticAPI == null || string.IsNullOrEmpty(ziptasticAPI.URL))
            {
                addressLookup.error = "Ziptastic API URL is not configured.";
                return addressLookup;
            }
            try
            {
                using (var webClient = new WebClient())
                {
                    if (!string.IsNullOrEmpty(ziptasticAPI.Key))
                        webClient.Headers.Add("x-key", ziptasticAPI.Key);
                    string url = ziptasticAPI.URL.TrimEnd('/') + "/" + Uri.EscapeDataString(countryCode) + "/" + Uri.EscapeDataString(postCode);
                    JToken reply = JToken.Parse(webClient.DownloadString(url));
                    if (reply is JArray)
                        reply = reply.First;
                    if (reply == null || reply.Type != JTokenType.Object)
                        addressLookup.error = "Postcode " + postCode + " not found.";
                    else
                        addressLookup = reply.ToObject<AddressLookupNonUK>();
                }
            }
            catch (Exception ex)
            {
                logger.Error("AddressLookupHelper.GetAddress " + postCode + " : " + ex);
                addressLookup.error = ex.Message;
            }
            return addressLookup;
        }

        /// <summary>
        /// Checks the postcode of an address outside the UK and fills an empty town and county from
        /// the lookup. UK addresses (checked against the delivery calendar instead), addresses with
        /// no country and an unconfigured lookup pass unchecked. An unknown postcode gives false
        /// and a message.
        /// </summary>
        public bool ValidateNonUKPostCode(ref UserAddress address, ref string message)
        {
            string town = address.UserTown, county = address.UserCounty;
            bool valid = ValidateNonUKPostCode(address.Country, address.UserPostCode, ref town, ref county, ref message);
            address.UserTown = town;
            address.UserCounty = county;
            return valid;
        }

        public bool ValidateNonUKPostCode(ref CommonClasses.ManagementUserAddress address, ref string message)
        {
            string town = address.UserTown, county = address.UserCounty;
            bool valid = ValidateNonUKPostCode(address.Country, address.UserPostCode, ref town, ref county, ref message);
            address.UserTown = town;
            address.UserCounty = county;
            return valid;
        }

        private bool ValidateNonUKPostCode(Country country, string postCode, ref string town, ref string county, ref string message)
        {
            if (country == null || string.IsNullOrEmpty(country.ISOCountryCode2) || string.IsNullOrEmpty(postCode))
                return true;
            string countryCode = country.ISOCountryCode2.Trim().ToUpper();
            if (countryCode == "GB" || countryCode == "UK" || ziptasticAPI == null || string.IsNullOrEmpty(ziptasticAPI.URL))
                return true;

            AddressLookupNonUK addressLookup = GetAddress(postCode.Trim(), countryCode);
            if (addressLookup.error != null)
            {
                message = "Postcode " + postCode + " is not valid for country " + countryCode + " : " + addressLookup.error;
                return false;
            }
            if (string.IsNullOrEmpty(town))
                town = addressLookup.city;
            if (string.IsNullOrEmpty(county))
                county = addressLookup.state;
            return true;
        }

        /// <summary>
        /// US states by name, giving the two-letter code the back office expects.
        /// </summary>
        public static class USState
        {
            public static readonly Dictionary<string, string> StateDictionary = new Dictionary<string, string>
            {
                { "Alabama", "AL" }, { "Alaska", "AK" }, { "Arizona", "AZ" }, { "Arkansas", "AR" },
                { "California", "CA" }, { "Colorado", "CO" }, { "Connecticut", "CT" }, { "Delaware", "DE" },
                { "District of Columbia", "DC" }, { "Florida", "FL" }, { "Georgia", "GA" }, { "Hawaii", "HI" },
                { "Idaho", "ID" }, { "Illinois", "IL" }, { "Indiana", "IN" }, { "Iowa", "IA" },
                { "Kansas", "KS" }, { "Kentucky", "KY" }, { "Louisiana", "LA" }, { "Maine", "ME" },
                { "Maryland", "MD" }, { "Massachusetts", "MA" }, { "Michigan", "MI" }, { "Minnesota", "MN" },
                { "Mississippi", "MS" }, { "Missouri", "MO" }, { "Montana", "MT" }, { "Nebraska", "NE" },
                { "Nevada", "NV" }, { "New Hampshire", "NH" }, { "New Jersey", "NJ" }, { "New Mexico", "NM" },
                { "New York", "NY" }, { "North Carolina", "NC" }, { "North Dakota", "ND" }, { "Ohio", "OH" },
                { "Oklahoma", "OK" }, { "Oregon", "OR" }, { "Pennsylvania", "PA" }, { "Rhode Island", "RI" },
                { "South Carolina", "SC" }, { "South Dakota", "SD" }, { "Tennessee", "TN" }, { "Texas", "TX" },
                { "Utah", "UT" }, { "Vermont", "VT" }, { "Virginia", "VA" }, { "Washington", "WA" },
                { "West Virginia", "WV" }, { "Wisconsin", "WI" }, { "Wyoming", "WY" }
            };
        }
    }
}
