/*
 * Fetches free stock figures from a Sage 1000 v4 SOAP service for one item code or for a string of
 * item codes in a warehouse. The constructor first points the Membership and Roles providers at
 * the given connection string by writing a private field through reflection. Each lookup gets a
 * service client from the base class helpers and sends one request. On a reply it stores the
 * result rows in a public property, and it appends HTML-formatted errors to the inherited
 * MessageLog, which becomes Response.Message. Callers read the rows from the property after a
 * successful call: a later success replaces them, and a failure leaves earlier rows in place.
 */
using System;
using System.Web;
using System.Web.Security;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Utils;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v4;
using System.ServiceModel;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using log4net;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    internal class StockManagementSagev1000v4 : ManagementBase
    {
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        /// <summary>
        /// Rows from the last GetFreeStock call that got a reply; null until then.
        /// </summary>
        public ArrayOfGetFreeStockResponseTypeRowRow[] m_getFreeStockResponseType { get; set; }
        /// <summary>
        /// Rows from the last GetFreeStockByString call that got a reply; null until then.
        /// </summary>
        public ArrayOfGetFreeStockByStringResponseTypeRowRow[] m_getFreeStockByStringResponseType { get; set; }

        /// <summary>
        /// Named after the declaring type, so log4net configuration can route or filter this
        /// class's messages by its full name.
        /// </summary>
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public StockManagementSagev1000v4(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            // Set membership / role provider to use passed through ecomemrce connection string
            var fieldS = Membership.Provider.GetType().GetField("_sqlConnectionString", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            // GetField returns null when the provider type has no such private field; the provider
            // then keeps its configured connection string.
            if (fieldS != null) fieldS.SetValue(Membership.Provider, eCommerceConnectionString);

            var fieldR = Roles.Provider.GetType().GetField("_sqlConnectionString", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            // Same reflection step for the role provider, with the same null guard.
            if (fieldR != null) fieldR.SetValue(Roles.Provider, eCommerceConnectionString);
        }
        public Response GetFreeStock(String product, String warehouse)
        {
            #region GetFreeStock 

            Response re = new Response();
            // Starts false so every path that gets no reply returns a failure.
            re.Success = false;

            // Declared outside the try so both can still be serialised after the catches, even
            // when they stay null.
            GetFreeStockType stock = null;
            GetFreeStockResponseType stockreply = null;

            try
            {
                Sagev1000v4ServiceIntegration IntegrationClass = GetSagev1000v4Integration();
                NORDEMEX.eCommerce.Integration.Services.Sage1000v4.ServiceClient serviceClient = null;

                serviceClient = IntegrationClass.GetSage1000v4ServiceReference();

                if (serviceClient != null)
                {
                    // The inner try keeps service errors apart from failures to build the client.
                    // The FaultException catch must come before the general catch, because C#
                    // rejects a catch that an earlier, broader catch already covers.
                    try
                    {
                        stock = new GetFreeStockType() { ItemCode = product, WhsCode = warehouse };
                        stockreply = serviceClient.GetFreeStock(stock);
                    }
                    catch (FaultException ex1)
                    {
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex1.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex1.Reason?.ToString() + "</b></br>");

                        logger.Error("SOAP Message Error : " + ex1.Message);
                        logger.Error("SOAP Message Reason : " + ex1.Reason?.ToString());
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Failed GetFreeStock request. Exception Error : " + ex);
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetFreeStock request. : " + ex + "</br></br>");
                    }

                    // After either inner catch stockreply is still null, so a failed call logs its
                    // own error and then also the "Reply is null" message. Success depends only on
                    // getting a reply object, so a reply with no rows still counts.
                    if (stockreply != null)
                    {
                        // Always process the request..
                        re.Success = true;
                        m_getFreeStockResponseType = stockreply.GetFreeStockResult;
                    }
                    else
                    {
                        MessageLog.AppendLine("<b style='color: red;'> Failed GetFreeStock request. Reply is null. </b></br>");
                        logger.Error("Failed GetFreeStock request. Reply is null.");
                    }
                }
                else
                {
                    MessageLog.AppendLine("<b style='color: red;'> Failed to get the Sage Service Reference. Please contact the administrator.</b></br>");
                    logger.Error("Failed to get the Sage Service Reference. Please contact the administrator. ");
                }
            }
            catch (Exception ex)
            {
                MessageLog.AppendLine("<b style='color: red;'> " + ex + "</b><br>");
                logger.Error("Exception :  " + ex);
            }

            // Message carries everything appended to MessageLog, including entries made before
            // this call.
            re.Message = MessageLog.ToString();
            // Echoes the request and the raw reply as XML so the caller can keep the exact
            // exchange.
            re.RequestMessage = GetCommonUtils().ObjectToXmlString(stock);
            re.ResponseMessage = GetCommonUtils().ObjectToXmlString(stockreply);

            return re;
            #endregion
        }

        /// <summary>
        /// productlist goes to the service unchanged as ItemCode; its format is left to the
        /// service.
        /// </summary>
        public Response GetFreeStockByString(String productlist, String warehouse)
        {
            #region GetFreeStock 

            Response re = new Response();
            re.Success = false;

            GetFreeStockByStringType stock = null;
            GetFreeStockByStringResponseType stockreply = null;

            try
            {
                Sagev1000v4ServiceIntegration IntegrationClass = GetSagev1000v4Integration();
                NORDEMEX.eCommerce.Integration.Services.Sage1000v4.ServiceClient serviceClient = null;

                serviceClient = IntegrationClass.GetSage1000v4ServiceReference();

                if (serviceClient != null)
                {
                    try
                    {
                        // Same request shape as GetFreeStock; only the request type and service
                        // operation differ.
                        stock = new GetFreeStockByStringType() { ItemCode = productlist, WhsCode = warehouse };
                        stockreply = serviceClient.GetFreeStockByString(stock);
                    }
                    catch (FaultException ex1)
                    {
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex1.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex1.Reason?.ToString() + "</b></br>");

                        logger.Error("SOAP Message Error : " + ex1.Message);
                        logger.Error("SOAP Message Reason : " + ex1.Reason?.ToString());
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Failed GetFreeStock request. Exception Error : " + ex);
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetFreeStockByString request. : " + ex + "</br></br>");
                    }

                    if (stockreply != null)
                    {
                        // Always process the request..
                        re.Success = true;
                        // The rows for all requested items arrive together in one array.
                        m_getFreeStockByStringResponseType = stockreply.GetFreeStockByStringResult;
                    }
                    else
                    {
                        MessageLog.AppendLine("<b style='color: red;'> Failed GetFreeStockByString request. Reply is null. </b></br>");
                        logger.Error("Failed GetFreeStockByString request. Reply is null.");
                    }
                }
                else
                {
                    MessageLog.AppendLine("<b style='color: red;'> Failed to get the Sage Service Reference. Please contact the administrator.</b></br>");
                    logger.Error("Failed to get the Sage Service Reference. Please contact the administrator. ");
                }
            }
            catch (Exception ex)
            {
                MessageLog.AppendLine("<b style='color: red;'> " + ex + "</b><br>");
                logger.Error("Exception :  " + ex);
            }

            // Gives the same result as the branch above. Unlike GetFreeStock, RequestMessage and
            // ResponseMessage are left unset here.
            re.Success = stockreply != null;
            re.Message = MessageLog.ToString();

            return re;
            #endregion
        }
    }
}
