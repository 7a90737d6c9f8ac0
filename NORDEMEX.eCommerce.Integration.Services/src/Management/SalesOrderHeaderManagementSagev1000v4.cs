/*
 * Retrieves a customer's sales order headers from the Sage 1000 service for a given contact and
 * number of months, and returns the outcome as a Response. GetSalesOrderHeader first clears the
 * stored header array, then gets a service client from the base class and sends the request. When
 * a reply arrives, it copies the reply's result array into the public property that callers read
 * afterwards. A failed client lookup, a SOAP fault or any other exception is written both to the
 * shared MessageLog as HTML and to log4net. The full MessageLog text becomes the response message.
 */
using NORDEMEX.eCommerce.Domain;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v4;
using NORDEMEX.eCommerce.Repositories;
using log4net;
using System;
using System.Reflection;
using System.ServiceModel;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    internal class SalesOrderHeaderManagementSagev1000v4 : ManagementBase
    {
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Cleared at the start of each call and set only when the service returns a reply. The local of the same name in
        /// GetSalesOrderHeader hides this property, which is why the assignment uses this.
        /// </summary>
        public ArrayOfGetSalesOrderHeadersResponseTypeRowRow[] m_getSOrderHeadersResponseType { get; set; }

        public SalesOrderHeaderManagementSagev1000v4(string eCommerceConnectionString) :
            base(eCommerceConnectionString)
        {
        }

        /// <summary>
        /// Success is set only inside the non-null reply branch and is not recomputed at the end,
        /// so it stays false on every error path. The property is cleared first, so a caller never
        /// reads headers left over from an earlier call.
        /// </summary>
        public Response GetSalesOrderHeader(string customer, string ContactCode,string noOfMonths)
        {
            Response response = new Response();
            response.Success = false;
            this.m_getSOrderHeadersResponseType = null;
            GetSalesOrderHeadersType m_getSOrderHeadersType = null;
            GetSalesOrderHeadersResponseType m_getSOrderHeadersResponseType = null;
            try
            {
                Sagev1000v4ServiceIntegration sageIntegration = GetSagev1000v4Integration();
                ServiceClient sageClient = null;
                sageClient = sageIntegration.GetSage1000v4ServiceReference();
                // A null client skips the request entirely, produces only the administrator
                // message and leaves Success false.
                if (sageClient != null)
                {
                    try
                    {

                        m_getSOrderHeadersType = new GetSalesOrderHeadersType { CustomerAccount = customer, ContactCode = ContactCode, MonthsOfHistory = noOfMonths };
                        m_getSOrderHeadersResponseType = sageClient.GetSalesOrderHeaders(m_getSOrderHeadersType);
                    }
                    catch (FaultException ex)
                    {
                        // FaultException must be caught before the general Exception handler,
                        // because C# rejects the reverse order when the general clause already
                        // catches faults. After either handler runs, the reply is still null, so
                        // the null check adds a second line to the log.
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex.Reason + "</b></br>");
                        logger.Error("SOAP Message Error : " + ex.Message);
                        logger.Error("SOAP Message Reason : " + ex.Reason);
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Failed GetSOrderHeaders request. " + ex.ToString());
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetSOrderHeaders request." + ex.ToString() + "</b><br>");
                    }
                    // A null reply means the call threw or the service returned nothing. The
                    // header array stays null.
                    if (m_getSOrderHeadersResponseType != null)
                    {
                        response.Success = true;
                        this.m_getSOrderHeadersResponseType = m_getSOrderHeadersResponseType.GetSalesOrderHeadersResult;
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
            catch (Exception ex)
            {
                // Reached mainly when obtaining the integration or the client throws, since the
                // inner handlers already catch every exception from the service call.
                MessageLog.AppendLine("<b style='color: red;'>" + ex.ToString() + "</b><br>");
                logger.Error("Exception :  " + ex);
            }
            response.Message = MessageLog.ToString();
            return response;
        }
    }
}
