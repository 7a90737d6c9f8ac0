/*
 * Fetches a customer's sales transactions from the Sage 1000 service, limited by contact code and
 * number of months, and returns the outcome as a Response. GetSalesTransactions gets a client
 * through the base class and sends the request. When a reply object arrives, it stores the reply's
 * result array in the public property for the caller to read afterwards. Each failure is written
 * to the shared MessageLog as HTML and to log4net, whether it is a missing client, a SOAP fault or
 * another exception. The MessageLog text becomes the response message.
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
    class SalesTransactionManagementSagev1000v4 : ManagementBase
    {
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Rows from the last non-null reply. It is not cleared at the start of a call, so after a
        /// failure it still holds the rows of an earlier success. It is null until the first
        /// success.
        /// </summary>
        public ArrayOfGetSalesTransactionsResponseTypeRowRow[]m_getSalesTransactionsResponseType { get; set; }

        public SalesTransactionManagementSagev1000v4(string eCommerceConnectionString) :
            base(eCommerceConnectionString)
        {
        }

        /// <summary>
        /// The three strings are copied into the request as they are, and noOfMonths is not parsed
        /// or checked here.
        /// </summary>
        public Response GetSalesTransactions(string customer,string contactcode,string noOfMonths)
        {
            Response response = new Response();
            response.Success = false;
            GetSalesTransactionsType m_getSalesTransactionsType = null;
            GetSalesTransactionsResponseType m_getSalesTransactionsResponseType = null;
            try
            {
                Sagev1000v4ServiceIntegration sageIntegration = GetSagev1000v4Integration();
                ServiceClient sageClient = null;
                sageClient = sageIntegration.GetSage1000v4ServiceReference();
                // Without a client no request is sent; the method only logs the administrator
                // message and returns with Success false.
                if (sageClient != null)
                {
                    try
                    {
                        m_getSalesTransactionsType = new GetSalesTransactionsType { CustomerAccount = customer, ContactCode = contactcode, MonthsOfHistory = noOfMonths };
                        m_getSalesTransactionsResponseType = sageClient.GetSalesTransactions(m_getSalesTransactionsType);
                    }
                    catch (FaultException ex)
                    {
                        // The fault is logged here and the reply stays null, so the null check
                        // below also appends its Reply is null line.
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex.Reason + "</b></br>");
                        logger.Error("SOAP Message Error : " + ex.Message);
                        logger.Error("SOAP Message Reason : " + ex.Reason);
                    }
                    catch (Exception ex)
                    {
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetSalesTransactions request." + ex.ToString() + "</b></br>");
                        logger.Error("Failed GetSalesTransactions request. " + ex.ToString());
                    }
                    if (m_getSalesTransactionsResponseType != null)
                    {
                        response.Success = true;
                        this.m_getSalesTransactionsResponseType = m_getSalesTransactionsResponseType.GetSalesTransactionsResult;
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
                MessageLog.AppendLine("<b style='color: red;'> " + ex.ToString() + "</b><br>");
                logger.Error("Exception :  " + ex);
            }
            // Success is set to true only where the reply is non-null, so this AND leaves it
            // unchanged on paths that reached that branch. On every other path, both operands are
            // false.
            response.Success = response.Success && m_getSalesTransactionsResponseType != null;
            response.Message = MessageLog.ToString();
            return response;
        }
    }
}
