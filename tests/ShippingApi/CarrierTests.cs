/*
 * Runs FedExHelper and UPSTimeInTransitHelper against carrier programs started by StandIn from
 * their data files, and against a FakeEndpoint that answers with a SOAP server fault. Parcel
 * builds every request's ShippingConfiguration, so each shipment has the same sender, two boxes of
 * 5 lb and one fixed delivery date; a test varies only the destination and the carrier account.
 * Accounts are changed between calls, so each helper is queried before the next change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORDEMEX.eCommerce.ShippingApi.Helpers;
using NORDEMEX.eCommerce.ShippingApi.Models;
using NORDEMEX.eCommerce.ShippingApi.Models.Configurations;
using Xunit;

namespace NORDEMEX.Tests.ShippingApi
{
    // NORDEMEX.eCommerce.ShippingApi's FedEx rates (with the address validation's residential flags) and UPS's time in transit,
    // against the FedEx and UPS stand-ins of stubs/Services with their data files' rate tables.
    public class CarrierTests
    {
        /// <summary>
        /// A null carrier configuration becomes an empty one, so a test passes only the carrier it
        /// queries. The one LorviViaShippingRate names FEDEX_GROUND, the service whose charge the
        /// FedEx tests read, and the box count and weight give 10 lb in all.
        /// </summary>
        private static ShippingConfiguration Parcel(string toPostCode, string toCountry, FedExConfiguration fedEx, UPSConfiguration ups)
        {
            return new ShippingConfiguration
            {
                FromAddress = new RateAddress { AddressId = 1, AddressLine1 = "1 Peachtree St", Town = "Atlanta", PostCode = "30301", CountryCode = "US" },
                ToAddress = new RateAddress { AddressId = 2, PostCode = toPostCode, CountryCode = toCountry }
            }
                .WithFedExConfiguration(fedEx ?? new FedExConfiguration())
                .WithUPSConfiguration(ups ?? new UPSConfiguration())
                .WithLorviViaShippingRates(new List<LorviViaShippingRate> { new LorviViaShippingRate { CarrierServiceCode = "FEDEX_GROUND" } })
                .WithParcelWeightCalculation(new ParcelWeightCalculation { TotalNoOfBoxes = 2, ParcelWeight = 5 })
                .WithDeliveryDate(new DateTime(2026, 3, 2));
        }

        [Fact]
        public void FedExRatesChargeAResidentialRecipientAsTheAddressValidationClassifiesIt()
        {
            using (var fedEx = new StandIn("Services", "FedEx", "stubs/Services/FedEx/data.json"))
            {
                // Both URLs point at the one StandIn process; only the path picks rates or address
                // validation.
                var account = new FedExConfiguration { UseApi = true, Key = "demo-key", Password = "demo-password", AccountNumber = "510087020", MeterNumber = "118000000", RateApiURL = fedEx.Url + "rate", AddressApiURL = fedEx.Url + "addressvalidation" };

                // Same account, two destinations: the test expects the address validation to class
                // the first recipient as a business and the second as a residence.
                var business = new FedExHelper(Parcel("30301", "US", account, null)).GetRates();
                var residential = new FedExHelper(Parcel("10001", "US", account, null)).GetRates();
                // The password changes only after the first two GetRates calls have returned, so
                // it affects only the next helper.
                account.Password = "wrong";
                var refused = new FedExHelper(Parcel("10001", "US", account, null)).GetRates();

                // Ground: 9.80 + 0.55 a pound for 2 x 5 lb, 4.15 more to a residence, 4 days in transit.
                var ground = business.ApiShippingRates.Single(r => r.ProviderCode == "FEDEX_GROUND");
                // Ground's charge is 9.80 + 0.55 x 10 lb = 15.30. Its delivery is counted from
                // today, not from the parcel's delivery date.
                Assert.Equal(new object[] { "FedEx", "FedEx Ground", 15.30m, DateTime.Today.AddDays(4) }, new object[] { ground.Provider, ground.Name, ground.TotalCharges, ground.Delivery });
                // 15.30 + 4.15 for the residence = 19.45.
                Assert.Equal(19.45m, residential.ApiShippingRates.Single(r => r.ProviderCode == "FEDEX_GROUND").TotalCharges);
                // A refused login yields no rates and exactly one error carrying the service's
                // description.
                Assert.Empty(refused.ApiShippingRates);
                Assert.Equal("Authentication Failed", Assert.Single(refused.Errors).Description);
            }
        }

        // A fault without a detail element (a server fault) from the rate service comes back as an
        // error; from the address validation it leaves the rates to go on without its flags.
        [Fact]
        public void FedExFaultWithoutDetailBecomesAnErrorAndLeavesTheRatesUnclassified()
        {
            using (var fedEx = new StandIn("Services", "FedEx", "stubs/Services/FedEx/data.json"))
            using (var down = new FakeEndpoint { Status = 500, Reply = "<s:Envelope xmlns:s='http://schemas.xmlsoap.org/soap/envelope/'><s:Body>" +
                "<s:Fault><faultcode>s:Server</faultcode><faultstring>Service unavailable</faultstring></s:Fault></s:Body></s:Envelope>" })
            {
                // For the first call only RateApiURL points at the failing endpoint.
                var account = new FedExConfiguration { UseApi = true, Key = "demo-key", Password = "demo-password", AccountNumber = "510087020", MeterNumber = "118000000", RateApiURL = down.Url + "rate" };

                // Queried before the account's URLs are pointed elsewhere below.
                var failed = new FedExHelper(Parcel("10001", "US", account, null)).GetRates();
                account.RateApiURL = fedEx.Url + "rate";
                account.AddressApiURL = down.Url + "addressvalidation";
                // Rates now come from StandIn while the address validation gets the server fault.
                var unclassified = new FedExHelper(Parcel("10001", "US", account, null)).GetRates();

                // With no detail in the fault, its faultstring becomes the single error's
                // description.
                Assert.Empty(failed.ApiShippingRates);
                Assert.Equal("Service unavailable", Assert.Single(failed.Errors).Description);
                // The residence is charged as a business: 9.80 + 0.55 a pound for 2 x 5 lb.
                Assert.Equal(15.30m, unclassified.ApiShippingRates.Single(r => r.ProviderCode == "FEDEX_GROUND").TotalCharges);
                // The address validation's fault is not reported as an error.
                Assert.Empty(unclassified.Errors);
            }
        }

        [Fact]
        public void UPSTimeInTransitGivesEachShopServiceTheArrivalOfItsTransitService()
        {
            using (var ups = new StandIn("Services", "UPS", "stubs/Services/UPS/data.json"))
            {
                var account = new UPSConfiguration { UseApi = true, Username = "demo", Password = "demo-password", AccessLicenseNumber = "DEMO-LICENCE", TimeInTransitApiURL = ups.Url + "TimeInTransit" };
                var helper = new UPSTimeInTransitHelper(Parcel("10001", "US", null, account));
                // GetTimeInTransit runs first because GetDeliveryDate takes the response it
                // returns.
                var transit = helper.GetTimeInTransit();
                var toCanada = new UPSTimeInTransitHelper(Parcel("M5V 2T6", "CA", null, account));
                var canada = toCanada.GetTimeInTransit();
                var nowhere = new UPSTimeInTransitHelper(Parcel("100-0001", "JP", null, account)).GetTimeInTransit();

                // These dates count from the parcel's delivery date set in Parcel, unlike FedEx's,
                // which count from today; DateTime.MinValue marks a shop code with no arrival.
                Assert.Empty(transit.Errors);
                Assert.Equal(new DateTime(2026, 3, 6), helper.GetDeliveryDate("03", transit));   // Ground: GND, 4 days
                Assert.Equal(new DateTime(2026, 3, 3), helper.GetDeliveryDate("01", transit));   // Next Day Air: 1DA
                Assert.Equal(DateTime.MinValue, helper.GetDeliveryDate("11", transit));          // Standard is not offered in the US
                // The same shop code 11 gets an arrival here because it is resolved against the
                // Canadian reply.
                Assert.Equal(new DateTime(2026, 3, 7), toCanada.GetDeliveryDate("11", canada));  // Standard: transit code 03, 5 days
                Assert.Equal(DateTime.MinValue, helper.GetDeliveryDate("07", transit));          // a shop code with no transit service
                // A destination the service does not cover leaves TimeInTransitResponse null with
                // one error.
                Assert.Null(nowhere.TimeInTransitResponse);
                Assert.Contains("unavailable", Assert.Single(nowhere.Errors).Description);
            }
        }
    }
}
