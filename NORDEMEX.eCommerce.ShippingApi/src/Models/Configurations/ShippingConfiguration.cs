/*
 * Holds everything one rate lookup needs: carrier settings, configured rates, order and currency
 * details, parcel weights, delivery date and the two addresses. The constructor creates empty UPS
 * and FedEx settings and an empty rate list. Parcel weights, Ziptastic settings and addresses stay
 * null until their With methods set them. Each With method returns the same instance, so the calls
 * can be chained.
 */
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.ShippingApi.Helpers;
using System;
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.ShippingApi.Models.Configurations
{
    public class ShippingConfiguration
    {
        public ShippingConfiguration()
        {
            UPSConfiguration = new UPSConfiguration();
            FedExConfiguration = new FedExConfiguration();
            LorviViaShippingRates = new List<LorviViaShippingRate>();
        }

        public ParcelWeightCalculation ParcelWeightCalculation { get; set; }
        public ZiptasticAPI ZiptasticConfiguration { get; set; }
        /// <summary>
        /// These entries decide whether FedExHelper.GetRates calls FedEx at all: only entries whose
        /// CarrierServiceCode is in FedExHelper.AvailableCarrierServiceCodes count.
        /// </summary>
        public List<LorviViaShippingRate> LorviViaShippingRates { get; set; }
        public UPSConfiguration UPSConfiguration { get; set; }
        public FedExConfiguration FedExConfiguration { get; set; }
        public int OrderId { get; set; }
        public decimal OrderTotalValue { get; set; }
        public string UserCurrencyCode { get; set; }
        public string CurrSymbol { get; set; }
        public RateAddress FromAddress { get; set; }
        public RateAddress ToAddress { get; set; }
        public DateTime DeliveryDate { get; set; }

        public ShippingConfiguration WithParcelWeightCalculation(ParcelWeightCalculation parcelWeightCalculation)
        {
            ParcelWeightCalculation = parcelWeightCalculation;

            return this;
        }
        public ShippingConfiguration WithZiptasticConfiguration(ZiptasticAPI ziptasticConfiguration)
        {
            ZiptasticConfiguration = ziptasticConfiguration;

            return this;
        }
        public ShippingConfiguration WithLorviViaShippingRates(List<LorviViaShippingRate> LorviViaShippingRates)
        {
            this.LorviViaShippingRates = LorviViaShippingRates;

            return this;
        }
        /// <summary>
        /// Passing null here or to WithFedExConfiguration replaces the default settings object that
        /// BaseHelper.GetFileName and the FedEx helpers dereference.
        /// </summary>
        public ShippingConfiguration WithUPSConfiguration(UPSConfiguration UPSConfiguration)
        {
            this.UPSConfiguration = UPSConfiguration;

            return this;
        }
        public ShippingConfiguration WithFedExConfiguration(FedExConfiguration fedExConfiguration)
        {
            this.FedExConfiguration = fedExConfiguration;

            return this;
        }
        /// <summary>
        /// OrderId also goes into the XML log file names and is sent to FedEx as
        /// CustomerTransactionId.
        /// </summary>
        public ShippingConfiguration WithOrderDetails(int orderId, decimal orderTotalValue)
        {
            OrderId = orderId;
            OrderTotalValue = orderTotalValue;

            return this;
        }

        public ShippingConfiguration WithCurrencyDetails(string userCurrencyCode, string currSymbol)
        {
            UserCurrencyCode = userCurrencyCode;
            CurrSymbol = currSymbol;

            return this;
        }

        /// <summary>
        /// Reads ZiptasticConfiguration as it is at this moment, so WithZiptasticConfiguration has
        /// to come earlier in the chain for the helper to get those settings. The RateAddress
        /// objects passed in are modified themselves: their CountryCode is overwritten with
        /// whatever GetUSTerritoriesCountry returns.
        /// </summary>
        public ShippingConfiguration WithAddress(RateAddress fromAddress, RateAddress toAddress)
        {
            var ustc = new USTerritoriesCountryHelper(ZiptasticConfiguration);

            FromAddress = fromAddress;
            FromAddress.CountryCode = ustc.GetUSTerritoriesCountry(fromAddress);

            ToAddress = toAddress;
            ToAddress.CountryCode = ustc.GetUSTerritoriesCountry(toAddress);

            return this;
        }
        public ShippingConfiguration WithDeliveryDate(DateTime deliveryDate)
        {
            DeliveryDate = deliveryDate;
            return this;
        }
    }
}
