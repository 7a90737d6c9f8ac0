/*
 * Requests the image list for one document number from the Sage 1000 web service and keeps the
 * returned rows in a public property. GetDocumentImageList builds the nested request, calls the
 * client, and reports every failure through MessageLog, whose text becomes the response message.
 * The method does no database work.
 */
using System;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v4;
using System.Data.Entity;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    class GetDocumentImageListManagementSagev1000v4:ManagementBase
    {
        readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region Members
        /// <summary>
        /// Rows from the last reply that was received. A failed call leaves the previous value in
        /// place.
        /// </summary>
        public ArrayOfGetDocumentImageListResponseTypeRowRow[] m_GetDocumentImageListResponseType { get; set; }
        #endregion

        /// <summary>
        /// Only passes the connection string to ManagementBase, and no repositories are created.
        /// </summary>
        public GetDocumentImageListManagementSagev1000v4(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {}

        /// <summary>
        /// Errors are reported through Message, and Success is true only when a reply was
        /// received and processed.
        /// </summary>
        public Helpers.Response GetDocumentImageList(string docNum)
        {

            Helpers.Response response = new Helpers.Response();
            response.Success = false;

            GetDocumentImageListRequest request = null;
            GetDocumentImageListResponse reply = null;
            

            try
            {
                //  call ServiceClient
                Helpers.Sagev1000v4ServiceIntegration sagev1000IntegrationClass = GetSagev1000v4Integration();
                ServiceClient client = null;
                client = sagev1000IntegrationClass.GetSage1000v4ServiceReference(); 

                if (client != null)
                {

                    try
                    {
                        GetDocumentImageListType qtGetDocumentImageList = new GetDocumentImageListType
                        {
                            DocNum = docNum
                        };

                        // DocNum sits inside a GetDocumentImageListType wrapped by the request
                        // object. docNum is passed as given, including null or empty values.
                        request = new GetDocumentImageListRequest
                        {
                            GetDocumentImageList = qtGetDocumentImageList
                        };

                        reply = client.GetDocumentImageList(request);
                    }
                    catch (System.ServiceModel.FaultException softException)
                    {
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + softException.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + softException.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + softException.Message);
                        logger.Error("SOAP Message Reason : " + softException.Reason?.ToString());
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Failed GetDocumentImageList request. " + ex?.ToString());
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetDocumentImageList request." + ex?.ToString());
                    }


                    if (reply != null)
                    {
                        response.Success = true;
                        // The rows sit two levels down in the reply. A null docImageResponse
                        // throws and reaches the outer catch, which sets Success back to false.
                        m_GetDocumentImageListResponseType = reply.docImageResponse.GetDocumentImageListResult;
                        CommonUtils CommonUtils = GetCommonUtils();
                        string result = CommonUtils.ObjectToXmlString(m_GetDocumentImageListResponseType);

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
                response.Success = false;
            }


            // MessageLog is not cleared in this method, so any text it held before the call is
            // included in the message.
            response.Message = MessageLog.ToString();
            
            return response;
        }

    }
}
