/*
 * Looks up stock across all warehouses for a list of items through the remote ERP SOAP service.
 * The constructor builds a system-configuration repository on the base class's database context.
 * GetStockAllWhs strips trailing commas from the item list and sends it with the configured
 * company code. On a reply, it stores the returned rows in m_GetStockAllWhsResponseType. It logs
 * into a local StringBuilder rather than the shared MessageLog, so the Response message holds only
 * this call's text, including the reply serialized as XML.
 */
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using System;
using System.Linq;
using System.Text;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Repositories;
using log4net;
using System.Reflection;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    class StockAllWhsManagementNORDEMEXSapB1v1 : ManagementBase
    {
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        private readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public GetFreeStockResponseTypeRow[] m_getFreeStockResponseType { get; set; }
        /// <summary>
        /// Set only when GetStockAllWhs gets a non-null reply; a failed call leaves the previous
        /// rows in place.
        /// </summary>
        public GetStockAllWhsResponseTypeRow[] m_GetStockAllWhsResponseType { get; set; }

        #region Constructor
        public StockAllWhsManagementNORDEMEXSapB1v1(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            var context = GetNORDEMEXDbContext();
            systemConfigurationRepository = new SystemConfigurationRepository(context);
        }
        #endregion

        #region GetStockAllWhs
        /// <summary>
        /// This is the function for getting a NORDEMEX stock from the NORDEMEX SAP ERP system
        /// </summary>
        /// <param name="products" type="string">
        /// <para>
        /// products
        /// </para>
        /// </param>
        /// <param name="warehouse" type="string">
        /// <para>
        /// warehouse
        /// </para>
        /// </param>
        /// <returns>
        /// Response
        /// </returns>
        public Response GetStockAllWhs(string products, string warehouse)
        {
            var response = new Response();
            response.Success = false;
            GetStockAllWhsType m_getStockAllWhsRequestType = null;
            GetStockAllWhsResponseType m_getStockAllWhsConfirmationResponse = null;
            // Local to this call, so the returned message never carries entries from earlier calls
            // on the instance.
            StringBuilder requestLog = new StringBuilder();
            try
            {
                NORDEMEXSapB1v1ServiceIntegation nordemexServiceConfiguration = GetSapServiceIntegration();
                ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient serviceSequence = null;
                serviceSequence = nordemexServiceConfiguration.GetNORDEMEXServiceReference();

                // With no client, nothing is sent and Success stays false, with the reason in the
                // returned message.
                if (serviceSequence != null)
                {
                    try
                    {
                        // TrimEnd removes every trailing comma, so "A1,B2,," is sent as "A1,B2";
                        // the guard skips null, and an empty string passes through unchanged.
                        if (!string.IsNullOrEmpty(products))
                            products = products.TrimEnd(',');

                        m_getStockAllWhsRequestType = new GetStockAllWhsType() { ItemString = products, Company = GetCompanyCode(systemConfigurationRepository) };
                        m_getStockAllWhsConfirmationResponse = serviceSequence.ODSUKGetStockAllWhs(m_getStockAllWhsRequestType);
                        // The reply is serialized to XML into the message; if serialization throws
                        // after a reply has arrived, the catch logs a failure, but the non-null
                        // check below still sets Success.
                        requestLog.AppendLine(GetCommonUtils().ObjectToXmlString(m_getStockAllWhsConfirmationResponse));
                    }
                    catch (Exception ex)
                    {
                        requestLog.AppendLine("<b style='color: red;'>Failed GetStockAllWhs request : " + ex + "</b><br>");
                        logger.Error("Failed GetStockAllWhs request : " + ex);
                    }
                    // A null reply here means either the call threw or the service returned
                    // nothing.
                    if (m_getStockAllWhsConfirmationResponse != null)
                    {
                        response.Success = true;
                        m_GetStockAllWhsResponseType = m_getStockAllWhsConfirmationResponse.GetStockAllWhsResult;
                    }
                    else
                    {
                        requestLog.AppendLine("<b style='color: red;'>Failed GetStockAllWhs request. Reply is null</b><br>");
                        logger.Error("Failed GetStockAllWhs request. Reply is null");
                    }
                }
                else
                {
                    requestLog.AppendLine("<b style='color: red;'>Failed to get the nordemex Service Reference. Please contact the administrator.</b><br>");
                    logger.Error("Failed to get the nordemex Service Reference. Please contact the administrator.");
                }
            }
            catch (Exception ex)
            {
                requestLog.AppendLine("<b style='color: red;'> " + ex + "</b><br>");
                logger.Error("Exception : ", ex);
            }
            // The message is HTML-formatted text, so callers showing it get red error lines and
            // the XML reply together.
            response.Message = requestLog.ToString();
            return response;
        }
        #endregion
    }
}
