/*
 * Fetches the lines of one sales order, identified by its document entry, from the Sage 1000
 * service and returns the outcome as a Response. Constructing the manager first points the ASP.NET
 * Membership and Roles providers at the given connection string by writing their private
 * connection field through reflection. GetSalesOrderLine then gets a service client from the base
 * class and sends the request. On a non-null reply, it stores the result rows in the public
 * property for the caller to read afterwards. Errors are logged to log4net, and the MessageLog
 * text becomes the response message.
 */
using NORDEMEX.eCommerce.Domain;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v4;
using NORDEMEX.eCommerce.Repositories;
using log4net;
using System;
using System.Reflection;
using System.ServiceModel;
using System.Web.Security;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    internal class SalesOrderLineManagementSagev1000v4 : ManagementBase
    {
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Holds the lines from the last non-null reply. GetSalesOrderLine does not clear it, so
        /// after a failed call it keeps the rows of an earlier call. It is null until a call
        /// succeeds.
        /// </summary>
        public ArrayOfGetSalesOrderLinesResponseTypeRowRow[] m_getSOrderLinesResponseType { get; set; }

        public SalesOrderLineManagementSagev1000v4(string eCommerceConnectionString) :
            base(eCommerceConnectionString)
        {
            //Set Membership connection string for multi tenant feature
            var membershipField =
               Membership.Provider.GetType().GetField("_sqlConnectionString",
                   System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            // GetField returns null when the provider's runtime type has no private instance field
            // named _sqlConnectionString, and the connection string is then left unchanged.
            // Membership.Provider is shared across the application, so this assignment affects
            // every later user of the provider, not only this manager.
            if (membershipField != null) membershipField.SetValue(Membership.Provider, eCommerceConnectionString);

            var roleField =
                Roles.Provider.GetType().GetField("_sqlConnectionString",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            // Same step for the role provider. The two checks are independent, so one provider can
            // be updated while the other keeps its previous connection string.
            if (roleField != null) roleField.SetValue(Roles.Provider, eCommerceConnectionString);
          }

        /// <summary>
        /// docEntry is passed to the service unchanged. Success ends up true only when a reply
        /// object came back, whatever its result array holds.
        /// </summary>
        public Response GetSalesOrderLine(string docEntry)
        {
            Response response = new Response();
            response.Success = false;
            GetSalesOrderLinesType m_getSOrderLinesType = null;
            GetSalesOrderLinesResponseType m_getSOrderLinesResponseType = null;
            try
            {
                Sagev1000v4ServiceIntegration sageIntegration = GetSagev1000v4Integration();
                ServiceClient sageClient = null;
                sageClient = sageIntegration.GetSage1000v4ServiceReference();
                if (sageClient != null)
                {
                    try
                    {
                        m_getSOrderLinesType = new GetSalesOrderLinesType { DocEntry = docEntry };
                        m_getSOrderLinesResponseType = sageClient.GetSalesOrderLines(m_getSOrderLinesType);
                    }
                    catch (FaultException ex)
                    {
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex.Reason + "</b></br>");
                        logger.Error("SOAP Message Error : " + ex.Message);
                        logger.Error("SOAP Message Reason : " + ex.Reason);
                    }
                    catch (Exception ex)
                    {
                        response.Message = "Failed GetSOrderLines request. " + ex.ToString();
                        logger.Error("Failed GetSOrderLines request. " + ex.ToString());
                    }
                    if (m_getSOrderLinesResponseType != null)
                    {
                        response.Success = true;
                        this.m_getSOrderLinesResponseType = m_getSOrderLinesResponseType.GetSalesOrderLinesResult;
                    }
                    else
                    {
                        // Reached after any handled exception from the call as well as when the
                        // service returns nothing, since both leave the reply null.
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
                MessageLog.AppendLine("<b style='color: red;'> " + ex.ToString() + "</b><br>");
                logger.Error("Exception :  " + ex);
            }
            // Recomputed so that paths where the null check never ran, such as a missing client or
            // an exception in the outer block, still end with a flag that matches the reply.
            response.Success = m_getSOrderLinesResponseType != null;
            response.Message = MessageLog.ToString();
            return response;
        }
    }
}
