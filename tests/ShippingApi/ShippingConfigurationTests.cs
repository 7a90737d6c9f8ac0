/*
 * Checks that ShippingConfiguration.WithAddress, with a Ziptastic lookup configured, rewrites a US
 * address's CountryCode in place to the territory code the lookup returns, and leaves a GB
 * address's code as it was.
 */
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.ShippingApi.Models;
using NORDEMEX.eCommerce.ShippingApi.Models.Configurations;
using Xunit;

namespace NORDEMEX.Tests.ShippingApi
{
    public class ShippingConfigurationTests
    {
        [Fact]
        public void WithAddressGivesAUSTerritoryItsOwnCountryCode()
        {
            // The postcode lookup: San Juan lies in Puerto Rico, New York in a state.
            var newYork = new RateAddress { CountryCode = "US", PostCode = "10001" };
            var sanJuan = new RateAddress { CountryCode = "US", PostCode = "00901" };
            var london = new RateAddress { CountryCode = "GB", PostCode = "SW1A 1AA" };
            // FakeEndpoint's request string starts with the path, so only the path for 00901 is
            // answered with PR; every reply claims country US.
            using (var lookup = new FakeEndpoint { ReplyTo = request => "{\"country\":\"US\",\"state_short\":\"" + (request.StartsWith("/US/00901 ") ? "PR" : "NY") + "\"}" })
            {
                new ShippingConfiguration().WithZiptasticConfiguration(new ZiptasticAPI { URL = lookup.Url }).WithAddress(newYork, sanJuan);
                new ShippingConfiguration().WithZiptasticConfiguration(new ZiptasticAPI { URL = lookup.Url }).WithAddress(london, london);
            }

            // The assertions read the very objects passed in, since WithAddress changes them
            // directly.
            Assert.Equal("US", newYork.CountryCode);
            Assert.Equal("PR", sanJuan.CountryCode);
            Assert.Equal("GB", london.CountryCode);
        }
    }
}
