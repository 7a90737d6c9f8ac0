using System.Collections.Generic;

namespace NORDEMEX.eCommerce.ShippingApi.Models
{
    /// <summary>
    /// The carrier's transit reply as received, or the errors when the call failed.
    /// </summary>
    public class UPSTimeInTransitResponse
    {
        public UPSTimeInTransitResponse()
        {
            Errors = new List<ServerError>();
        }

        public UPSTimeInTransitService.TimeInTransitResponse TimeInTransitResponse { get; set; }
        public List<ServerError> Errors { get; set; }

        public UPSTimeInTransitResponse WithError(ServerError error)
        {
            Errors.Add(error);

            return this;
        }
    }
}
