/*
 * Fetches a customer contact's sales transactions over a given number of months of history from
 * the remote SOAP service and keeps the returned rows on the instance. GetSalesTransactions gets a
 * client through the inherited integration helper and sends one GetSalesTransactions request. It
 * stores the result when a reply arrives and returns a Response whose Message is the inherited
 * MessageLog text. Faults and other errors are logged and appended to MessageLog as red HTML, so
 * callers learn of failure through Success rather than an exception.
 */
using log4net;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v2;
using System;
using System.Reflection;
using System.ServiceModel;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    internal class SalesTransactionManagementSagev1000v2 : ManagementBase
    {
        /// <summary>
        /// Holds the rows from the latest successful request and is not cleared on failure, so read
        /// it only after a call returns Success true.
        /// </summary>
        public ArrayOfGetSalesTransactionsResponseTypeRowRow[] m_getSalesTransactionsResponseType { get; set; }
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public SalesTransactionManagementSagev1000v2(string eCommerceConnectionString) : base(eCommerceConnectionString) { }


        public Response GetSalesTransactions(string customer, string contactcode, string noOfMonths)
        {
            Response response = new Response();
            response.Success = false;
            GetSalesTransactionsType createObjectGetSOrderLine = null;
            GetSalesTransactionsResponseType response_getSOrderLine = null;
            try
            {
                Sagev1000v2ServiceIntegration sagev1000v2Integration = GetSagev1000v2Integration();
                Sage1000v2.ServiceClient wsClient = null;
                wsClient = sagev1000v2Integration.GetSage1000v2ServiceReference();

                // Without a client no request is made, and Success stays false.
                if (wsClient != null)
                {
                    try
                    {
                        //send request
                        createObjectGetSOrderLine = new GetSalesTransactionsType()
                        {
                            CustomerAccount = customer,
                            ContactCode = contactcode,
                            MonthsOfHistory = noOfMonths
                        };

                        // The reply is a wrapper whose GetSalesTransactionsResult holds the rows;
                        // it is copied to the property below.
                        response_getSOrderLine = wsClient.GetSalesTransactions(createObjectGetSOrderLine);

                    }
                    catch (FaultException e)
                    {
                        // Must precede the general handler because FaultException is an Exception.
                        // Either handler leaves the reply null, so the null branch below also logs
                        // the failure.
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + e.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + e.Reason + "</b></br>");
                        logger.Error("SOAP Message Error : " + e.Message); logger.Error("SOAP Message Reason : " + e.Reason);
                    }
                    catch (Exception e)
                    {
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetSalesTransactions request." + e + "</b></br>");
                        logger.Error("Failed GetSalesTransactions request. " + e);
                    }
                    if (response_getSOrderLine != null)
                    {
                        response.Success = true;
                        m_getSalesTransactionsResponseType = response_getSOrderLine.GetSalesTransactionsResult;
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
            catch (Exception e)
            {
                MessageLog.AppendLine("<b style='color: red;'> " + e + "</b><br>");
                logger.Error("Exception :  " + e);
            }
            // Success is derived again from the reply, so it matches the null check above even
            // when the outer handler caught an exception.
            response.Success = response_getSOrderLine != null;
            response.Message = MessageLog.ToString();
            return response;
        }
    }
}
