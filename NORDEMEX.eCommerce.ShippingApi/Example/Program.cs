using System;
using System.Configuration;
using System.Globalization;
using System.Linq;
using NORDEMEX.eCommerce.ShippingApi.Helpers;
using NORDEMEX.eCommerce.ShippingApi.Models;
using NORDEMEX.eCommerce.ShippingApi.Models.Configurations;

namespace NORDEMEX.eCommerce.ShippingApi.Example
{
    /// <summary>
    /// Rates one parcel with FedEx and UPS for the address on the command line and asks UPS's time
    /// in transit for it, picked up today; prints each service's charge and transit days, then the
    /// carriers' errors. The carriers' addresses, credentials and the ship-from address are
    /// App.config's appSettings.
    ///   mono NORDEMEX.eCommerce.ShippingApi.Example.exe postcode country-code [town] [pounds]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: NORDEMEX.eCommerce.ShippingApi.Example.exe postcode country-code [town] [pounds]");
                return 2;
            }
            var setting = ConfigurationManager.AppSettings;
            var from = new RateAddress { AddressId = 1, AddressLine1 = setting["ShipFromAddressLine1"], Town = setting["ShipFromTown"], PostCode = setting["ShipFromPostCode"], CountryCode = setting["ShipFromCountryCode"] };
            var to = new RateAddress { AddressId = 2, PostCode = args[0], CountryCode = args[1].ToUpperInvariant(), Town = args.Length > 2 ? args[2] : "" };
            var settings = new ShippingConfiguration { FromAddress = from, ToAddress = to }
                .WithFedExConfiguration(new FedExConfiguration
                {
                    UseApi = true, Key = setting["FedExKey"], Password = setting["FedExPassword"], AccountNumber = setting["FedExAccountNumber"],
                    MeterNumber = setting["FedExMeterNumber"], RateApiURL = setting["FedExRateApiURL"], AddressApiURL = setting["FedExAddressApiURL"]
                })
                .WithUPSConfiguration(new UPSConfiguration
                {
                    UseApi = true, Username = setting["UPSUsername"], Password = setting["UPSPassword"], AccessLicenseNumber = setting["UPSAccessLicenseNumber"],
                    RateApiURL = setting["UPSRateApiURL"], TimeInTransitApiURL = setting["UPSTimeInTransitApiURL"]
                })
                // The shop offers every service of both carriers.
                .WithLorviViaShippingRates(FedExHelper.AvailableCarrierServiceCodes.Concat(UPSHelper.AvailableCarrierServiceCodes).Select(code => new LorviViaShippingRate { CarrierServiceCode = code }).ToList())
                .WithParcelWeightCalculation(new ParcelWeightCalculation { TotalNoOfBoxes = 1, ParcelWeight = args.Length > 3 ? decimal.Parse(args[3], CultureInfo.InvariantCulture) : 10 })
                .WithDeliveryDate(DateTime.Today);

            var transitHelper = new UPSTimeInTransitHelper(settings);
            var transit = transitHelper.GetTimeInTransit();
            var fedEx = new FedExHelper(settings).GetRates();
            var ups = new UPSHelper(settings).GetRates();

            foreach (var rate in fedEx.ApiShippingRates.Concat(ups.ApiShippingRates))
            {
                // FedEx dates its own rates; a UPS rate's date comes from the time in transit.
                var delivery = rate.Provider == "UPS" ? transitHelper.GetDeliveryDate(rate.ProviderCode, transit) : rate.Delivery;
                Console.WriteLine("{0,-6} {1,-24} {2,-30} {3,9:0.00}  {4}", rate.Provider, rate.ProviderCode, rate.Name, rate.TotalCharges,
                    delivery == DateTime.MinValue ? "no transit time" : (delivery.Date - DateTime.Today).Days + " transit day(s), arrives " + delivery.ToString("yyyy-MM-dd"));
            }
            foreach (var error in fedEx.Errors.Select(e => "FedEx: " + e.Description).Concat(ups.Errors.Concat(transit.Errors).Select(e => "UPS: " + e.Description)))
                Console.WriteLine(error);
            return 0;
        }
    }
}
