/*
 * Fetches a customer's invoice lines from the remote SOAP service and exposes the reply rows on
 * getInvoiceLinesResponseTypeRows. The constructor builds a system-configuration repository used
 * for the company code. Where the field exists, it also uses reflection to point the private
 * _sqlConnectionString field of the current Membership and Roles providers at the given connection
 * string. GetInvoiceLinesPromo builds the request, collects HTML-formatted error text in a
 * StringBuilder, and reports success by whether a reply arrived.
 */
using log4net;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Utils;
using System;
using System.Data.Entity;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Web.Security;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    internal class PromoGetInvoiceLineManagementNORDEMEXSapB1v1 : ManagementBase
    {
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Set only when a reply arrives and never cleared, so a failed call leaves the rows from
        /// an earlier call on this instance.
        /// </summary>
        public GetInvoiceLinesResponseTypeRow[] getInvoiceLinesResponseTypeRows { get; set; }

        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }

        /// <summary>
        /// Membership.Provider and Roles.Provider are static, so the connection string set here
        /// applies to every later use of those providers in the process, not just this instance.
        /// </summary>
        public PromoGetInvoiceLineManagementNORDEMEXSapB1v1(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            var nordemexDbContext = GetNORDEMEXDbContext();
            systemConfigurationRepository = new SystemConfigurationRepository(nordemexDbContext);

            //Change Database (Immediate deployment is impossible. Deployed jobs are automatically stoppped)
            var _sqlConnectionStringProvider = Membership.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.NonPublic | BindingFlags.Instance);
            // GetField returns null when the provider type has no private instance field of that
            // name; the provider is then left unchanged.
            if (_sqlConnectionStringProvider != null)
                _sqlConnectionStringProvider.SetValue(Membership.Provider, eCommerceConnectionString);

            var _sqlConnectionStringRoleProvider = Roles.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.NonPublic | BindingFlags.Instance);
            if (_sqlConnectionStringRoleProvider != null)
                _sqlConnectionStringRoleProvider.SetValue(Roles.Provider, eCommerceConnectionString);
        }

        /// <summary>
        /// All three arguments are passed to the service as strings; noOfMonths is not parsed or
        /// range-checked here.
        /// </summary>
        public Response GetInvoiceLinesPromo(string customerCode, string customerOrderReference, string noOfMonths)
        {
            Response response = new Response();
            response.Success = false;

            GetInvoiceLinesType request = null;
            GetInvoiceLinesResponseType reply = null;
            StringBuilder sb = new StringBuilder();

            try
            {
                NORDEMEXSapB1v1ServiceIntegation integration = GetSapServiceIntegration();
                NORDEMEXSapB1v1.ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient evbelorService = null;

                evbelorService = integration.GetNORDEMEXServiceReference();
                if (evbelorService != null)
                {
                    try
                    {
                        // Company comes from the system configuration; the customer code goes into
                        // CustomerAccount.
                        request = new GetInvoiceLinesType
                        {
                            CustomerAccount = customerCode,
                            Company = this.GetCompanyCode(systemConfigurationRepository),
                            CustomerOrderReference = customerOrderReference,
                            MonthsOfHistory = noOfMonths
                        };

                        reply = evbelorService.ODSUKGetInvoiceLines(request);
                    }
                    catch (FaultException ex)
                    {
                        sb.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex.Message + "</b></br>");
                        sb.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + ex.Message);
                        logger.Error("SOAP Message Reason : " + ex.Reason?.ToString());
                    }
                    catch (Exception ex)
                    {
                        sb.AppendLine("<b style='color: red;'>Failed ODSUKGetInvoiceLines request. " + ex.GetException() + "</b></br>");
                        logger.Error("Failed ODSUKGetInvoiceLines request. " + ex.GetException());
                    }

                    if (reply != null)
                    {
                        getInvoiceLinesResponseTypeRows = reply.GetInvoiceLinesResult;
                    }
                    else
                    {
                        sb.AppendLine("<b style='color: red;'>ODSUKGetInvoiceLines : Response is null.</b></br>");
                        logger.Error("ODSUKGetInvoiceLines : Response is null");
                    }
                }
                else
                {
                    sb.AppendLine("<b style='color: red;'>ODSUKGetInvoiceLines : Failed to get the Sap Service Reference. Please contact the administrator.</b></br>");
                    logger.Error("ODSUKGetInvoiceLines : Failed to get the Sap Service Reference. Please contact the administrator.");
                }
            }
            catch (Exception ex)
            {
                sb.AppendLine("<b style='color: red;'>ODSUKGetInvoiceLines Exception : " + ex.GetException() + "</b></br>");
                logger.Error("ODSUKGetInvoiceLines Exception : " + ex.GetException());
            }

            // Message holds only error text, so a successful call returns an empty Message.
            response.Message = sb.ToString();
            // Success is true only when a reply arrives; on a fault, a null reply or a missing
            // service it stays false and Message holds the errors.
            response.Success = reply != null;
            return response;
        }
    }
}
