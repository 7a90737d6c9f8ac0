/*
 * Fetches delivery rows for one document entry from the SAP Business One integration service and
 * keeps them on the instance for the caller to read. The constructor builds a system-configuration
 * repository on its own database context. That repository later supplies the company code, and the
 * constructor also points the static Membership and Roles providers at the same connection string.
 * GetDeliveries builds the request and makes one synchronous SOAP call. It stores the reply rows
 * in getDeliveriesResponseTypeRows, and every error is collected as an HTML line in the returned
 * Message as well as written to the log.
 */
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
using log4net;
using System;
using System.Data.SqlClient;
using System.Reflection;
using System.Text;
using System.Web.Security;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.Common;
using NORDEMEX.eCommerce.Repositories;
using System.ServiceModel;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Utils;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    internal class DeliveriesManagementNORDEMEXSapB1v1 : ManagementBase
    {
        /// <summary>
        /// Holds the rows of the last non-null reply. A failed call leaves the previous value in
        /// place, so a caller reusing the instance must check Message before trusting these rows.
        /// </summary>
        public GetDeliveriesResponseTypeRow[] getDeliveriesResponseTypeRows { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }

        private readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public DeliveriesManagementNORDEMEXSapB1v1(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            var eCommerceDbContext = GetNORDEMEXDbContext();
            this.systemConfigurationRepository = new SystemConfigurationRepository(eCommerceDbContext);

            //set connection string for membership
            FieldInfo fi = Membership.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.NonPublic | BindingFlags.Instance);
            // The private field is looked up by name on the concrete provider type, and a provider
            // type without it yields null and keeps its own connection string. Membership.Provider
            // is static, so the change applies to every user of that provider in the process.
            if (fi != null)
                fi.SetValue(Membership.Provider, eCommerceConnectionString);

            //set connection string for role
            FieldInfo fi2 = Roles.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.NonPublic | BindingFlags.Instance);
            // The role provider follows the same rule as the membership provider above: it is
            // changed only when the field exists, and the change is process-wide.
            if (fi2 != null)
                fi2.SetValue(Roles.Provider, eCommerceConnectionString);
        }

        /// <summary>
        /// Makes one ODSUKGetDeliveries call for docEntry, sending the company code read from
        /// system configuration. Success is set to true on every return, including after a SOAP
        /// fault, an exception or a null reply, so failure shows only as non-empty HTML in Message.
        /// </summary>
        public Response GetDeliveries(string docEntry)
        {
            Response result = new Response();
            result.Success = false;
            GetDeliveriesType request = null;
            GetDeliveriesResponseType response = null;
            StringBuilder errorLogger = new StringBuilder();

            try
            {
                // Get sap service details
                NORDEMEXSapB1v1ServiceIntegation sapServiceIntegration = GetSapServiceIntegration();
                ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient clientNordemexServiceReference = null;
                clientNordemexServiceReference = sapServiceIntegration.GetNORDEMEXServiceReference();

                if (sapServiceIntegration != null)
                {
                    try
                    {
                        // The request is built inside the inner try, so a failure while reading
                        // the company code is reported as a failed ODSUKGetDeliveries request
                        // rather than by the outer handler.
                        request =
                                                new GetDeliveriesType()
                                                {
                                                    DocEntry = docEntry,
                                                    Company = GetCompanyCode(this.systemConfigurationRepository)
                                                };

                        response = clientNordemexServiceReference.ODSUKGetDeliveries(request);
                    }
                    catch (FaultException ex)
                    {
                        // A SOAP fault leaves response null, so the null-reply line below is added
                        // to Message after these two.
                        errorLogger.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex.Message + "</b></br>");
                        errorLogger.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + ex.Message);
                        logger.Error("SOAP Message Reason : " + ex.Reason?.ToString());
                    }
                    catch (Exception ex)
                    {
                        errorLogger.AppendLine("<b style='color: red;'>Failed ODSUKGetDeliveries request. " + ex.GetException() + "</b></br>");
                        logger.Error("Failed ODSUKGetDeliveries request. " + ex.GetException());
                    }

                    if (response != null)
                        getDeliveriesResponseTypeRows = response.GetDeliveriesResult;
                    else
                    {
                        errorLogger.AppendLine("<b style='color: red;'>ODSUKGetDeliveries : Response is null.</b></br>");
                        logger.Error("ODSUKGetDeliveries : Response is null");
                    }
                }
                else
                {
                    errorLogger.AppendLine("<b style='color: red;'>ODSUKGetDeliveries : Failed to get the Sap Service Reference. Please contact the administrator.</b></br>");
                    logger.Error("ODSUKGetDeliveries : Failed to get the Sap Service Reference. Please contact the administrator.");
                }
            }
            catch (Exception ex)
            {
                // Catches failures from obtaining the service integration or its client. The text
                // is kept in Message and the method still returns normally with Success true.
                errorLogger.AppendLine("<b style='color: red;'>ODSUKGetDeliveries Exception : " + ex.GetException() + "</b></br>");
                logger.Error("ODSUKGetDeliveries Exception : " + ex.GetException());
            }
            result.Message = errorLogger.ToString();
            result.Success = true;
            return result;
        }
    }
}
