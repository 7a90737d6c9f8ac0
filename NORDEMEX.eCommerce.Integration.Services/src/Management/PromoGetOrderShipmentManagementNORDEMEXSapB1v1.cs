/*
 * Fetches promotional order shipments for a customer from the remote SOAP service and exposes the
 * reply rows on getOrderShipPromoResponseTypeRow. The constructor builds a system-configuration
 * repository for the company code. Where the private _sqlConnectionString field exists, it also
 * uses reflection to redirect the current Membership and Roles providers to the given connection
 * string. GetOrderShipmentsPromo builds a GetOrderShipPromoType request, gathers HTML-formatted
 * errors in a StringBuilder, and sets Success from whether any reply came back.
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
    internal class PromoGetOrderShipmentManagementNORDEMEXSapB1v1 : ManagementBase
    {
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Assigned only when a reply arrives and not reset beforehand, so after a failed call it
        /// still holds the rows of an earlier successful one.
        /// </summary>
        public GetOrderShipPromoResponseTypeRow[] getOrderShipPromoResponseTypeRow { get; set; }

        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }

        /// <summary>
        /// The providers changed here are static, process-wide instances, so every later Membership
        /// or Roles call in the process uses the new connection string.
        /// </summary>
        public PromoGetOrderShipmentManagementNORDEMEXSapB1v1(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            var nordemexDbContext = GetNORDEMEXDbContext();
            systemConfigurationRepository = new SystemConfigurationRepository(nordemexDbContext);

            //Change Database (Immediate deployment is impossible. Deployed jobs are automatically stoppped)
            var _sqlConnectionStringProvider = Membership.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.NonPublic | BindingFlags.Instance);
            // When the provider type lacks that private instance field, GetField yields null and
            // the provider is not touched.
            if (_sqlConnectionStringProvider != null)
                _sqlConnectionStringProvider.SetValue(Membership.Provider, eCommerceConnectionString);

            var _sqlConnectionStringRoleProvider = Roles.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.NonPublic | BindingFlags.Instance);
            if (_sqlConnectionStringRoleProvider != null)
                _sqlConnectionStringRoleProvider.SetValue(Roles.Provider, eCommerceConnectionString);
        }

        /// <summary>
        /// The arguments go to the service unchanged as strings; noOfMonths is neither parsed nor
        /// validated here.
        /// </summary>
        public Response GetOrderShipmentsPromo(string customerCode, string customerOrderReference, string noOfMonths)
        {
            Response response = new Response();
            response.Success = false;

            GetOrderShipPromoType request = null;
            GetOrderShipPromoResponseType reply = null;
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
                        // Unlike the invoice-line request, the customer code is sent in CardCode.
                        request = new GetOrderShipPromoType
                        {
                            Company = this.GetCompanyCode(systemConfigurationRepository),
                            CardCode = customerCode,
                            CustomerOrderReference = customerOrderReference,
                            MonthsOfHistory = noOfMonths
                        };

                        reply = evbelorService.ODSUKGetOrderShipPromo(request);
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
                        sb.AppendLine("<b style='color: red;'>Failed ODSUKGetOrderShipPromo request. " + ex.GetException() + "</b></br>");
                        logger.Error("Failed ODSUKGetOrderShipPromo request. " + ex.GetException());
                    }

                    if (reply != null)
                    {
                        getOrderShipPromoResponseTypeRow = reply.GetOrderShipPromoResult;
                    }
                    else
                    {
                        sb.AppendLine("<b style='color: red;'>ODSUKGetOrderShipPromo : Response is null.</b></br>");
                        logger.Error("ODSUKGetOrderShipPromo : Response is null");
                    }
                }
                else
                {
                    sb.AppendLine("<b style='color: red;'>ODSUKGetOrderShipPromo : Failed to get the Sap Service Reference. Please contact the administrator.</b></br>");
                    logger.Error("ODSUKGetOrderShipPromo : Failed to get the Sap Service Reference. Please contact the administrator.");
                }
            }
            catch (Exception ex)
            {
                sb.AppendLine("<b style='color: red;'>ODSUKGetOrderShipPromo Exception : " + ex.GetException() + "</b></br>");
                logger.Error("ODSUKGetOrderShipPromo Exception : " + ex.GetException());
            }

            // Only error text is collected, so Message is empty when the call succeeds.
            response.Message = sb.ToString();
            // Success is true only when a reply arrived; it is false on a fault, a null reply or a
            // missing service. Callers can check Message for details.
            response.Success = reply != null;
            return response;
        }
    }
}
