using System;
using NORDEMEX.TradePlace.REST.API.Helpers;
using NORDEMEX.TradePlace.REST.API.Models.ProductAvailabilityReply;

namespace NORDEMEX.TradePlace.REST.API.Models.ProductAvailability
{
    /// <summary>
    /// Factory for the error lines of an availability reply. Each line carries ErrorType "E" and a
    /// fixed ErrorCode; the codes follow OrderPlacementErrorCode (500 request/server, 211/212
    /// customer, 311/312 product).
    /// </summary>
    public static class ProductAvailabilityErrorCode
    {
        public static ProductAvailabilityReplyLineItem InvalidRequest()
        {
            return ErrorLine(500, "Invalid Request. Could not determine Sender from the Credentials provided or Invalid Message Type.");
        }

        /// <summary>
        /// The text is built from the exception by BaseErrorHelper.
        /// </summary>
        public static ProductAvailabilityReplyLineItem InternalError(Exception ex)
        {
            return ErrorLine(500, BaseErrorHelper.GetFullExceptionDetails(ex));
        }

        public static ProductAvailabilityReplyLineItem CustomerNotExist(string customerCode)
        {
            return ErrorLine(212, string.Format("Invalid customer Code {0}.", customerCode));
        }

        /// <summary>
        /// A GLN names the customer at one seller, so the request's seller code is named too.
        /// </summary>
        public static ProductAvailabilityReplyLineItem GLNCustomerNotExist(string customerCode, ProductAvailabilityRequest.TradeplaceMessage request)
        {
            return ErrorLine(211, string.Format("Invalid GLN customer Code {0} for seller {1}.", customerCode,
                request.BusinessMessage.ProductAvailabilityRequest.ProductAvailabilityRequestHeader.SellerCode));
        }

        /// <summary>
        /// Echoes the material and requested quantity with nothing confirmed, so the line has the
        /// shape of an answered one.
        /// </summary>
        public static ProductAvailabilityReplyLineItem ProductNotExist(string material, string qualifier, int quantity)
        {
            ProductAvailabilityReplyLineItem lineItem = ErrorLine(qualifier == "GLN" ? 311 : 312, string.Format("Invalid {0} product code", qualifier));
            lineItem.Material = new Material { MaterialQualifier = qualifier, Value = material };
            lineItem.QuantityRequested = quantity;
            lineItem.ConfirmationSchedule = new ConfirmationSchedule
                {
                    ConfirmedQuantity = 0,
                    EstimatedDate = new DateCreation1 { Day = "00", Month = "00", Year = 0 }
                };
            return lineItem;
        }

        private static ProductAvailabilityReplyLineItem ErrorLine(int errorCode, string errorText)
        {
            return new ProductAvailabilityReplyLineItem
                {
                    LineStatus = new LineStatus
                        {
                            ErrorType = Constants.ErrorMessageType,
                            ErrorCode = errorCode,
                            ErrorText = errorText
                        }
                };
        }
    }
}
