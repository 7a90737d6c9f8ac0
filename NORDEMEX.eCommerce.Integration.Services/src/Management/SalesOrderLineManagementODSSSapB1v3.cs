/*
 * Reads the lines of one sales order from the SAP B1 integration service through the
 * ODSUKGetSalesLines3 operation. The constructor builds a system configuration repository for the
 * company code and API order prefix. It also points the process-wide Membership and Roles
 * providers at the eCommerce connection string. GetSalesOrderLine builds the request, calls the
 * service, copies the reply rows into m_getSOrderLinesResponseType and returns a Response whose
 * text is the MessageLog contents. Errors at each stage are caught, written as HTML lines to
 * MessageLog and logged, and they leave Success false.
 */
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using log4net;
using System;
using System.Reflection;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
using System.Web.Security;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    internal class SalesOrderLineManagementODSSSapB1v3 : ManagementBase
    {
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }

        public GetSalesLines3ResponseTypeRow[] m_getSOrderLinesResponseType { get; set; }

        public SalesOrderLineManagementODSSSapB1v3(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            var dbContext = GetNORDEMEXDbContext();

            systemConfigurationRepository = new SystemConfigurationRepository(dbContext);

            // Reflection writes the provider's non-public _sqlConnectionString field.
            // Membership.Provider is static, so the change applies to the whole application
            // domain, not just this object. If the concrete provider type declares no such
            // instance field, nothing changes.
            var field = Membership.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.Instance | BindingFlags.NonPublic);
            if (field != null)
                field.SetValue(Membership.Provider, eCommerceConnectionString);

            // Same change for the Roles provider, checked separately so either provider can lack
            // the field without affecting the other.
            var roleFied = Roles.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.Instance | BindingFlags.NonPublic);
            if (roleFied != null)
                roleFied.SetValue(Roles.Provider, eCommerceConnectionString);
        }

        /// <summary>
        /// Returns Success = true only when a reply was received. The result rows are valid only if
        /// m_getSOrderLinesResponseType was set during this call. A failed call leaves the value
        /// from any earlier call in place.
        /// </summary>
        public Response GetSalesOrderLine(string docEntry)
        {
            Response message = new Response();
            message.Success = false;

            GetSalesLines3Type getSOrderLinesType = null;
            GetSalesLines3ResponseType getSOrderLinesResponseType = null;

            try
            {
                NORDEMEXSapB1v1ServiceIntegation sapService = GetSapServiceIntegration();

                ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient serviceReference = null;
                serviceReference = sapService.GetNORDEMEXServiceReference();

                if (serviceReference != null)
                {
                    try
                    {
                        // CustomerID is filled with the configured API order prefix, not with a
                        // value from the caller. DocEntry is the argument unchanged.
                        getSOrderLinesType = new GetSalesLines3Type()
                        {
                            Company = GetCompanyCode(systemConfigurationRepository),
                            DocEntry = docEntry,
                            CustomerID = GetAPIOrderPrefix(systemConfigurationRepository),
                        };

                        getSOrderLinesResponseType = serviceReference.ODSUKGetSalesLines3(getSOrderLinesType);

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
                        // Non-fault errors are recorded with the full exception text, stack trace
                        // included, in both MessageLog and the log.
                        MessageLog.AppendLine("<b style='color: red;'>Failed ODSUKGetSalesLines3 request. " + ex + "</b></br>");
                        logger.Error("Failed ODSUKGetSalesLines3 request. " + ex);
                    }

                    if (getSOrderLinesResponseType != null)
                    {
                        m_getSOrderLinesResponseType = getSOrderLinesResponseType.GetSalesLines3Result;
                    }
                    else
                    {
                        MessageLog.AppendLine("<b style='color: red;'> Response is null.</b><br>");
                        logger.Error("Response is null.");
                    }
                }
                else
                {
                    // Unlike the other entries, this line carries no HTML markup.
                    MessageLog.AppendLine("Failed to get the Sap Service Reference. Please contact the administrator.");
                    logger.Error("Failed to get the Sap Service Reference. Please contact the administrator.");
                }
            }
            catch (Exception ex)
            {
                // Covers failures before the request, such as obtaining the integration or its
                // client; the reply stays null.
                MessageLog.AppendLine("<b style='color: red;'> " + ex + "</b><br>");
                logger.Error("Exception : ", ex);
            }

            message.Message = MessageLog.ToString();
            // Success depends only on a non-null reply object, so a reply whose result array is
            // null or empty still counts as success.
            message.Success = getSOrderLinesResponseType != null;

            return message;
        }
    }
}
