/*
 * Fetches a customer's sales analysis rows from the Sage 1000 service and returns the outcome as a
 * Response. GetSalesAnalysis gets a service client through the base class and sends it the
 * customer account, contact code and month count. When a reply object comes back, it stores the
 * reply's result rows in the public property, which the caller reads after the call. Each failure
 * path writes an HTML-formatted line to the shared MessageLog and a plain line to log4net: a
 * missing client, a SOAP fault or any other exception. The MessageLog text then becomes the
 * response message.
 */
using NORDEMEX.eCommerce.Domain;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v4;
using NORDEMEX.eCommerce.Repositories;
using log4net;
using System;
using System.Reflection;
using NORDEMEX.Common;
using System.ServiceModel;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    internal class SalesAnalysisManagementSagev1000v4 : ManagementBase
    {
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Holds the rows from the last reply that was not null. GetSalesAnalysis never resets it,
        /// so after a failed call it still holds whatever an earlier call stored. It is null until
        /// a call succeeds.
        /// </summary>
        public ArrayOfGetSalesAnalysisResponseTypeRowRow[] m_getSalesAnalysisResponseTypeRowRow { get; set; }

        public SalesAnalysisManagementSagev1000v4(string eCommerceConnectionString) :
            base(eCommerceConnectionString)
        {
        }

        /// <summary>
        /// noOfMonths is passed to the service as a string without parsing. Success is true
        /// whenever the service returned a reply object, even if that reply's result array is null
        /// or empty.
        /// </summary>
        public Response GetSalesAnalysis(string customer, string ContactCode,string noOfMonths)
        {
            Response response = new Response();
            response.Success = false;
            GetSalesAnalysisType m_getSalesAnalysisType = null;
            GetSalesAnalysisResponseType m_getSalesAnalysisResponseType = null;
            try
            {
                Sagev1000v4ServiceIntegration sageIntegration = GetSagev1000v4Integration();
                ServiceClient sageClient = null;
                sageClient = sageIntegration.GetSage1000v4ServiceReference();
                if (sageClient != null)
                {
                    try
                    {

                        m_getSalesAnalysisType = new GetSalesAnalysisType { ContactCode = ContactCode, MonthsOfHistory = noOfMonths, CustomerAccount = customer };
                        m_getSalesAnalysisResponseType = sageClient.GetSalesAnalysis(m_getSalesAnalysisType);
                    }
                    catch (FaultException ex)
                    {
                        // A SOAP fault leaves the reply null, so after these lines the null check
                        // below also appends its Reply is null line, and the caller sees both.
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
                    if (m_getSalesAnalysisResponseType != null)
                    {
                        response.Success = true;
                        m_getSalesAnalysisResponseTypeRowRow = m_getSalesAnalysisResponseType.GetSalesAnalysisResult;
                    }
                    else
                    {
                        MessageLog.AppendLine("Failed GetSalesAnalysis request. Reply is null.");
                        logger.Error("Failed GetSalesAnalysis request. Reply is null.");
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
                MessageLog.AppendLine("<b style='color: red;'>" + ex.ToString() + "</b><br>");
                logger.Error("Exception :  " + ex);
            }
            // Recomputes the flag from the reply alone. This matches the value set in the null
            // check and also covers paths where that check never ran, such as a missing client or
            // an exception in the outer block.
            response.Success = m_getSalesAnalysisResponseType != null;
            response.Message = MessageLog.ToString();
            return response;
        }
    }
}
