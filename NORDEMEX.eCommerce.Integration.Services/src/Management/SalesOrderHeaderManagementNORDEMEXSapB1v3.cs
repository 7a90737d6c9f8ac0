/*
 * Fetches a customer's sales order headers from the SAP Business One integration service and keeps
 * the returned rows on the instance. The constructor builds a system-configuration repository on
 * its own context, which supplies the company code and the API order prefix sent with each
 * request. It also points the static Membership and Roles providers at the same connection string.
 * GetSalesOrderHeader3 makes one synchronous SOAP call and collects every error as an HTML line in
 * the returned Message, also writing it to the log.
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
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Utils;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    internal class SalesOrderHeaderManagementNORDEMEXSapB1v3 : ManagementBase
    {
        /// <summary>
        /// Rows of the last non-null reply, replaced as a whole each time such a reply arrives.
        /// </summary>
        public GetSalesOrderHead3ResponseTypeRow[] m_getSOrderHeadersResponseType { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }

        private readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public SalesOrderHeaderManagementNORDEMEXSapB1v3(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            var eCommerceDbContext = GetNORDEMEXDbContext();
            this.systemConfigurationRepository = new SystemConfigurationRepository(eCommerceDbContext);

            //set connection string for membership
            FieldInfo fi = Membership.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.NonPublic | BindingFlags.Instance);
            // The private field is looked up by name on the concrete provider type, and a provider
            // type without it keeps its own connection string. Membership.Provider is static, so
            // the change affects every user of that provider in the process.
            if (fi != null)
                fi.SetValue(Membership.Provider, eCommerceConnectionString);

            //set connection string for role
            FieldInfo fi2 = Roles.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.NonPublic | BindingFlags.Instance);
            // The role provider follows the same rule as the membership provider above.
            if (fi2 != null)
                fi2.SetValue(Roles.Provider, eCommerceConnectionString);
        }

        /// <summary>
        /// Success is true only when a reply arrived; failures appear as HTML in Message, and
        /// m_getSOrderHeadersResponseType keeps its earlier value when the call fails.
        /// </summary>
        public Response GetSalesOrderHeader3(string customer, string noOfMonths, string email)
        {
            Response result = new Response();
            result.Success = false;
            GetSalesOrderHead3Type request = null;
            GetSalesOrderHead3ResponseType response = null;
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
                        // The caller's values are sent unchanged: noOfMonths stays a string, and
                        // neither customer nor email is checked for null or empty before the call.
                        // CustomerID is not taken from the caller but from the API order prefix in
                        // system configuration.
                        request =
                                                new GetSalesOrderHead3Type()
                                                {
                                                    Company = GetCompanyCode(this.systemConfigurationRepository),
                                                    MonthsOfHistory = noOfMonths,
                                                    CustomerAccount = customer,
                                                    Email = email,
                                 CustomerID = GetAPIOrderPrefix(this.systemConfigurationRepository)
                                                };

                        response = clientNordemexServiceReference.ODSUKGetSalesOrderHead3(request);
                    }
                    catch (FaultException ex)
                    {
                        // A SOAP fault leaves response null, so the null-reply line below is also
                        // added and Success ends false.
                        errorLogger.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex.Message + "</b></br>");
                        errorLogger.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + ex.Message);
                        logger.Error("SOAP Message Reason : " + ex.Reason?.ToString());
                    }
                    catch (Exception ex)
                    {
                        // Appending the exception itself puts its full text, including the stack
                        // trace, into the HTML message.
                        errorLogger.AppendLine("<b style='color: red;'>Failed ODSUKGetSalesOrderHead3 request. " + ex + "</b></br>");
                        logger.Error("Failed ODSUKGetSalesOrderHead3 request. " + ex);
                    }

                    if (response != null)
                    {
                        m_getSOrderHeadersResponseType = response.GetSalesOrderHead3Result;
                    }
                    else
                    {
                        errorLogger.AppendLine("<b style='color: red;'>Response is null.</b></br>");
                        logger.Error("Response is null");
                    }
                }
                else
                {
                    errorLogger.AppendLine("<b style='color: red;'>Failed to get the Sap Service Reference. Please contact the administrator.</b></br>");
                    logger.Error("Failed to get the Sap Service Reference. Please contact the administrator.");
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the inner try, such as obtaining the service
                // integration. This log call passes the exception as a separate argument, so
                // log4net records it alongside the message.
                errorLogger.AppendLine("<b style='color: red;'>" + ex + "</b></br>");
                logger.Error("Exception : ", ex);
            }
            result.Message = errorLogger.ToString();
            result.Success = response != null;
            return result;
        }
    }
}
