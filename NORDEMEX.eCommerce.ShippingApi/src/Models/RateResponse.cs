using System.Collections.Generic;

namespace NORDEMEX.eCommerce.ShippingApi.Models
{
    /// <summary>
    /// The rates one provider returned, with the errors met on the way; both lists start empty.
    /// </summary>
    public class RateResponse
    {
        public RateResponse()
        {
            ApiShippingRates = new List<ApiShippingRate>();
            Errors = new List<ServerError>();
        }

        public List<ApiShippingRate> ApiShippingRates { get; set; }
        public List<ServerError> Errors { get; set; }

        public RateResponse WithError(ServerError error)
        {
            Errors.Add(error);

            return this;
        }
    }
}
