/*
 * Retrieves promotion sales order headers for one customer from the SAP Business One service and
 * keeps the returned rows on the instance. The constructor builds a system-configuration
 * repository on the base class's database context. It also points the Membership and Roles
 * providers at the eCommerce connection string. GetSalesOrderHeadPromo sends the company code,
 * months of history, customer account and order reference through the service client and stores
 * the result rows. Errors are logged and collected as HTML lines in Message, and Success is
 * derived from whether any such line was written.
 */
using log4net;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Utils;
using System;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Web.Security;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    class PromoGetSalesOrderManagementNORDEMEXSapB1v1 : ManagementBase
    {
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Rows from the last call that got a response. A call is not reset first, so a failed call
        /// leaves earlier rows in place.
        /// </summary>
        public GetOrderHeadPromoResponseTypeRow[] getOrderHeadPromoResponseTypeRow { get; set; }

        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }

        public PromoGetSalesOrderManagementNORDEMEXSapB1v1(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            var nordemexDbContext = GetNORDEMEXDbContext();
            systemConfigurationRepository = new SystemConfigurationRepository(nordemexDbContext);
            // Reflection writes the provider's private connection string field so membership
            // lookups use the eCommerce database. If the field is not found, the provider is left
            // unchanged.
            FieldInfo fi = Membership.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.Instance | BindingFlags.NonPublic);
            if (fi != null)
                fi.SetValue(Membership.Provider, eCommerceConnectionString);

            // The role provider is redirected the same way, independently of the membership
            // provider.
            FieldInfo rp = Roles.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.Instance | BindingFlags.NonPublic);
            if (rp != null)
                rp.SetValue(Roles.Provider, eCommerceConnectionString);
        }

        /// <summary>
        /// To get the sales order Head from the DW, this method will invoke the ODSUKGetOrderHeadPromo service method.
        /// </summary>
        /// <param name="customerCode"></param>
        /// <param name="customerOrderReference"></param>
        /// <param name="noOfMonths"></param>
        /// <param name="email"></param>
        /// <returns></returns>
        public Response GetSalesOrderHeadPromo(string customerCode, string customerOrderReference, string noOfMonths, string email)
        {

            Response response = new Response();
            response.Success = false;
            GetOrderHeadPromoType getOrderHeadPromoType = null;
            GetOrderHeadPromoResponseType getOrderHeadPromoResponseType = null;
            StringBuilder sbMessage = new StringBuilder();



            try
            {

                // Failures while getting the integration helper or the client reference are
                // handled by the outer catch.
                NORDEMEXSapB1v1ServiceIntegation sapServiceIntegration = GetSapServiceIntegration();

                ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient serviceReference = null;
                serviceReference = sapServiceIntegration.GetNORDEMEXServiceReference();

                if (sapServiceIntegration != null)
                {

                    try
                    {

                        // The company code is read from system configuration on each call, inside
                        // the inner try, so a failure reading it is reported as a failed
                        // ODSUKGetOrderHeadPromo request.
                        getOrderHeadPromoType = new GetOrderHeadPromoType
                        {
                            Company = GetCompanyCode(systemConfigurationRepository),
                            MonthsOfHistory = noOfMonths,
                            CustomerAccount = customerCode,
                            Email = "",//hardcoded empty value 
                            CustomerOrderReference = customerOrderReference
                        };

                        // The call has its own try, so a caught exception leaves the response
                        // null. The null branch below then adds its own line as well.
                        getOrderHeadPromoResponseType = serviceReference.ODSUKGetOrderHeadPromo(getOrderHeadPromoType);


                    }
                    catch (FaultException soapEx)
                    {
                        // FaultException is caught before Exception because it derives from it.
                        // Reason is read with a null-conditional, so a missing reason adds an
                        // empty text.
                        sbMessage.AppendLine("<b style='color: red;'>SOAP Message Error : " + soapEx.Message + "</b></br>");
                        sbMessage.AppendLine("<b style='color: red;'>SOAP Message Reason : " + soapEx.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + soapEx.Message);
                        logger.Error("SOAP Message Reason : " + soapEx.Reason?.ToString());
                    }
                    catch (Exception ex)
                    {
                        sbMessage.AppendLine("<b style='color: red;'>Failed ODSUKGetOrderHeadPromo request. " + ex.GetException() + "</b></br>");
                        logger.Error("Failed ODSUKGetOrderHeadPromo request. " + ex.GetException());

                    }

                    if (getOrderHeadPromoResponseType != null)
                    {
                        getOrderHeadPromoResponseTypeRow = getOrderHeadPromoResponseType.GetOrderHeadPromoResult;
                    }
                    else
                    {
                        sbMessage.AppendLine("<b style='color: red;'>ODSUKGetOrderHeadPromo : Response is null.</b></br>");
                        logger.Error("ODSUKGetOrderHeadPromo : Response is null");
                    }

                }
                else
                {
                    sbMessage.AppendLine("<b style='color: red;'>ODSUKGetOrderHeadPromo : Failed to get the Sap Service Reference. Please contact the administrator.</b></br>");
                    logger.Error("ODSUKGetOrderHeadPromo : Failed to get the Sap Service Reference. Please contact the administrator.");
                }
            }
            catch (Exception ex)
            {
                sbMessage.AppendLine("<b style='color: red;'>ODSUKGetOrderHeadPromo Exception : " + ex.GetException() + "</b></br>");
                logger.Error("ODSUKGetOrderHeadPromo Exception : " + ex.GetException());
            }

            // Example: a SOAP fault adds two fault lines plus the "Response is null" line, so
            // Message has three lines and Success becomes false. A response with zero rows adds no
            // line and gives Success true.
            response.Message = sbMessage.ToString();
            // Success is true only when no error line was recorded in Message.
            response.Success = sbMessage.Length == 0;
            return response;
        }
    }
}
