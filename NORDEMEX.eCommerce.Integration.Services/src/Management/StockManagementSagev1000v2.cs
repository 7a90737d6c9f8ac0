/*
 * Queries free stock from a Sage 1000 SOAP service for a warehouse code, either for one item code
 * or for a product string. Each public method gets a service client through the base class and
 * sends one request. On a non-null reply it stores the result rows in a public property and marks
 * the Response successful. Failures at any stage go to log4net and, as red HTML fragments, to the
 * inherited MessageLog, whose full text becomes the Response message. The constructor redirects
 * the ASP.NET Membership and Roles providers to the given database before any call is made.
 */
using System;
using System.Web.Security;
using NORDEMEX.eCommerce.Integration.Services.Helpers;

using Sage1000v2 = NORDEMEX.eCommerce.Integration.Services.Sage1000v2;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v2;
using NORDEMEX.eCommerce.Repositories;



namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    class StockManagementSagev1000v2 : ManagementBase
    { 
        #region Variables

        /// <summary>
        /// The logger is named after this class, which reflection finds as the declaring type of
        /// the field initializer.
        /// </summary>
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }

        /// <summary>
        /// Holds the rows of the last successful GetFreeStock reply. A failed call leaves the
        /// earlier value in place, so callers should check Response.Success before reading it.
        /// </summary>
        public Sage1000v2.ArrayOfGetFreeStockResponseTypeRowRow[] m_getFreeStockResponseType { get; set; }
        /// <summary>
        /// Follows the same rule as the single-item property and is filled only by a successful
        /// GetFreeStockByString.
        /// </summary>
        public Sage1000v2.ArrayOfGetFreeStockByStringResponseTypeRowRow[] m_getFreeStockByStringResponseType { get; set; }

        #endregion

        /// <summary>
        /// This is the instance constructor. 
        /// </summary>
        /// <param name="eCommerceConnectionString">
        /// <para> Defines the eCommerce database connection string. </para>
        /// </param> 
        public StockManagementSagev1000v2(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            //RESET the Membership Connection String
            System.Reflection.FieldInfo mfInfo = Membership.Provider.GetType().GetField("_sqlConnectionString", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            // Membership.Provider is the application-wide default provider, so writing its private
            // _sqlConnectionString field redirects membership queries for every user of it in the
            // app domain, not just for this object. If the provider type has no such field,
            // GetField returns null and the reset is skipped without an error.
            if (mfInfo != null) mfInfo.SetValue(Membership.Provider, eCommerceConnectionString);

            //RESET the Role Connection String
            System.Reflection.FieldInfo rfInfo = System.Web.Security.Roles.Provider.GetType().GetField("_sqlConnectionString", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            // The Roles provider is redirected the same way, so role checks use the same database
            // as membership.
            if (rfInfo != null) rfInfo.SetValue(System.Web.Security.Roles.Provider, eCommerceConnectionString);
        }

        /// <summary>
        /// This method gets the Free stock.
        /// </summary>
        /// <param name="product"> <para> Accepts a string. </para> </param> 
        /// <param name="warehouse"> <para> Accepts a string. </para> </param> 
        /// <returns> <para> This method returns NORDEMEX.eCommerce.Integration.Services.Helpers.Response type  </para> </returns>
        public Response GetFreeStock(string product, string warehouse)
        {
            Response response = new Response();
            // Success starts false and turns true only when a reply object comes back, so every
            // failure path below leaves it false.
            response.Success = false;
            Sage1000v2.GetFreeStockType request = null;
            Sage1000v2.GetFreeStockResponseType reply = null;

            // The outer try catches failures while getting the integration helper or the client
            // itself, which the inner handlers do not cover.
            try
            {
                Sagev1000v2ServiceIntegration sIntegration = GetSagev1000v2Integration();
                Sage1000v2.ServiceClient service = null;
                service = sIntegration.GetSage1000v2ServiceReference();

                if (service != null)
                {
                    // The inner handlers swallow the exception, so reply stays null and control
                    // falls to the null-reply branch. A fault therefore produces two log entries:
                    // the specific one and "Reply is null".
                    try
                    {
                        request = new Sage1000v2.GetFreeStockType { ItemCode = product, WhsCode = warehouse };
                        reply = service.GetFreeStock(request);
                    }
                    catch(System.ServiceModel.FaultException ex)
                    {
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex.Message + "</b></br>");
                        // Reason may be null, hence the null-conditional. In that case the line
                        // carries an empty reason, because concatenating null yields an empty
                        // string.
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + ex.Message);
                        logger.Error("SOAP Message Reason : " + ex.Reason?.ToString());
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Failed GetFreeStock request. Exception Error : " + ex);
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetFreeStock request. : " + ex + "</br></br>");
                    }
                    if (reply != null)
                    {
                        response.Success = true;
                        // Only the result rows are kept in the property. The full reply still
                        // reaches the caller as XML below.
                        m_getFreeStockResponseType = reply.GetFreeStockResult;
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
            // Nothing in this class clears MessageLog, so the message holds whatever it already
            // contained plus the entries from this call.
            response.Message = MessageLog.ToString();
            // Serialization runs even after a failure. The request is null when no client was
            // obtained, and the reply is null whenever the call failed.
            response.RequestMessage = GetCommonUtils().ObjectToXmlString(request);
            response.ResponseMessage = GetCommonUtils().ObjectToXmlString(reply);
            return response;
        }

        /// <summary>
        /// This method gets the Free stock.
        /// </summary>
        /// <param name="productlist"> <para> Accepts a string. </para> </param> 
        /// <param name="warehouse"> <para> Accepts a string. </para> </param> 
        /// <returns> <para> This method returns NORDEMEX.eCommerce.Integration.Services.Helpers.Response type  </para> </returns>
        public Response GetFreeStockByString(string productlist, string warehouse)
        {
            Response response = new Response();
            response.Success = false;
            Sage1000v2.GetFreeStockByStringType request = null;
            Sage1000v2.GetFreeStockByStringResponseType reply = null;

            try
            {
                Sagev1000v2ServiceIntegration sIntegration = GetSagev1000v2Integration();
                Sage1000v2.ServiceClient service = null;
                service = sIntegration.GetSage1000v2ServiceReference();

                if (service != null)
                {
                    try
                    {
                        // productlist is passed unchanged as ItemCode, and the service interprets
                        // the string.
                        request = new Sage1000v2.GetFreeStockByStringType { ItemCode = productlist, WhsCode = warehouse };
                        reply = service.GetFreeStockByString(request);
                    }
                    catch (System.ServiceModel.FaultException ex)
                    {
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + ex.Message);
                        logger.Error("SOAP Message Reason : " + ex.Reason?.ToString());
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Failed GetFreeStock request. Exception Error : " + ex);
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetFreeStockByString request. : " + ex + "</br></br>");
                    }
                    if (reply != null)
                    {
                        response.Success = true;
                        // Stores the by-string result rows and leaves m_getFreeStockResponseType
                        // untouched.
                        m_getFreeStockByStringResponseType = reply.GetFreeStockByStringResult;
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
            // Assembled exactly as in GetFreeStock, from the shared MessageLog and the XML forms
            // of the request and reply.
            response.Message = MessageLog.ToString();
            response.RequestMessage = GetCommonUtils().ObjectToXmlString(request);
            response.ResponseMessage = GetCommonUtils().ObjectToXmlString(reply);
            return response;
        }
    }
}
