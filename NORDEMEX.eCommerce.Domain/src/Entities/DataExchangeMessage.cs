/*
 * Stores the request and response text for one data exchange, linked both by DataExchangeId and by
 * the DataExchange reference.
 */
namespace NORDEMEX.eCommerce.Domain.Entities
{
    using NORDEMEX.Common.Domain;

    public class DataExchangeMessage : Entity 
    {
        public virtual int DataExchangeId{ get; set; }
        public virtual string RequestMessage { get; set;}
        public virtual string ResponseMessage { get; set; }
        public virtual DataExchange DataExchange { get; set; }
    }
}
