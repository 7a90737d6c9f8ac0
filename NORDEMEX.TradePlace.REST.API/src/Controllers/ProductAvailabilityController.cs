/*
 * Handles a product availability request from start to finish. Error lines come first, from a null
 * body or an unknown customer, and the stock lookup runs only when neither has added a line. An
 * exception from the lookup becomes an internal-error line instead of a failed HTTP call. If any
 * line carries an error status, the reply header is switched to the error type. The exchange is
 * then logged and the reply is returned as XML.
 */
using NORDEMEX.TradePlace.REST.API.Helpers;
using NORDEMEX.TradePlace.REST.API.Models.ProductAvailability;
using NORDEMEX.TradePlace.REST.API.Models.ProductAvailabilityReply;
using NORDEMEX.TradePlace.REST.API.Models.ProductAvailabilityRequest;
using System;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace NORDEMEX.TradePlace.REST.API.Controllers
{
    public class ProductAvailabilityController : ApiController
    {
        public HttpResponseMessage Post([FromBody] Models.ProductAvailabilityRequest.TradeplaceMessage request)
        {
            ProductAvailabilityHelper helper = new ProductAvailabilityHelper(request);                   


            ProductAvailabilityReplyLineItems productAvailabilityReplyLineItems = new ProductAvailabilityReplyLineItems();
            if (request == null)
                productAvailabilityReplyLineItems.WithProductAvailabilityReplyLineItem(ProductAvailabilityErrorCode.InvalidRequest());
            // This also runs when the body is null. ValidateAccount then skips the lookup, returns
            // a new empty account and adds no line.
            NORDEMEX.eCommerce.Domain.Entities.Account account = helper.ValidateAccount(productAvailabilityReplyLineItems);
            Models.ProductAvailabilityReply.TradeplaceMessage response = helper.GetInitialResponse(productAvailabilityReplyLineItems);

                try
                {
                    if (!productAvailabilityReplyLineItems.ProductAvailabilityReplyLineItem.Any())
                        helper.GetProductAvailabilityLines(response, account);
                }
                catch (Exception ex)
                {
                    productAvailabilityReplyLineItems.WithProductAvailabilityReplyLineItem(ProductAvailabilityErrorCode.InternalError(ex));
                }
                finally
                {
                    // This sits in finally, so it also runs after the lookup has thrown. The
                    // InternalError line added in the catch is therefore included when this check
                    // decides the header's message type.
                    if (productAvailabilityReplyLineItems.ProductAvailabilityReplyLineItem.Any(s => s.LineStatus != null && s.LineStatus.ErrorType == Constants.ErrorMessageType))
                        response.BusinessMessage.ProductAvailabilityReply.ProductAvailabilityReplyHeader.MessageType = Constants.ErrorMessageType;
                    // The exchange is logged under "ProductAvailability" together with the final
                    // response and the raw request, which may be null.
                    helper.InsertDataExchange("ProductAvailability", request, response, Constants.ResponseMessageDocType, 0);
                }
                HttpResponseMessage httpResponseMessage = helper.GetHttpResponseXMLMessage(response);
                return httpResponseMessage;
        }
    }
}
