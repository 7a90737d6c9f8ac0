/*
 * Fetches a customer's sales-analysis rows from the remote ERP SOAP service and keeps them on the
 * instance for the caller to read after the call. The constructor builds a system-configuration
 * repository on the base class's database context. It then uses reflection to point the ASP.NET
 * Membership and Roles providers' private connection-string field at the same connection string,
 * where that field exists. GetSalesAnalysis3 reads the company code and API order prefix from that
 * repository and sends the request. It returns a Response that is successful only when a reply
 * arrives, with errors written both to log4net and to the shared HTML MessageLog, whose text
 * becomes the Response message.
 */
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using System;
using System.Linq;
using System.Web;
using System.Reflection;
using System.Web.Security;
using log4net;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    class SalesAnalysisManagementODSSSapB1v1 : ManagementBase
    {
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        private readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Assigned only when GetSalesAnalysis3 receives a non-null reply, so after a failed call
        /// it still holds whatever an earlier call left; check Success before reading it.
        /// </summary>
        public GetSalesAnalysis3ResponseTypeRow[] m_getSalesAnalysisResponseType { get; set; }

        #region Constructor
        public SalesAnalysisManagementODSSSapB1v1(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            var context = GetNORDEMEXDbContext();
            systemConfigurationRepository = new SystemConfigurationRepository(context);
            //Set Membership.Provider for Web Application Only
            var apip = Membership.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.Instance | BindingFlags.NonPublic);
            if (apip != null) apip.SetValue(Membership.Provider, eCommerceConnectionString);

            //Set Roles.Provider for Web Application Only
            var rp = Roles.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.Instance | BindingFlags.NonPublic);
            if (rp != null) rp.SetValue(Roles.Provider, eCommerceConnectionString);
        }
        #endregion

        #region GetSalesAnalysis3
        /// <summary>
        /// This is the function for getting sales analysis from NORDEMEX SAP system
        /// </summary>
        /// <param name="customer" type="string">
        ///   <para>
        ///  customer for which the sales analysis should be taken
        ///  </para>
        /// </param>
        /// <param name="noOfMonths" type="string">
        ///   <para>
        ///  no fo months
        ///  </para>
        /// </param>
        /// <returns>
        /// Response
        /// </returns>
        public Response GetSalesAnalysis3(string customer, string noOfMonths)
        {
            var response = new Response();
            // Success is set true in only one place, on a non-null reply, so every other path,
            // including caught exceptions, reports failure.
            response.Success = false;
            try
            {
                GetSalesAnalysis3Type m_getSalesAnalysisRequestType = null;
                GetSalesAnalysis3ResponseType m_getSalesAnalysisConfirmationResponse = null;
                NORDEMEXSapB1v1ServiceIntegation nordemexServiceConfiguration = GetNordemexServiceIntegration();
                ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient serviceSequence = null;
                serviceSequence = nordemexServiceConfiguration.GetNORDEMEXServiceReference();

                if (nordemexServiceConfiguration != null)
                {
                    try
                    {
                        // Company and CustomerID both come from system configuration; noOfMonths
                        // is passed through as text without parsing or range checking.
                        m_getSalesAnalysisRequestType = new GetSalesAnalysis3Type() { Company = GetCompanyCode(systemConfigurationRepository), MonthsOfHistory = noOfMonths, CustomerAccount = customer, CustomerID = GetAPIOrderPrefix(systemConfigurationRepository) };
                        m_getSalesAnalysisConfirmationResponse = serviceSequence.ODSUKGetSalesAnalysis3(m_getSalesAnalysisRequestType);
                    }
                    catch (System.ServiceModel.FaultException ex)
                    {
                        // The inner catches swallow the error, so the reply stays null and the
                        // check below also logs "Response is null" for the same failure.
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex.Reason + "</b></br>");
                        logger.Error("SOAP Message Error : " + ex.Message);
                        logger.Error("SOAP Message Reason : " + ex.Reason);
                    }
                    catch (Exception ex)
                    {
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetSalesAnalysis3 request. " + ex + "</b></br>");
                        logger.Error("Failed ZGetSOrderLines request. " + ex);
                    }
                    // A null reply covers both a call that threw and a service that returned
                    // nothing.
                    if (m_getSalesAnalysisConfirmationResponse != null)
                    {
                        response.Success = true;
                        m_getSalesAnalysisResponseType = m_getSalesAnalysisConfirmationResponse.GetSalesAnalysis3Result;
                    }
                    else
                    {
                        MessageLog.AppendLine("<b style='color: red;'> Response is null.</b><br>");
                        logger.Error("Response is null.");
                    }
                }
                else
                {
                    MessageLog.AppendLine("Failed to get the Sap Service Reference. Please contact the administrator.");
                    logger.Error(response.Message);
                }

            }
            catch (Exception ex)
            {
                MessageLog.AppendLine("<b style='color: red;'> " + ex + "</b><br>");
                logger.Error("Exception : ", ex);
            }
            // MessageLog belongs to the base class and is not cleared in this method, so the
            // message is its whole current text.
            response.Message = MessageLog.ToString();
            return response;
        }
        #endregion
    }
}
