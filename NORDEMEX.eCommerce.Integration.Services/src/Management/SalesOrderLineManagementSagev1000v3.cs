/*
 * Fetches the lines of one sales order from a Sage 1000 v3 web service and makes them available to
 * callers. The constructor first points the ASP.NET membership and role providers at the given
 * connection string by writing a private field of each through reflection. GetSalesOrderLine then
 * gets a service client through the base class and sends the document entry. It stores the
 * returned rows in m_getSOrderLinesResponseType and reports the outcome as a Response whose
 * Message is the HTML-formatted text built up in MessageLog.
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
    class SalesOrderLineManagementSagev1000v3 : ManagementBase
    {
        private readonly ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Holds the rows from the last successful GetSalesOrderLine call; a failed or null reply
        /// leaves the earlier value in place, so check Response.Success before reading it.
        /// </summary>
        public ArrayOfGetSalesOrderLinesResponseTypeRowRow[] m_getSOrderLinesResponseType { get; set; }

        public SalesOrderLineManagementSagev1000v3(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            // Reflection reaches the non-public _sqlConnectionString field of the configured
            // membership provider; if that provider type has no such field, GetField returns null
            // and the assignment is skipped.
            System.Reflection.FieldInfo roleConnectionString = System.Web.Security.Membership.Provider.GetType().GetField("_sqlConnectionString", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            if (roleConnectionString != null) roleConnectionString.SetValue(System.Web.Security.Membership.Provider, eCommerceConnectionString);

            // Same override for the role provider, so that both providers use the eCommerce
            // connection string passed in.
            System.Reflection.FieldInfo memberConnectionString = System.Web.Security.Roles.Provider.GetType().GetField("_sqlConnectionString", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            if (memberConnectionString != null) memberConnectionString.SetValue(System.Web.Security.Roles.Provider, eCommerceConnectionString);
        }
        #region Get
        public Response GetSalesOrderLine(string docEntry)
        {

            var response = new Response();
            response.Success = false;
            GetSalesOrderLinesType getSOrderLinesRequestType = null;
            GetSalesOrderLinesResponseType getSOrderLinesResponseType = null;

            try
            {
                // Any exception while building the integration or its client lands in the outer
                // catch, which leaves the reply null and Success false.
                var sp = GetSagev1000v3Integration();
                var wsClient = sp.GetSage1000v3ServiceReference();
                if (wsClient != null)
                {
                    try
                    {
                        getSOrderLinesRequestType = new GetSalesOrderLinesType() { DocEntry = docEntry };
                        getSOrderLinesResponseType = wsClient.GetSalesOrderLines(getSOrderLinesRequestType);


                    }
                    catch (System.ServiceModel.FaultException ex1)
                    {

                        // SOAP faults are caught ahead of the general handler so that their Reason
                        // text is recorded too; MessageLog entries are HTML fragments meant for
                        // display.
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex1.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex1.Reason + "</b></br>");
                        logger.Error("SOAP Message Error : " + ex1.Message);
                        logger.Error("SOAP Message Reason : " + ex1.Reason);

                    }
                    catch (Exception ex)
                    {
                        response.Message = "Failed GetSOrderLines request. " + ex;
                        logger.Error("Failed GetSOrderLines request. " + ex);

                    }

                    // Control also reaches this check after either inner catch: the reply variable
                    // is still null, so the else branch records a null reply as well.
                    if (getSOrderLinesResponseType != null)
                    {
                        response.Success = true;

                        m_getSOrderLinesResponseType = getSOrderLinesResponseType.GetSalesOrderLinesResult;
                    }
                    else
                    {
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetSalesOrderLine request. Reply is null.</b></br>");
                        logger.Error("Failed GetSalesOrderLine request. Reply is null.");
                    }
                }
                else
                {
                    MessageLog.AppendLine("<b style='color: red;'>Failed to get the Sap Service Reference. Please contact the administrator.</b></br>");
                    logger.Error("Failed to get the Sap Service Reference. Please contact the administrator. ");

                }



            }
            catch (Exception ex)
            {
                MessageLog.AppendLine("<b style='color: red;'> " + ex + "</b><br>");
                logger.Error("Exception :  " + ex);


            }
            // Success depends only on whether a reply object came back, not on the rows it
            // carries; a reply whose result array is null or empty still counts as success.
            response.Success = getSOrderLinesResponseType != null;
            // Message is taken from the full MessageLog text, so the caller receives every HTML
            // entry appended to it.
            response.Message = MessageLog.ToString();

            return response;

        }
        #endregion

    }
}
