/*
 * Fetches the sales order headers for one customer account and contact from the Sage 1000 v3 SOAP
 * service. The reply rows are exposed through m_getSOrderHeadersResponseType, and the Response
 * carries the accumulated HTML-formatted MessageLog. No database writes or DataExchange
 * bookkeeping take place.
 */
using System;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v3;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using log4net;
using System.Reflection;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using System.ServiceModel;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    internal class SalesOrderHeaderManagementSagev1000v3 : ManagementBase
    {
        /// <summary>
        /// Holds the rows of the last non-null reply. A failed call leaves the previous rows in
        /// place.
        /// </summary>
        public ArrayOfGetSalesOrderHeadersResponseTypeRowRow[] m_getSOrderHeadersResponseType { get; set; }

        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public SalesOrderHeaderManagementSagev1000v3(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
        }
        /// <summary>
        /// noOfMonths is passed through unchanged as the MonthsOfHistory string. MessageLog is not
        /// cleared first, so text from earlier calls on the same instance also appears in the
        /// returned message.
        /// </summary>
        public Response GetSalesOrderHeader(string customer, string ContactCode, string noOfMonths)
        {
            Response response = new Response();
            response.Success = false;
            GetSalesOrderHeadersType getSOrderHeadersRequest = null;
            GetSalesOrderHeadersResponseType getSOrderHeadersResponse = null;

            try
            {
                var _sageServiceIntegration = GetSagev1000v3Integration();
                ServiceClient sage1000v3Client = null;
                sage1000v3Client = _sageServiceIntegration.GetSage1000v3ServiceReference();
                // If no client is available, no request is made and the call reports failure.
                if (sage1000v3Client != null)
                {
                    try
                    {
                        getSOrderHeadersRequest = new GetSalesOrderHeadersType
                        {
                            CustomerAccount = customer,
                            ContactCode = ContactCode,
                            MonthsOfHistory = noOfMonths
                        };
                        getSOrderHeadersResponse = sage1000v3Client.GetSalesOrderHeaders(getSOrderHeadersRequest);
                    }
                    catch (FaultException e)
                    {
                        // A fault leaves the reply null, so the null-reply message below is added
                        // as well.
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + e.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + e.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + e.Message);
                        logger.Error("SOAP Message Reason : " + e.Reason?.ToString());
                    }
                    catch (Exception e)
                    {
                        logger.Error("Failed GetSOrderHeaders request. " + e);
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetSOrderHeaders request." + e + "</b><br>");
                    }

                    if (getSOrderHeadersResponse != null)
                    {
                        // This value is provisional, because Success is set again from the reply
                        // after the try block.
                        response.Success = true;
                        this.m_getSOrderHeadersResponseType = getSOrderHeadersResponse.GetSalesOrderHeadersResult;

                    }
                    else
                    {
                        MessageLog.AppendLine("Failed GetSalesOrderHeader request. Reply is null.");
                        logger.Error("Failed GetSalesOrderHeader request. Reply is null.");
                    }
                }
                else
                {
                    MessageLog.AppendLine("<b style='color: red;'>Failed to get the sage Service Reference. Please contact the administrator.</b></br>");
                    logger.Error("Failed to get the sage Service Reference. Please contact the administrator. ");
                }
            }
            catch (Exception e)
            {
                // Failures outside the SOAP call, such as building the client, end up here and
                // leave the reply null.
                MessageLog.AppendLine("<b style='color: red;'>" + e + "</b><br>");
                logger.Error("Exception :  " + e);
            }
            // Success is true only when a reply was received; on failure the message explains
            // why.
            response.Success = getSOrderHeadersResponse != null;
            response.Message = MessageLog.ToString();
            return response;
        }
    }
}
