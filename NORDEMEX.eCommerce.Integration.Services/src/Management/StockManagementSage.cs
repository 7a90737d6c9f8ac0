/*
 * Queries free stock for one item and warehouse from the Sage 1000 integration service. The
 * constructor points the application-wide Membership and Roles providers at the eCommerce
 * connection string. It does this by writing their non-public _sqlConnectionString field through
 * reflection, when that field exists. GetFreeStock gets a Sage service client and sends the item
 * and warehouse codes with no company code. It stores the reply rows in m_getFreeStockResponseType
 * and returns a Response with the MessageLog text plus the request and reply serialised to XML.
 * Failures at each step are caught and logged, and they leave Success false.
 */
using log4net;
using NORDEMEX.eCommerce.Integration.Services;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.Sagev1000;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Utils;
using System;
using System.Reflection;
using System.Web.Security;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    internal class StockManagementSage : ManagementBase
    {
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        /// <summary>
        /// Rows of the last non-null reply; a failed call leaves earlier rows in place.
        /// </summary>
        public ArrayOfGetFreeStockResponseTypeRowRow[] m_getFreeStockResponseType { get; set; }

        public StockManagementSage(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            // Membership.Provider and Roles.Provider are static, so this affects every user of
            // them in the application domain.
            var field = Membership.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.Instance | BindingFlags.NonPublic);
            if (field != null)
                field.SetValue(Membership.Provider, eCommerceConnectionString);

            var roleFied = Roles.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.Instance | BindingFlags.NonPublic);
            if (roleFied != null)
                roleFied.SetValue(Roles.Provider, eCommerceConnectionString);
        }

        public Response GetFreeStock(string product, string warehouse)
        {
            Response message = new Response();
            message.Success = false;

            GetFreeStockType getFreeStockType = null;
            GetFreeStockResponseType getFreeStockResponseType = null;

            try
            {
                SageServiceIntegration sageService = GetSageServiceIntegration();

                ServiceClient serviceReference = null;
                serviceReference = sageService.GetSageServiceReference();

                if (serviceReference != null)
                {
                    try
                    {
                        // Unlike the SAP requests, this one carries no company code.
                        getFreeStockType = new GetFreeStockType()
                        {
                            ItemCode = product,
                            WhsCode = warehouse,
                        };

                        getFreeStockResponseType = serviceReference.GetFreeStock(getFreeStockType);

                    }
                    catch (System.ServiceModel.FaultException ex)
                    {
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex.Reason + "</b></br>");

                        logger.Error("SOAP Message Error : " + ex.Message);
                        logger.Error("SOAP Message Reason : " + ex.Reason);
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Failed GetFreeStock request. Exception Error : " + ex);
                        // This MessageLog entry has no HTML markup, unlike the other lines.
                        MessageLog.AppendLine("Failed GetFreeStock request. Exception Error : " + ex);
                    }

                    if (getFreeStockResponseType != null)
                    {
                        // Any reply object counts as success, even when its result array is null
                        // or empty.
                        message.Success = true;
                        m_getFreeStockResponseType = getFreeStockResponseType.GetFreeStockResult;
                    }
                    else
                    {
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetFreeStock request. Reply is null.</b></br>");
                        logger.Error("Failed GetFreeStock request. Reply is null.");
                    }
                }
                else
                {
                    MessageLog.AppendLine("<b style='color: red;'>Failed to get the Sage Service Reference. Please contact the administrator.</b></br>");
                    logger.Error("Failed to get the Sage Service Reference. Please contact the administrator. ");
                }

            }
            catch (Exception ex)
            {
                // Covers failures before the request, such as getting the integration or its
                // client.
                MessageLog.AppendLine("<b style='color: red;'> " + ex + "</b><br>");
                logger.Error("Exception :  " + ex);
            }

            message.Message = MessageLog.ToString();
            // Serialised on every path: either value is null if the request was never built or no
            // reply came back.
            message.RequestMessage = GetCommonUtils().ObjectToXmlString(getFreeStockType);
            message.ResponseMessage = GetCommonUtils().ObjectToXmlString(getFreeStockResponseType);

            return message;
        }
    }
}
