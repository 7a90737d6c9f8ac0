/*
 * Fetches a customer's sales transactions through the NORDEMEXSapB1v1 web service client and keeps
 * the returned rows on the instance. The constructor builds a system configuration repository from
 * the base class's database context, which later supplies the company code. It also points the
 * Membership and Roles providers at the eCommerce connection string by reflection.
 * GetSalesTransaction builds the request from the customer, months of history and company code,
 * calls ODSUKGetSalesTrans, and stores the rows in m_getSalesTransactionsResponseType. Messages
 * are collected in a local builder, so the returned text covers only that call.
 */
using System.Configuration.Provider;
using System.ServiceModel;
using System;
using System.Web.Security;
using System.Text;
using System.Reflection;
using log4net;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Integration.Services.Helpers;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    using Common = NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
    class SalesTransactionManagementNORDEMEXSapB1v1 : ManagementBase
    {
        public Common.GetSalesTransResponseTypeRow[] m_getSalesTransactionsResponseType { get; set; }
        readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Created once in the constructor and read on every GetSalesTransaction call to supply the
        /// company code.
        /// </summary>
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        public SalesTransactionManagementNORDEMEXSapB1v1(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            var dbContext = GetNORDEMEXDbContext();
            systemConfigurationRepository = new SystemConfigurationRepository(dbContext);
            //Explicitly set the connection string to fix the issue related to Roles / Membership classes
            FieldInfo fiMembershipConnectString = Membership.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.NonPublic | BindingFlags.Instance);
            if (fiMembershipConnectString != null)
                fiMembershipConnectString.SetValue(Membership.Provider, eCommerceConnectionString);

            FieldInfo fiRoleConnectString = Roles.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.NonPublic | BindingFlags.Instance);
            if (fiRoleConnectString != null)
                fiRoleConnectString.SetValue(Roles.Provider, eCommerceConnectionString);
        }
        public Response GetSalesTransaction(string customer, string noOfMonths)
        {
            Response response = new Response();
            response.Success = false;
            Common.GetSalesTransType getSalesTransactions = null;
            Common.GetSalesTransResponseType getSalesTransactionsResponse = null;
            // A local builder, unlike the base MessageLog used by the Sage classes, so Message
            // never carries text from earlier calls.
            StringBuilder messageLog = new StringBuilder();

            try
            {
                NORDEMEXSapB1v1ServiceIntegation nordemexServiceIntegration = GetNordemexServiceIntegration();
                Common.ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient NORDEMEXClient = null;
                NORDEMEXClient = nordemexServiceIntegration.GetNORDEMEXServiceReference();
                if (NORDEMEXClient != null)
                {
                    // GetCompanyCode runs inside this try, so a failure while reading the company
                    // code is logged as a failed request rather than reaching the outer catch.
                    try
                    {

                        //Calling GetSalesTransactions
                        getSalesTransactions = new Common.GetSalesTransType()
                        {
                            CustomerAccount = customer,
                            MonthsOfHistory = noOfMonths,
                            Company = GetCompanyCode(systemConfigurationRepository)
                        };
                        getSalesTransactionsResponse = NORDEMEXClient.ODSUKGetSalesTrans(getSalesTransactions);
                    }
                    catch (FaultException ex)
                    {
                        messageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex.Message + "</b></br>");
                        messageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex.Reason + "</b></br>");
                        logger.Error("SOAP Message Error : " + ex.Message);
                        logger.Error("SOAP Message Reason : " + ex.Reason);
                    }
                    catch (Exception exc)
                    {
                        messageLog.AppendLine("<b style='color: red;'>Failed ZGetSalesTransactions request. " + exc + "</b></br>");
                        logger.Error("Failed ZGetSalesTransactions request. " + exc);
                    }
                    //Check webservice respond or not.
                    if (getSalesTransactionsResponse != null )
                    {
                            // Rows from an earlier successful call stay in place when a later call
                            // gets no reply.
                            m_getSalesTransactionsResponseType = getSalesTransactionsResponse.GetSalesTransResult;
                    }
                    else
                    {
                        messageLog.AppendLine("<b style='color: red;'>Response is null.</b></br>");
                        logger.Error("Response is null");
                    }
                }
                else
                {
                    messageLog.AppendLine("<b style='color: red;'>Failed to get the Sap Service Reference. Please contact the administrator.</b></br>");
                    logger.Error("Failed to get the Sap Service Reference. Please contact the administrator.");
                }
            }
            catch (Exception ex)
            {
                messageLog.AppendLine("<b style='color: red;'>" + ex + "</b></br>");
                // This log4net overload takes the exception as a separate argument, so its details
                // are logged alongside the text.
                logger.Error("Exception : ", ex);
            }
            response.Message = messageLog.ToString();
            // Success depends only on whether a reply object came back, not on its contents, so an
            // empty row array still counts as success.
            response.Success = getSalesTransactionsResponse != null;
            return response;
        }
    }
}
