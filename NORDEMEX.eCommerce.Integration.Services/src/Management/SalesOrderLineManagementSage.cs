/*
 * Fetches the lines of one sales order, identified by docEntry, from the Sage web service and
 * keeps the returned rows on the instance. The constructor first points the Membership and Roles
 * providers at the eCommerce connection string through reflection. GetSalesOrderLine then gets a
 * client from the base class, sends the request and stores the rows in
 * m_getSOrderLinesResponseType. Errors go to the shared MessageLog as HTML and to log4net, and the
 * Response is successful only when a reply came back.
 */
using System;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using System.ServiceModel;
using System.Web.Security;
using System.Configuration.Provider;
using System.Reflection;
using log4net;
using System.ServiceModel.Description;
using NORDEMEX.eCommerce.Repositories.EntityFramework;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    using Common = NORDEMEX.eCommerce.Integration.Services.Sagev1000;
    class SalesOrderLineManagementSage : ManagementBase
    {
        public Common.ArrayOfGetSalesOrderLinesResponseTypeRowRow[] m_getSOrderLinesResponseType { get; set; }
        readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Membership.Provider and Roles.Provider are static. Writing their private
        /// _sqlConnectionString field therefore changes the database used by every later membership
        /// and role call in the application domain, not just by this instance. When the provider
        /// type has no such field, GetField returns null and the override is skipped without an
        /// error.
        /// </summary>
        public SalesOrderLineManagementSage(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            //Explicitly set the connection string to fix the issue related to Roles / Membership classes
            FieldInfo fiMembershipConnectString = Membership.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.NonPublic | BindingFlags.Instance);
            if (fiMembershipConnectString != null)
                fiMembershipConnectString.SetValue(Membership.Provider, eCommerceConnectionString);

            FieldInfo fiRoleConnectString = Roles.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.NonPublic | BindingFlags.Instance);
            if (fiRoleConnectString != null)
                fiRoleConnectString.SetValue(Roles.Provider, eCommerceConnectionString);
        }
        /// <summary>
        /// On a failed call m_getSOrderLinesResponseType keeps its previous value, so Success is
        /// what tells whether the stored rows came from this call.
        /// </summary>
        public Response GetSalesOrderLine(string docEntry)
        {
            Response response = new Response();
            response.Success = false;
            Common.GetSalesOrderLinesType getSOrderLines = null;
            Common.GetSalesOrderLinesResponseType getSOrderLinesResponse = null;
            try
            {
                SageServiceIntegration sageServiceIntegration = GetSageServiceIntegration();
                Common.ServiceClient sageServiceClient = null;
                sageServiceClient = sageServiceIntegration.GetSageServiceReference();
                if (sageServiceClient != null)
                {
                    // A FaultException is handled before the general Exception so the SOAP reason
                    // text is logged. Either way the response stays null, and the null-reply
                    // branch adds its own line.
                    try
                    {
                        //Calling GetSalesOrderLines
                        getSOrderLines = new Common.GetSalesOrderLinesType()
                        {
                            DocEntry = docEntry
                        };
                        getSOrderLinesResponse = sageServiceClient.GetSalesOrderLines(getSOrderLines);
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
                        logger.Error("Failed GetSOrderLines request. " + exc);
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetSOrderLines request." + exc + "</b></br>");
                    }
                    //Check webservice respond or not.
                    if (getSOrderLinesResponse != null)
                    {
                        response.Success = true;
                        m_getSOrderLinesResponseType = getSOrderLinesResponse.GetSalesOrderLinesResult;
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
                    logger.Error("Failed to get the Sap Service Reference. Please contact the administrator.");
                }
            }
            catch (Exception ex)
            {
                MessageLog.AppendLine("<b style='color: red;'> " + ex + "</b><br>");
                logger.Error("Exception :  " + ex);
            }
            // Success was already set in the reply branch. Combining it with the null check gives
            // a result that is true only when a reply exists, even if its row array is empty.
            response.Success = response.Success && getSOrderLinesResponse != null;
            response.Message = MessageLog.ToString();
            return response;
        }
    }
}
