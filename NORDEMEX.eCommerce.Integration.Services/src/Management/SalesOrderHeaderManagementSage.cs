/*
 * Requests a customer's sales order headers from the Sage web service and keeps the returned rows
 * on the instance. GetSalesOrderHeader gets a service client from the base class and sends the
 * customer account, contact code and months of history. It stores the result in
 * m_getSOrderHeadersResponseType for the caller to read after the call. Failures are written both
 * to the shared MessageLog as red HTML lines and to log4net. The returned Response reports success
 * only when a reply arrived.
 */
using log4net;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using System;
using System.ServiceModel;
using System.Reflection;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    using Common = NORDEMEX.eCommerce.Integration.Services.Sagev1000;
    class SalesOrderHeaderManagementSage : ManagementBase
    {
        /// <summary>
        /// Null until a call succeeds. A failed call leaves the rows from any earlier successful
        /// call in place.
        /// </summary>
        public Common.ArrayOfGetSalesOrderHeadersResponseTypeRowRow[] m_getSOrderHeadersResponseType { get; set; }
        readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public SalesOrderHeaderManagementSage(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
        }
        public Response GetSalesOrderHeader(string customer, string ContactCode, string noOfMonths)
        {
            Response response = new Response();
            response.Success = false;
            Common.GetSalesOrderHeadersType getSOrderHeaders = null;
            Common.GetSalesOrderHeadersResponseType getSOrderHeadersResponse = null;
            try
            {
                SageServiceIntegration sageServiceIntegration = GetSageServiceIntegration();
                Common.ServiceClient sageServiceClient = null;
                sageServiceClient = sageServiceIntegration.GetSageServiceReference();
                if (sageServiceClient != null)
                {
                    // SOAP faults are caught first so their Reason is logged, and any other
                    // failure lands in the general catch. Both leave the response null, so the
                    // null-reply message below is added as well.
                    try
                    {
                        //Calling GetSalesOrderHeaders
                        getSOrderHeaders = new Common.GetSalesOrderHeadersType()
                        {
                            CustomerAccount = customer,
                            ContactCode = ContactCode,
                            MonthsOfHistory = noOfMonths
                        };
                        getSOrderHeadersResponse = sageServiceClient.GetSalesOrderHeaders(getSOrderHeaders);
                    }
                    catch (FaultException ex)
                    {
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex.Reason + "</b></br>");
                        logger.Error("SOAP Message Error : " + ex.Message);
                        logger.Error("SOAP Message Reason : " + ex.Reason);
                    }
                    catch (Exception exc)
                    {
                        logger.Error("Failed GetSOrderHeaders request. " + exc);
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetSOrderHeaders request." + exc + "</b><br>");
                    }
                    //Check webservice respond or not.
                    if (getSOrderHeadersResponse != null)
                    {
                        m_getSOrderHeadersResponseType = getSOrderHeadersResponse.GetSalesOrderHeadersResult;
                    }
                    else
                    {
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetSalesOrderHeader request. Reply is null.</b></br>");
                        logger.Error("Failed GetSalesOrderHeader request. Reply is null.");
                    }
                }
                else
                {
                    MessageLog.AppendLine("<b style='color: red;'>Failed to get the sage Service Reference. Please contact the administrator.</b></br>");
                    logger.Error("Failed to get the sage Service Reference. Please contact the administrator.");
                }
            }
            catch (Exception ex)
            {
                // Reached when getting the service integration or the client itself throws.
                MessageLog.AppendLine("<b style='color: red;'>" + ex + "</b><br>");
                logger.Error("Exception :  " + ex);
            }
            // Message carries the whole MessageLog text. This method appends to it without
            // clearing it first, so text from earlier work on the instance is included.
            response.Success = getSOrderHeadersResponse != null;
            response.Message = MessageLog.ToString();
            return response;
        }
    }
}
