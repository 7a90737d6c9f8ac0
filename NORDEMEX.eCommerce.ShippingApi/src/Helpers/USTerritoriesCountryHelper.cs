using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.ShippingApi.Models;
using System.Linq;

namespace NORDEMEX.eCommerce.ShippingApi.Helpers
{
    /// <summary>
    /// The carriers rate the US territories as countries of their own, while the shop files them
    /// as US addresses; the postcode lookup tells which territory a US address lies in.
    /// </summary>
    public class USTerritoriesCountryHelper
    {
        private static readonly string[] USTerritories = { "AS", "GU", "MP", "PR", "VI" };

        private readonly ZiptasticAPI ziptasticAPI;

        public USTerritoriesCountryHelper(ZiptasticAPI ziptasticAPI)
        {
            this.ziptasticAPI = ziptasticAPI;
        }

        /// <summary>
        /// A US address in a territory gives the territory's code, e.g. "PR" for San Juan 00901;
        /// any other address, or a lookup that is not configured or fails, keeps its own code.
        /// </summary>
        public string GetUSTerritoriesCountry(RateAddress address)
        {
            if (address.CountryCode != "US" || string.IsNullOrEmpty(address.PostCode))
                return address.CountryCode;

            AddressLookupNonUK addressLookup = new AddressLookupHelper(ziptasticAPI).GetAddress(address.PostCode.Trim(), address.CountryCode);
            if (addressLookup.error == null && USTerritories.Contains(addressLookup.state_short))
                return addressLookup.state_short;

            return address.CountryCode;
        }
    }
}
