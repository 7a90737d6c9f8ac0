/*
 * Base for carrier rate providers: subclasses get the shared ShippingConfiguration through
 * BaseHelper and implement GetRates, and AddRate packs one carrier quote into an ApiShippingRate.
 */
using NORDEMEX.eCommerce.ShippingApi.Models;
using NORDEMEX.eCommerce.ShippingApi.Models.Configurations;
using System;

namespace NORDEMEX.eCommerce.ShippingApi.Helpers
{
    public abstract class AbstractShippingProvider : BaseHelper
    {
        public abstract RateResponse GetRates();

        public static ApiShippingRate AddRate(string provider, string providerCode, string name, decimal totalCharges, DateTime delivery)
        {
            return new ApiShippingRate(provider, providerCode, name, totalCharges, delivery);
        }

        public AbstractShippingProvider(ShippingConfiguration settings) : base(settings)
        {
        }
    }
}
