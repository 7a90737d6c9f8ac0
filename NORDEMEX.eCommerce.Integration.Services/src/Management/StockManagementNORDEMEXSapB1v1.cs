/*
 * Queries free stock from the SAP B1 integration service, either for one item in a warehouse or
 * for a comma-separated string of items. Both methods fetch the service client and build a request
 * that includes the company code from system configuration. Each stores its reply rows in its own
 * public array and returns a Response. Each call collects its messages in a local StringBuilder
 * rather than the shared MessageLog, so the returned text covers that call only. GetFreeStock also
 * returns the request and reply serialised to XML, whereas GetFreeStockByString puts the
 * serialised reply into the message text instead.
 */
using NORDEMEX.Common;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using log4net;
using System;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.ServiceModel;
using System.Web.Security;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    internal class StockManagementNORDEMEXSapB1v1 : ManagementBase
    {
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }

        /// <summary>
        /// Rows from the last GetFreeStock call with a non-null reply; a later failed call does not
        /// clear them.
        /// </summary>
        public GetFreeStockResponseTypeRow[] m_getFreeStockResponseType { get; set; }
        /// <summary>
        /// Rows from the last GetFreeStockByString call with a non-null reply, updated
        /// independently of the array above.
        /// </summary>
        public GetStockByStringResponseTypeRow[] m_getFreeStockByStringResponseType { get; set; }

        public StockManagementNORDEMEXSapB1v1(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            NORDEMEXDbContext nordemexDbContext = GetNORDEMEXDbContext();

            systemConfigurationRepository = new SystemConfigurationRepository(nordemexDbContext);
        }

        public Response GetFreeStock(string product, string warehouse)
        {
            Response message = new Response();
            message.Success = false;

            GetFreeStockType getFreeStockType = null;
            GetFreeStockResponseType getFreeStockResponseType = null;

            StringBuilder info = new StringBuilder();

            try
            {
                NORDEMEXSapB1v1ServiceIntegation nordemexService = GetSapServiceIntegration();

                ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient serviceReference = null;
                serviceReference = nordemexService.GetNORDEMEXServiceReference();

                if (serviceReference != null)
                {
                    try
                    {
                        // Item and warehouse codes are passed through as given, with no trimming
                        // or validation here.
                        getFreeStockType = new GetFreeStockType()
                        {

                            ItemCode = product,
                            WhsCode = warehouse,
                            Company = GetCompanyCode(systemConfigurationRepository)
                        };

                        getFreeStockResponseType = serviceReference.ODSUKGetFreeStock(getFreeStockType);
                    }
                    catch (FaultException ex)
                    {
                        // A SOAP fault leaves the reply null, so the null-reply entry below is
                        // added as well.
                        info.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex.Message + "</b></br>");
                        info.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex.Reason + "</b></br>");

                        logger.Error("SOAP Message Error : " + ex.Message);
                        logger.Error("SOAP Message Reason : " + ex.Reason);
                    }
                    catch (Exception ex)
                    {
                        info.AppendLine("<b style='color: red;'>Failed ZGetFreeStock request. Exception Error : " + ex + "</b><br>");
                        logger.Error("Failed ZGetFreeStock request. Exception Error : " + ex);
                    }

                    if (getFreeStockResponseType != null)
                    {
                        // Success is set as soon as a reply object exists, even if its result
                        // array is null or empty.
                        message.Success = true;
                        m_getFreeStockResponseType = getFreeStockResponseType.GetFreeStockResult;
                    }
                    else
                    {
                        info.AppendLine("<b style='color: red;'> Failed ZGetFreeStock request. Reply is null</b><br>");
                        logger.Error("Failed ZGetFreeStock request. Reply is null");
                    }

                }
                else
                {
                    info.AppendLine("<b style='color: red;'> Failed to get the nordemex Service Reference. Please contact the administrator.</b><br>");
                    logger.Error("Failed to get the nordemex Service Reference. Please contact the administrator.");
                }
            }
            catch (Exception ex)
            {
                info.AppendLine("<b style='color: red;'> " + ex + "</b><br>");
                logger.Error("Exception : ", ex);
            }

            message.Message = info.ToString();
            // Serialised on every path: the request is null if it was never built, and the reply
            // is null if none came back.
            message.RequestMessage = GetCommonUtils().ObjectToXmlString(getFreeStockType);
            message.ResponseMessage = GetCommonUtils().ObjectToXmlString(getFreeStockResponseType);

            return message;
        }
        public Response GetFreeStockByString(string products, string warehouse)
        {
            Response message = new Response();
            message.Success = false;

            GetStockByStringType getFreeStockType = null;
            GetStockByStringResponseType getFreeStockResponseType = null;

            StringBuilder info = new StringBuilder();

            try
            {
                NORDEMEXSapB1v1ServiceIntegation nordemexService = GetSapServiceIntegration();

                ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient serviceReference = null;
                serviceReference = nordemexService.GetNORDEMEXServiceReference();

                if (serviceReference != null)
                {
                    try
                    {
                        // TrimEnd removes every trailing comma, so "A1,B2,," becomes "A1,B2". A
                        // null products argument throws here and is handled by the catch below,
                        // which leaves the reply null.
                        products = products.TrimEnd(',');
                        getFreeStockType = new GetStockByStringType()
                        {
                            ItemString = products,
                            WhsCode = warehouse,
                            Company = GetCompanyCode(systemConfigurationRepository)
                        };

                        getFreeStockResponseType = serviceReference.ODSUKGetStockByString(getFreeStockType);
                        // The whole reply is serialised into the message text, so on success
                        // Message carries that XML.
                        info.AppendLine(GetCommonUtils().ObjectToXmlString(getFreeStockResponseType));
                    }
                    catch (Exception ex)
                    {
                        // With no separate FaultException handler, SOAP faults also land here and
                        // are reported with the full exception text.
                        info.AppendLine("<b style='color: red;'>Failed GetFreeStockByString request : " + ex + "</b><br>");
                        logger.Error("Failed GetFreeStockByString request : " + ex);
                    }

                    if (getFreeStockResponseType != null)
                    {
                        message.Success = true;
                        m_getFreeStockByStringResponseType = getFreeStockResponseType.GetStockByStringResult;
                    }
                    else
                    {
                        // Also reached after the exception above, so one failure adds two entries.
                        info.AppendLine("<b style='color: red;'>Failed GetFreeStockByString request. Reply is null</b><br>");
                        logger.Error("Failed GetFreeStockByString request. Reply is null");
                    }

                }
                else
                {
                    info.AppendLine("<b style='color: red;'>Failed to get the nordemex Service Reference. Please contact the administrator.</b><br>");
                    logger.Error("Failed to get the nordemex Service Reference. Please contact the administrator.");
                }
            }
            catch (Exception ex)
            {
                info.AppendLine("<b style='color: red;'> " + ex + "</b><br>");
                logger.Error("Exception : ", ex);
            }

            // RequestMessage and ResponseMessage are not assigned by this method.
            message.Message = info.ToString();

            return message;
        }
    }
}
