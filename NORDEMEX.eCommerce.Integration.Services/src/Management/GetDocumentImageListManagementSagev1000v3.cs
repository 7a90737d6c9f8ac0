/*
 * Asks the Sage 1000 v3 SOAP service for the image list of one document number and keeps the
 * returned rows on the instance. GetDocumentImageList gets a service client from the integration
 * helper, wraps the document number in a request and sends it. A SOAP fault is logged apart from
 * any other exception. A non-null reply is the only path that stores rows and marks the Response
 * successful. Each outcome is written both to log4net and, as red HTML fragments, to the inherited
 * MessageLog. That log's text is returned as the Response message.
 */
using System;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Web.Security;

using log4net;

using NORDEMEX.eCommerce;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v3;
using System.Reflection;
using System.Web;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// m_GetDocumentImageListResponseType is assigned only when a reply arrives, so a failed call
    /// leaves whatever rows an earlier call stored.
    /// </summary>
    internal class GetDocumentImageListManagementSagev1000v3 : ManagementBase
    {
        public ArrayOfGetDocumentImageListResponseTypeRowRow[] m_GetDocumentImageListResponseType { get; set; }
        readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public GetDocumentImageListManagementSagev1000v3(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            
        }

        /// <summary>
        /// Success ends true only when the service returned a non-null reply and reading its result
        /// did not throw; in every other case it stays or is reset to false.
        /// </summary>
        public Response GetDocumentImageList( string docNum)
        {
            Response response = new Response();
            response.Success = false;

            GetDocumentImageListRequest m_request = null;
            GetDocumentImageListResponse m_reply = null;

            try
            {
                Sagev1000v3ServiceIntegration m_Sage1000V3ServiceIntegration = GetSagev1000v3Integration();
                ServiceClient m_Sage1000V3ServiceClient = null;
                m_Sage1000V3ServiceClient = m_Sage1000V3ServiceIntegration.GetSage1000v3ServiceReference();

                // A null client skips the request entirely and falls to the final else branch,
                // which reports that no service reference could be obtained.
                if (m_Sage1000V3ServiceClient != null)
                {
                    try
                    {
                        
                        GetDocumentImageListType m_GetDocumentImageListType = new GetDocumentImageListType()
                        {
                            DocNum = docNum
                        };

                        m_request = new GetDocumentImageListRequest()
                        {
                            GetDocumentImageList = m_GetDocumentImageListType
                        };

                        m_reply = m_Sage1000V3ServiceClient.GetDocumentImageList(m_request);
                    }
                    catch (System.ServiceModel.FaultException ex1)
                    {
                        // The fault handler comes before the general one so that the fault's
                        // Reason text is recorded too; both handlers leave m_reply null.
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex1.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex1.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + ex1.Message);
                        logger.Error("SOAP Message Reason : " + ex1.Reason?.ToString());
                    }
                    catch (Exception ex2)
                    {
                        logger.Error("Failed GetDocumentImageList request. " + ex2?.ToString());
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetDocumentImageList request." + ex2?.ToString() + "</b></br>");
                    }

                    // A null reply covers both a call that threw above and a service that returned
                    // nothing, so a failed call logs its exception and then also this null-reply
                    // message.
                    if (m_reply != null)
                    {
                        response.Success = true;

                        // If docImageResponse is null this read throws after Success was already
                        // set to true; the outer catch handles that case.
                        m_GetDocumentImageListResponseType = m_reply.docImageResponse.GetDocumentImageListResult;

                        CommonUtils commonUtils = GetCommonUtils();
                        string docResult = commonUtils.ObjectToXmlString(m_GetDocumentImageListResponseType);
                    }
                    else
                    {
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetDocumentImageList request. Reply is null.</b></br>");
                        logger.Error("Failed GetDocumentImageList request. Reply is null.");
                    }
                }
                else
                {
                    MessageLog.AppendLine("<b style='color: red;'>Failed to get the sage Service Reference. Please contact the administrator.</b></br>");
                    logger.Error("Failed to get the sage Service Reference. Please contact the administrator. ");
                }
            }
            catch (Exception ex)
            {
                MessageLog.AppendLine("<b style='color: red;'> " + ex?.ToString() + "</b><br>");
                logger.Error("Exception :  " + ex?.ToString());
                // Resets the flag because an exception raised while reading the reply comes after
                // Success has already been set to true.
                response.Success = false;
            }

            // Message carries the full text of MessageLog, HTML tags included.
            response.Message = MessageLog.ToString();
            return response;
        }

    }

}
