/*
 * Requests a customer's sales transactions from the Sage web service and keeps the returned rows
 * on the instance. GetSalesTransactions clears the shared MessageLog and gets a client from the
 * base class. It then sends the customer account, contact code and months of history, and stores
 * the rows in m_getSalesTransactionsResponseType. Failures are reported both as red HTML lines in
 * MessageLog and through log4net. The Response is successful only when a reply object arrived.
 */
using System;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using System.ServiceModel;
using System.Web.Security;
using System.Configuration.Provider;
using System.Reflection;
using log4net;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    using Common = NORDEMEX.eCommerce.Integration.Services.Sagev1000;
    class SalesTransactionManagementSage : ManagementBase
    {
        /// <summary>
        /// Holds the rows of the most recent successful call; a failed call does not reset it.
        /// </summary>
        public Common.ArrayOfGetSalesTransactionsResponseTypeRowRow[] m_getSalesTransactionsResponseType { get; set; }
        readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public SalesTransactionManagementSage(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
        }
        public Response GetSalesTransactions(string customer, string contactcode, string noOfMonths)
        {
            Response response = new Response();
            response.Success = false;
            Common.GetSalesTransactionsType getSalesTransactions = null;
            Common.GetSalesTransactionsResponseType getSalesTransactionsResponse = null;
            // Clearing first makes the returned Message describe only this call. It also discards
            // anything written to MessageLog earlier on this instance.
            MessageLog.Clear();
            try
            {
                SageServiceIntegration sageServiceIntegration = GetSageServiceIntegration();
                Common.ServiceClient sageServiceClient = null;
                sageServiceClient = sageServiceIntegration.GetSageServiceReference();
                if (sageServiceClient != null)
                {
                    // SOAP faults are caught ahead of other exceptions so their Reason is
                    // recorded. In both cases the response stays null, so the null-reply message
                    // is appended as well.
                    try
                    {
                        //Calling GetSalesTransactions
                        getSalesTransactions = new Common.GetSalesTransactionsType()
                        {
                            CustomerAccount = customer,
                            ContactCode = contactcode,
                            MonthsOfHistory = noOfMonths
                        };
                        getSalesTransactionsResponse = sageServiceClient.GetSalesTransactions(getSalesTransactions);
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
                        logger.Error("Failed GetSalesTransactions request. " + exc);
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetSalesTransactions request." + exc + "</b></br>");
                    }
                    //Check webservice respond or not.
                    if (getSalesTransactionsResponse != null)
                    {
                        response.Success = true;
                        m_getSalesTransactionsResponseType = getSalesTransactionsResponse.GetSalesTransactionsResult;
                    }
                    else
                    {
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetSalesTransactions request. Reply is null.</b></br>");
                        logger.Error("Failed GetSalesTransactions request. Reply is null.");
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
                MessageLog.AppendLine("<b style='color: red;'> " + ex + "</b><br>");
                logger.Error("Exception :  " + ex);
            }
            // Overwrites the value set in the reply branch with the same test. The result is true
            // exactly when a reply arrived, even if its row array is empty.
            response.Success = getSalesTransactionsResponse != null;
            response.Message = MessageLog.ToString();
            return response;
        }
    }
}
