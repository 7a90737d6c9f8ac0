/*
 * Fetches the lines of one sales order, chosen by docEntry, from the remote SOAP service and keeps
 * the returned rows on the instance. The constructor first points the application's default
 * Membership and Roles providers at the given connection string. GetSalesOrderLine then gets a
 * client, sends one GetSalesOrderLines request, stores the result when a reply arrives, and
 * returns a Response built from the inherited MessageLog. Errors are logged and recorded rather
 * than thrown.
 */
using log4net;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v2;
using System;
using System.Reflection;
using System.ServiceModel;
using System.Web.Security;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    internal class SalesOrderLineManagementSagev1000v2 : ManagementBase
    {
        /// <summary>
        /// Set only when a reply arrives; a failed call leaves the previous rows in place.
        /// </summary>
        public ArrayOfGetSalesOrderLinesResponseTypeRowRow[] m_getSOrderLinesResponseType { get; set; }
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public SalesOrderLineManagementSagev1000v2(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            // Reflection writes the provider's non-public _sqlConnectionString field.
            // Membership.Provider is the static default provider, so the new string applies to
            // every later membership call in the application domain, not just to this instance.
            var fieldMe = Membership.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.Instance | BindingFlags.NonPublic);
            // GetField returns null when the provider type has no such field, and the assignment
            // is then skipped without any error.
            if (fieldMe != null)
                fieldMe.SetValue(Membership.Provider, eCommerceConnectionString);

            // The same step for the role provider. Each provider is checked on its own, so one can
            // be updated while the other is left as it was.
            var fieldRole = Roles.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.Instance | BindingFlags.NonPublic);
            if (fieldRole != null)
                fieldRole.SetValue(Roles.Provider, eCommerceConnectionString);

        }

        public Response GetSalesOrderLine(string docEntry)
        {
            Response response = new Response();
            response.Success = false;
            GetSalesOrderLinesType createObjectGetSOrderLine = null;
            GetSalesOrderLinesResponseType response_getSOrderLine = null;
            try
            {
                Sagev1000v2ServiceIntegration sagev1000v2Integration = GetSagev1000v2Integration();
                Sage1000v2.ServiceClient wsClient = null;
                wsClient = sagev1000v2Integration.GetSage1000v2ServiceReference();

                if (wsClient != null)
                {
                    try
                    {
                        //send request
                        createObjectGetSOrderLine = new GetSalesOrderLinesType()
                        {
                            DocEntry = docEntry
                        };

                        // One request per call; DocEntry is the raw string the caller passed.
                        response_getSOrderLine = wsClient.GetSalesOrderLines(createObjectGetSOrderLine);

                    }
                    catch (FaultException e)
                    {
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + e.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + e.Reason + "</b></br>");
                        logger.Error("SOAP Message Error : " + e.Message); logger.Error("SOAP Message Reason : " + e.Reason);
                    }
                    catch (Exception e)
                    {
                        // Unlike the fault handler, this one does not append to MessageLog, though
                        // the null-reply branch below still adds an entry there.
                        response.Message = "Failed GetSOrderLines request. " + e;
                        logger.Error("Failed GetSOrderLines request. " + e);
                    }
                    if (response_getSOrderLine != null)
                    {
                        response.Success = true;
                        m_getSOrderLinesResponseType = response_getSOrderLine.GetSalesOrderLinesResult;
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
            catch (Exception e)
            {
                MessageLog.AppendLine("<b style='color: red;'> " + e + "</b><br>");
                logger.Error("Exception :  " + e);
            }
            // Recomputed from the reply, so Success is true exactly when a reply object came back,
            // even if the outer handler ran after Success was first set.
            response.Success = response_getSOrderLine != null;
            response.Message = MessageLog.ToString();
            return response;
        }
    }
}
