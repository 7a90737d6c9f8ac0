/*
 * Retrieves a customer's sales transaction history from a Sage 1000 v3 web service.
 * GetSalesTransactions asks the base class for the integration and its service client, then sends
 * the account, contact code and months of history. On a non-null reply it stores the returned rows
 * in m_getSalesTransactionsResponseType. A missing client, a SOAP fault, another exception or a
 * null reply each append an HTML line to MessageLog and write to the log. The returned Response
 * carries Success plus the MessageLog text.
 */
using System;
using System.Data.Entity;
using System.Data.Odbc;
using System.Reflection;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Repositories;
using log4net;
using NORDEMEX.Common;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v3;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    class SalesTransactionManagementSagev1000v3 : ManagementBase
    {
        private readonly ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Rows from the last successful call; this is left unchanged when the call fails, so read
        /// it only after Success is true.
        /// </summary>
        public ArrayOfGetSalesTransactionsResponseTypeRowRow[] m_getSalesTransactionsResponseType { get; set; }

        public SalesTransactionManagementSagev1000v3(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {

        }
        #region Get
        /// <summary>
        /// All three arguments go into the request as strings, so noOfMonths, for example "6", is
        /// neither parsed nor range-checked here.
        /// </summary>
        public Response GetSalesTransactions(string customer, string contactcode, string noOfMonths)
        {

            var response = new Response();
            response.Success = false;
            GetSalesTransactionsType getSalesTransactionsRequestType = null;
            GetSalesTransactionsResponseType getSalesTransactionsResponseType = null;

            try
            {
                var sp = GetSagev1000v3Integration();
                var wsClient = sp.GetSage1000v3ServiceReference();
                if (wsClient != null)
                {
                    try
                    {
                        getSalesTransactionsRequestType = new GetSalesTransactionsType() { CustomerAccount = customer, ContactCode = contactcode, MonthsOfHistory = noOfMonths };
                        getSalesTransactionsResponseType = wsClient.GetSalesTransactions(getSalesTransactionsRequestType);


                    }
                    catch (System.ServiceModel.FaultException ex1)
                    {

                        // FaultException is caught before the general Exception handler so that
                        // the SOAP Reason is written out alongside the message.
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex1.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex1.Reason + "</b></br>");
                        logger.Error("SOAP Message Error : " + ex1.Message);
                        logger.Error("SOAP Message Reason : " + ex1.Reason);

                    }
                    catch (Exception ex)
                    {
                        // Other exceptions are written with their full text, including the stack
                        // trace, into MessageLog as well as the log.
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetSalesTransactions request." + ex + "</b></br>");
                        logger.Error("Failed GetSalesTransactions request. " + ex);

                    }

                    // A caught exception leaves the reply null, so this branch also adds a "Reply
                    // is null" entry after the exception already recorded above.
                    if (getSalesTransactionsResponseType != null)
                    {
                        response.Success = true;

                        m_getSalesTransactionsResponseType = getSalesTransactionsResponseType.GetSalesTransactionsResult;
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
            // Success reflects only whether a reply object arrived; a reply whose result array is
            // null or empty still counts as success.
            response.Success = getSalesTransactionsResponseType != null;
            response.Message = MessageLog.ToString();

            return response;

        }
        #endregion

    }
}
