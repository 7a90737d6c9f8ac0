/*
 * Fetches the document link rows for one document from the SAP B1 integration service and keeps
 * them on the instance for the caller to read. The constructor builds a system configuration
 * repository on the base class's database context, and that repository supplies the company code
 * sent with each request. GetDocumentImageList gets a service client, sends a GetDocLinks request
 * and stores the reply rows in m_getDocumentImageListResponseTypeRow. It returns a Response whose
 * text is the MessageLog contents. Errors at each step are caught and written both as HTML lines
 * to MessageLog and to log4net, and their only effect on Success is to leave the reply null.
 */
using log4net;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using System;
using System.Reflection;
using System.Text;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    internal class DocumentImageListManagementNORDEMEXSapB1v1 : ManagementBase
    {
        /// <summary>
        /// Logger named after this class, found through reflection on the running method's
        /// declaring type.
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Rows of the most recent non-null reply. A call whose reply is null does not clear it, so
        /// rows from an earlier call stay visible.
        /// </summary>
        public GetDocLinksResponseTypeRow[] m_getDocumentImageListResponseTypeRow { get; set; }

        /// <summary>
        /// Used only to read the company code that goes into each request.
        /// </summary>
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }

        public DocumentImageListManagementNORDEMEXSapB1v1(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            NORDEMEXDbContext nordemexDbContext = GetNORDEMEXDbContext();

            systemConfigurationRepository = new SystemConfigurationRepository(nordemexDbContext);
        }

        /// <summary>
        /// Returns Success = true only when a reply arrived; the rows are then in
        /// m_getDocumentImageListResponseTypeRow.
        /// </summary>
        public Response GetDocumentImageList(string docNum)
        {
            Response message = new Response();
            message.Success = false;
            message.Message = "GetDocumentImageList operation failed";

            // Both stay null on every failure path, and the final Success flag depends only on
            // whether the reply was assigned.
            GetDocLinksType getDocumentImageListType = null;
            GetDocLinksResponseType getDocumentImageListResponseType = null;


            StringBuilder info = new StringBuilder();

            try
            {
                // Uses GetNordemexServiceIntegration, while the stock classes use
                // GetSapServiceIntegration for the same client type.
                NORDEMEXSapB1v1ServiceIntegation nordemexService = GetNordemexServiceIntegration();

                ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient serviceReference = null;
                serviceReference = nordemexService.GetNORDEMEXServiceReference();

                if (serviceReference != null)
                {
                    try
                    {
                        // DocEntry in the request carries the docNum argument unchanged, and
                        // Company comes from system configuration.
                        getDocumentImageListType = new GetDocLinksType()
                        {
                            DocEntry = docNum,
                            Company = GetCompanyCode(systemConfigurationRepository)
                        };

                        getDocumentImageListResponseType = serviceReference.ODSUKGetDocLinks(getDocumentImageListType);

                    }
                    catch (System.ServiceModel.FaultException ex)
                    {
                        // A SOAP fault leaves the reply null, so the call ends with Success false
                        // and these two lines in the returned text.
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex.Reason + "</b></br>");

                        logger.Error("SOAP Message Error : " + ex.Message);
                        logger.Error("SOAP Message Reason : " + ex.Reason);
                    }
                    catch (Exception ex)
                    {
                        message.Message = "Failed ZGetDocumentImageList request. Please check if the SAP Integration Service is Active." + ex;
                        logger.Info("Failed ZGetDocumentImageList request. Please check if the SAP Integration Service is Active.", ex);
                    }

                    if (getDocumentImageListResponseType != null)
                    {
                        m_getDocumentImageListResponseTypeRow = getDocumentImageListResponseType.GetDocLinksResult;
                    }
                    else
                    {
                        // Reached after a caught exception as well as when the service itself
                        // returns null, so one failure can add two entries.
                        MessageLog.AppendLine("<b style='color: red;'>Response is null.</b></br>");
                        logger.Error("Response is null");
                    }
                }
                else
                {
                    MessageLog.AppendLine("<b style='color: red;'>Failed to get the Sap Service Reference. Please contact the administrator.</b></br>");
                    logger.Error("Failed to get the Sap Service Reference. Please contact the administrator.");
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the request itself, such as getting the integration or
                // its client.
                MessageLog.AppendLine("<b style='color: red;'>" + ex + "</b></br>");
                logger.Error("Exception : ", ex);
            }

            // The returned text is whatever MessageLog holds; this method appends to it but does
            // not clear it.
            message.Message = MessageLog.ToString();
            message.Success = getDocumentImageListResponseType != null;

            return message;
        }
    }
}
