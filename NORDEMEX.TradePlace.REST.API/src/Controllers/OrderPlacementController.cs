/*
 * Accepts a purchase order message, passes it to OrderPlacementHelper.SendPurchaseOrder and
 * returns the helper's reply message as an XML HTTP response.
 */
using NORDEMEX.TradePlace.REST.API.Helpers;
using NORDEMEX.TradePlace.REST.API.Models.OrderPlacement;
using NORDEMEX.TradePlace.REST.API.Models.OrderPlacementRequest;
using NORDEMEX.TradePlace.REST.API.Models.OrderPlacementReply;
using System.Net.Http;
using System.Web.Http;

namespace NORDEMEX.TradePlace.REST.API.Controllers
{
    public class OrderPlacementController : ApiController
    {
        public HttpResponseMessage Post([FromBody] Models.OrderPlacementRequest.TradeplaceMessage request)
        {
            OrderPlacementHelper helper = new OrderPlacementHelper(request);

            // A null body gets an InvalidRequest(0) error reply and SendPurchaseOrder is never
            // called. The helper is still constructed before this check, with the null request.
            if (request == null)
                return helper.GetHttpResponseXMLMessage(OrderPlacementErrorCode.InvalidRequest(0));
            else
            {

                Models.OrderPlacementReply.TradeplaceMessage response = new Models.OrderPlacementReply.TradeplaceMessage();

                response = helper.SendPurchaseOrder();

                return helper.GetHttpResponseXMLMessage(response);
            }
        }

       
    }
}
