/*
 * Fetches tracking IDs for one customer from the SAP Business One service and keeps the returned
 * rows on the instance. The constructor builds a system-configuration repository on the base
 * class's database context. It also points the Membership and Roles providers at the eCommerce
 * connection string. GetTrackingID clears the previous rows, sends the customer's card code and
 * the company code through the service client, and stores the result. Errors are logged and
 * collected as HTML lines in Message. Success means only that a response object came back.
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
    class TrackingManagementNORDEMEXSapB1v1 : ManagementBase
    {
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Cleared at the start of each GetTrackingID call, so after a call that got no response it
        /// is null rather than holding rows from an earlier customer.
        /// </summary>
        public GetTrackingIDResponseTypeRow[] getTrackingIDResponseTypeRows { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }

        public TrackingManagementNORDEMEXSapB1v1(string eCommerceConnectionString) : base(eCommerceConnectionString)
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
        /// to GetTrackingID from the DW, this method will invoke the ODSUKGetTrackingID service method.
        /// </summary>
        /// <param name="customerCode"></param>
        /// <returns></returns>
        public Response GetTrackingID(string customerCode)
        {
         

            Response response = new Response();
            response.Success = false;
            GetTrackingIDType getTrackingType = null;
            GetTrackingIDResponseType getTrackingResponse = null;
            getTrackingIDResponseTypeRows = null;
            StringBuilder sbMessage = new StringBuilder();
           

          

            try
            {
                // Failures while getting the integration helper or the client reference fall
                // through to the outer catch.
                NORDEMEXSapB1v1ServiceIntegation sapServiceIntegration = GetSapServiceIntegration();
                ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient serviceReference = null;
               
                serviceReference = sapServiceIntegration.GetNORDEMEXServiceReference();

                if (sapServiceIntegration != null)
                {
                   
                    try
                    {

                        // The company code is read from system configuration on every call, inside
                        // the inner try, so a failure reading it is reported as a failed
                        // ODSUKGetTrackingID request.
                        getTrackingType = new GetTrackingIDType
                        {
                            CardCode = customerCode,
                            Company = GetCompanyCode(systemConfigurationRepository)
                        };

                        // After any exception caught below, the response stays null, so the null
                        // branch further down adds its own line too.
                        getTrackingResponse = serviceReference.ODSUKGetTrackingID(getTrackingType);
                    }
                    catch (FaultException soapEx)
                    {
                        // FaultException is caught before Exception because it derives from it;
                        // Reason is read with a null-conditional.
                        sbMessage.AppendLine("<b style='color: red;'>SOAP Message Error : " + soapEx.Message + "</b></br>");
                        sbMessage.AppendLine("<b style='color: red;'>SOAP Message Reason : " + soapEx.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + soapEx.Message);
                        logger.Error("SOAP Message Reason : " + soapEx.Reason?.ToString());
                    
                    }
                    catch (Exception ex)
                    {
                        sbMessage.AppendLine("<b style='color: red;'>Failed ODSUKGetTrackingID request. " + ex.GetException() + "</b></br>");
                        logger.Error("Failed ODSUKGetTrackingID request. " + ex.GetException());
                    
                    }

                    if (getTrackingResponse != null)
                    {
                        // Assigned only on a non-null response. A failed call leaves the rows null.
                        getTrackingIDResponseTypeRows = getTrackingResponse.GetTrackingIDResult;
                     
                    }
                    else
                    {
                        // This line is also written after a caught exception, because the response
                        // is then still null.
                        sbMessage.AppendLine("<b style='color: red;'>ODSUKGetDeliveries : Response is null.</b></br>");
                        logger.Error("ODSUKGetDeliveries : Response is null");
                     
                    }

                }
                else
                {
                    sbMessage.AppendLine("<b style='color: red;'>ODSUKGetTrackingID : Failed to get the Sap Service Reference. Please contact the administrator.</b></br>");
                    logger.Error("ODSUKGetTrackingID : Failed to get the Sap Service Reference. Please contact the administrator.");
                  
                }
            }
            catch (Exception ex)
            {
                sbMessage.AppendLine("<b style='color: red;'>ODSUKGetTrackingID Exception : " + ex.GetException() + "</b></br>");
                logger.Error("ODSUKGetTrackingID Exception : " + ex.GetException());
            }
    
            // Example: a response with zero rows gives an empty Message, Success true and an empty
            // or null rows property. A fault gives three error lines, Success false and null rows.
            response.Message = sbMessage.ToString();
            // True only when the service returned a response; Message carries any errors.
            response.Success = getTrackingResponse != null;
            return response;
        }
    }
}
