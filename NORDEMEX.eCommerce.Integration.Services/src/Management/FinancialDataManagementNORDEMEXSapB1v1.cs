/*
 * Fetches financial data for one customer from the SAP Business One web service and keeps the
 * returned rows on the instance. The constructor builds a system-configuration repository on the
 * base class's database context. It also points the Membership and Roles providers at the
 * eCommerce connection string. GetFinancialData reads the company code from system configuration
 * and sends it with the customer code through the service client. It stores the result rows in a
 * public property and does not throw; failures are logged and gathered as HTML lines in the
 * returned Response.Message.
 */
using log4net;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Utils;
using System;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Web.Security;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    class FinancialDataManagementNORDEMEXSapB1v1 : ManagementBase
    {
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Holds the rows of the last call that got a response. GetFinancialData does not clear it
        /// first, so after a failed call it still holds earlier rows, or null if no call has
        /// succeeded.
        /// </summary>
        public GetFinancialDataResponseTypeRow[] getFinancialDataResponseTypeRow { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }

        public FinancialDataManagementNORDEMEXSapB1v1(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            var nordemexDbContext = GetNORDEMEXDbContext();
            systemConfigurationRepository = new SystemConfigurationRepository(nordemexDbContext);
           
            // Reflection writes the provider's private connection string field so membership
            // lookups use the eCommerce database. If the provider type has no such field, GetField
            // returns null and the provider is left unchanged.
            FieldInfo fi = Membership.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.Instance | BindingFlags.NonPublic);
            if (fi != null)
                fi.SetValue(Membership.Provider, eCommerceConnectionString);

            // The role provider is redirected the same way, independently of the membership
            // provider, so one can be changed while the other is skipped.
            FieldInfo rp = Roles.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.Instance | BindingFlags.NonPublic);
            if (rp != null)
                rp.SetValue(Roles.Provider, eCommerceConnectionString);
        }

      


        public Response GetFinancialData(string customerCode)
        {
           

            Response response = new Response();
            response.Success = false;
            GetFinancialDataType getFinancialData = null;
            GetFinancialDataResponseType getFinancialResponse = null;
            StringBuilder sbMessage = new StringBuilder();
          

          

            try
            {
                // Failures while getting the integration helper or the client reference are not
                // caught here; they fall through to the outer catch at the end of the method.
                NORDEMEXSapB1v1ServiceIntegation sapServiceIntegration = GetSapServiceIntegration();
                ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient serviceReference = null;
               
                serviceReference = sapServiceIntegration.GetNORDEMEXServiceReference();

                if (sapServiceIntegration != null)
                {
                   

                    try
                    {

                        // The company code is read from system configuration on every call, inside
                        // the inner try, so a failure reading it is reported as a failed
                        // ODSUKGetFinancialData request.
                        getFinancialData = new GetFinancialDataType
                        {
                            Company = GetCompanyCode(systemConfigurationRepository),
                            BPCode = customerCode
                        };

                        // The call has its own try so that an error is recorded and flow still
                        // reaches the null check below. After any caught exception the response
                        // stays null, so the message gets one more line saying the response is
                        // null.
                        getFinancialResponse = serviceReference.ODSUKGetFinancialData(getFinancialData);
                    }
                    catch (FaultException soapEx)
                    {
                        // FaultException derives from Exception, so it must be caught first to get
                        // the SOAP message and reason; Reason is read with a null-conditional so a
                        // missing reason adds an empty text.
                        sbMessage.AppendLine("<b style='color: red;'>SOAP Message Error : " + soapEx.Message + "</b></br>");
                        sbMessage.AppendLine("<b style='color: red;'>SOAP Message Reason : " + soapEx.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + soapEx.Message);
                        logger.Error("SOAP Message Reason : " + soapEx.Reason?.ToString());
                       
                    }
                    catch (Exception ex)
                    {
                        sbMessage.AppendLine("<b style='color: red;'>Failed ODSUKGetFinancialData request. " + ex.GetException() + "</b></br>");
                        logger.Error("Failed ODSUKGetFinancialData request. " + ex.GetException());
                        
                    }

                    

                    if (getFinancialResponse != null)
                    {
                        getFinancialDataResponseTypeRow = getFinancialResponse.GetFinancialDataResult;
                       
                    }
                    else
                    {
                        sbMessage.AppendLine("<b style='color: red;'>ODSUKGetFinancialData : Response is null.</b></br>");
                        logger.Error("ODSUKGetFinancialData : Response is null");
                     
                    }
                }
                else
                {
                    sbMessage.AppendLine("<b style='color: red;'>ODSUKGetFinancialData : Failed to get the Sap Service Reference. Please contact the administrator.</b></br>");
                    logger.Error("ODSUKGetFinancialData : Failed to get the Sap Service Reference. Please contact the administrator.");
                   
                }
            }
            catch (Exception ex)
            {
                sbMessage.AppendLine("<b style='color: red;'>ODSUKGetFinancialData Exception : " + ex.GetException() + "</b></br>");
                logger.Error("ODSUKGetFinancialData Exception : " + ex.GetException());
            }

            response.Message = sbMessage.ToString();
            // Success is true on every path, even when error lines were recorded. Callers tell a
            // failed call apart by a non-empty Message or by unchanged rows.
            response.Success = true;
            return response;
        }


    }
}
