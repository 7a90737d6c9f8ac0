/*
 * Calls the Sage 1000 v2 GetDocumentImageList service for one document number and reports the
 * outcome as a Helpers.Response. The service client comes from the Sagev1000v2 integration
 * provided by ManagementBase. The request wraps docNum, and the reply's row array is kept in
 * m_GetDocumentImageListResponseType for the caller. Each failure path writes HTML-formatted lines
 * to MessageLog and to the log4net logger. MessageLog is not cleared here, so the returned Message
 * holds anything appended before the call as well as this call's lines.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using log4net;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v2;
using NORDEMEX.Common.Domain;
using System.Web;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    class GetDocumentImageListManagementSagev1000v2 : ManagementBase
    {
        #region // Public Properties //
        /// <summary>
        /// Set only when a reply object arrives. A failed or null reply leaves the rows from any
        /// earlier call in place.
        /// </summary>
        public Sage1000v2.ArrayOfGetDocumentImageListResponseTypeRowRow[] m_GetDocumentImageListResponseType
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// The logger is named after the declaring type, so its entries are grouped under this
        /// class.
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region " Public Functions "

        public GetDocumentImageListManagementSagev1000v2(string eCommerceConnectionString) : base(eCommerceConnectionString) { }
        #endregion

        #region // Public Functions //

        /// <summary>
        /// To get Document Image List.
        /// </summary>
        /// <param name="docNum">Document Number</param>
        /// <returns></returns>
        public Helpers.Response GetDocumentImageList(string docNum)
        {
            // Success starts false and becomes true only once a reply object exists, whether or
            // not that reply holds any rows.
            Helpers.Response ret = new Helpers.Response();
            ret.Success = false;


            // These are declared outside the inner try so the null check after the catch blocks
            // can tell whether the call returned.
            GetDocumentImageListRequest request = null;
            GetDocumentImageListResponse response = null;
            try
            {
                #region " Sage 1000 "

                Sagev1000v2ServiceIntegration sagev1000v2Integration = GetSagev1000v2Integration();
                Sage1000v2.ServiceClient sage1000v2ServiceClient = null;

                sage1000v2ServiceClient = sagev1000v2Integration.GetSage1000v2ServiceReference();

                #endregion

                // A null client skips the call and reports a service reference failure instead.
                if (sage1000v2ServiceClient != null)
                {
                    try
                    {
                        GetDocumentImageListType _order = new GetDocumentImageListType()
                        {
                            DocNum = docNum
                        };

                        request = new GetDocumentImageListRequest() { GetDocumentImageList = _order };
                        response = sage1000v2ServiceClient.GetDocumentImageList(request);
                    }
                    catch (System.ServiceModel.FaultException ex)
                    {
                        // Fault exceptions carry a SOAP Reason, which is logged apart from the
                        // message. After either catch, response stays null, so a failed call also
                        // logs the "Reply is null" lines below.
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + ex.Message);
                        logger.Error("SOAP Message Reason : " + ex.Reason?.ToString());
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Failed GetDocumentImageList request. " + ex);
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetDocumentImageList request." + ex);
                    }
                    if (response != null)
                    {
                        ret.Success = true;
                        
                        // If docImageResponse is null, reading it throws into the outer catch,
                        // which turns Success back to false.
                        m_GetDocumentImageListResponseType = response.docImageResponse.GetDocumentImageListResult;

                        CommonUtils commonUtils = GetCommonUtils();
                        string xmlResponse = commonUtils.ObjectToXmlString(m_GetDocumentImageListResponseType);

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
                // The outer catch covers getting the integration and client and reading the reply.
                MessageLog.AppendLine("<b style='color: red;'> " + ex + "</b><br>");
                logger.Error("Exception :  " + ex);
                ret.Success = false;
            }

            // Message is the full MessageLog text whatever the outcome.
            ret.Message = MessageLog.ToString();
            return ret;
        }
        #endregion
    }
}
