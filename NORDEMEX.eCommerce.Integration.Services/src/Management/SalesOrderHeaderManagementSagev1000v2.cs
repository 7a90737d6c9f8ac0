/*
 * Fetches a customer contact's sales order headers from the remote SOAP service and keeps the
 * returned rows on the instance. GetSalesOrderHeader gets a client through the inherited
 * GetSagev1000v2Integration helper and sends one GetSalesOrderHeaders request. It returns a
 * Response whose Message is the inherited MessageLog text. Faults and other errors are logged and
 * appended to MessageLog as red HTML rather than thrown, so callers must check Success.
 */
using log4net;
using System;
using System.Reflection;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    using NORDEMEX.eCommerce.Integration.Services.Sage1000v2;
    using NORDEMEX.eCommerce.Integration.Services.Helpers;
    using System.ServiceModel;
    using System.Security;

    internal class SalesOrderHeaderManagementSagev1000v2 : ManagementBase
    {
        /// <summary>
        /// Assigned only when a reply arrives, so after a failed call it still holds the rows from
        /// an earlier call, or null if none succeeded.
        /// </summary>
        public Sage1000v2.ArrayOfGetSalesOrderHeadersResponseTypeRowRow[] m_getSOrderHeadersResponseType { get; set; }
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public SalesOrderHeaderManagementSagev1000v2(string eCommerceConnectionString) : base(eCommerceConnectionString) { }

        /// <summary>
        /// customer, ContactCode and noOfMonths go into the request unchanged; noOfMonths stays a
        /// string and is not parsed or range-checked here.
        /// </summary>
        public Response GetSalesOrderHeader(string customer, string ContactCode, string noOfMonths)
        {
            Response response = new Response();
            response.Success = false;
            GetSalesOrderHeadersType createObjectGetSOrderHeader = null;
            GetSalesOrderHeadersResponseType response_getSOrderHeader = null;
            try
            {
                Sagev1000v2ServiceIntegration sagev1000v2Integration = GetSagev1000v2Integration();
                Sage1000v2.ServiceClient wsClient = null;
                wsClient = sagev1000v2Integration.GetSage1000v2ServiceReference();

                // A null client means no request is sent, and the method returns with Success
                // false and only the reference error in MessageLog.
                if (wsClient != null)
                {
                    try
                    {
                        //send request
                        createObjectGetSOrderHeader = new GetSalesOrderHeadersType()
                        {
                            CustomerAccount = customer,
                            ContactCode = ContactCode,
                            MonthsOfHistory = noOfMonths
                        };

                        response_getSOrderHeader = wsClient.GetSalesOrderHeaders(createObjectGetSOrderHeader);

                    }
                    catch (FaultException e)
                    {
                        // FaultException derives from Exception, so this handler must come before
                        // the general one. Both handlers leave the reply null, and control moves
                        // on to the check below.
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + e.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + e.Reason + "</b></br>");
                        logger.Error("SOAP Message Error : " + e.Message); logger.Error("SOAP Message Reason : " + e.Reason);
                    }
                    catch (Exception e)
                    {
                        logger.Error("Failed GetSOrderHeaders request. " + e);
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetSOrderHeaders request." + e + "</b><br>");
                    }
                    // Also reached after either catch, so a caught failure is logged once by its
                    // handler and again here as a null reply.
                    if (response_getSOrderHeader != null)
                    {
                        response.Success = true;
                        m_getSOrderHeadersResponseType = response_getSOrderHeader.GetSalesOrderHeadersResult;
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
                MessageLog.AppendLine("<b style='color: red;'>" + e + "</b><br>");
                logger.Error("Exception :  " + e);
            }
            // Message gets the whole MessageLog text, HTML tags included, on success and on
            // failure alike.
            response.Message = MessageLog.ToString();
            return response;
        }
    }
}
