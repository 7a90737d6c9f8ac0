/*
 * Queries free stock from a Sage 1000 v3 SOAP service, either for one product or for a product
 * string, in a given warehouse, and wraps each outcome in a Response. The constructor first points
 * the membership and roles providers at the eCommerce connection string. Each query gets a service
 * proxy through the base class, builds a typed request, calls the service and, when a reply
 * arrives, marks success and stores the result rows in a public property for the caller to read
 * afterwards. Errors at every stage go both to the log and, as HTML fragments, to the inherited
 * MessageLog, whose text becomes the response message.
 */
using System;
using System.ServiceModel;
using NORDEMEX.eCommerce.Domain;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v3;
using NORDEMEX.eCommerce.Repositories;
using log4net;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// Stock Management class
    /// </summary>
    class StockManagementSagev1000v3: ManagementBase
    {
        
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }

        /// <summary>
        /// Rows from the last successful GetFreeStock call. A failed call does not assign it, so
        /// any earlier result stays in place.
        /// </summary>
        public ArrayOfGetFreeStockResponseTypeRowRow[] m_getFreeStockResponseType { get; set; }

        /// <summary>
        /// Rows from the last successful GetFreeStockByString call. As with the single-product
        /// rows, a failed call leaves the previous value untouched.
        /// </summary>
        public ArrayOfGetFreeStockByStringResponseTypeRowRow[] m_getFreeStockByStringResponseType { get; set; }

        // Logger
        private readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);


        public StockManagementSagev1000v3(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            // Reflection writes the connection string into the provider's non-public
            // "_sqlConnectionString" field, so membership and role lookups run against the same
            // database as this instance. This changes the static provider, so the effect is
            // process-wide and not limited to this object.
            System.Reflection.FieldInfo membershipFields = System.Web.Security.Membership.Provider.GetType().GetField("_sqlConnectionString", System.Reflection.BindingFlags.NonPublic |
                                                                                                                    System.Reflection.BindingFlags.Instance);
            // A provider type without that field returns null here and is left unchanged rather
            // than throwing.
            if (membershipFields != null)
                membershipFields.SetValue(System.Web.Security.Membership.Provider, eCommerceConnectionString);

            System.Reflection.FieldInfo rolesFields = System.Web.Security.Roles.Provider.GetType().GetField("_sqlConnectionString", System.Reflection.BindingFlags.NonPublic |
                                                                                                                    System.Reflection.BindingFlags.Instance);
            if (rolesFields != null)
                rolesFields.SetValue(System.Web.Security.Roles.Provider, eCommerceConnectionString);
            
        }



        /// <summary>
        /// Get free stock by product
        /// </summary>
        /// <param name="product"></param>
        /// <param name="warehouse"></param>
        /// <returns></returns>
        public Response GetFreeStock(string product, string warehouse)
        {
            Response response = new Response();
            // Success starts false and is set to true only when a non-null reply comes back. Every
            // error path therefore reports failure without setting it.
            response.Success = false;
            
            GetFreeStockType request = null;
            GetFreeStockResponseType reply = null;

            try
            {
                // Failures in getting the integration or the proxy fall through to the outer
                // catch, so request and reply stay null.
                Sagev1000v3ServiceIntegration v3Integration = base.GetSagev1000v3Integration();

                ServiceClient proxy = null;

                proxy = v3Integration.GetSage1000v3ServiceReference();

                if (proxy != null)
                {
                    try
                    {
                        request = new GetFreeStockType()
                        {
                            ItemCode = product,
                            WhsCode = warehouse
                        };

                      
                        // If this call throws, the inner catches log the error and reply stays
                        // null. The null check below then records a second, "Reply is null" entry
                        // as well.
                        reply = proxy.GetFreeStock(request);

                    }
                    catch (FaultException ex)
                    {
                        // SOAP faults are caught before the general handler so their Reason text,
                        // which plain exceptions lack, is recorded too.
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex.Reason + "</b></br>");

                        logger.Error("SOAP Message Error : " + ex.Message);
                        logger.Error("SOAP Message Reason : " + ex.Reason);
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Failed GetFreeStock request. Exception Error : " + ex);
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetFreeStock request. : " + ex + "</br></br>");
                    }


                    // The reply object is the only success signal here. Its result array is stored
                    // as returned, even if it is empty.
                    if (reply != null)
                    {
                        response.Success = true;
                        m_getFreeStockResponseType = reply.GetFreeStockResult;
                    }
                    else
                    {
                        MessageLog.AppendLine("<b style='color: red;'> Failed GetFreeStock request. Reply is null. </b></br>");
                        logger.Error("Failed GetFreeStock request. Reply is null.");
                    }



                }
                else
                {
                    // A null proxy skips the call entirely, so request is also still null when it
                    // is serialized at the end.
                    MessageLog.AppendLine("<b style='color: red;'> Failed to get the Sage Service Reference. Please contact the administrator.</b></br>");
                    logger.Error("Failed to get the Sage Service Reference. Please contact the administrator. ");
                }



            }
            catch (Exception e)
            {
                // The full exception text, including its stack trace, goes into the HTML log shown
                // to the caller.
                MessageLog.AppendLine("<b style='color: red;'> " + e + "</b><br>");
                logger.Error("Exception :  " + e);
            }

            // The message carries everything MessageLog holds at this point, not only entries
            // added during this call.
            response.Message = MessageLog.ToString();

            //Get Request and Response message
            response.RequestMessage = GetCommonUtils().ObjectToXmlString(request);
            // Request and reply are serialized after all handling, so a failed call reports
            // whatever was built before it stopped.
            response.ResponseMessage = GetCommonUtils().ObjectToXmlString(reply);

            return response;
        }



        /// <summary>
        /// Get free stock by string name
        /// </summary>
        /// <param name="productlist"></param>
        /// <param name="warehouse"></param>
        /// <returns></returns>
        public Response GetFreeStockByString(string productlist, string warehouse)
        {
            Response response = new Response();
            // Follows the same flow as GetFreeStock. The differences are that the reply XML is
            // added to MessageLog and the request and response messages are not filled in.
            response.Success = false;
            
            GetFreeStockByStringType request = null;
            GetFreeStockByStringResponseType reply = null;

            try
            {
                Sagev1000v3ServiceIntegration v3Integration = base.GetSagev1000v3Integration();
                
                ServiceClient proxy = null;

                proxy = v3Integration.GetSage1000v3ServiceReference();

                if (proxy != null)
                {
                    try
                    {
                        request = new GetFreeStockByStringType()
                        {
                            ItemCode = productlist,
                            WhsCode = warehouse
                        };


                        // The product string is sent as a single ItemCode value. Any splitting
                        // into separate products is left to the service.
                        reply = proxy.GetFreeStockByString(request);

                        CommonUtils commonUtils = GetCommonUtils();
                        // On success the serialized reply goes into MessageLog, so it reaches the
                        // caller inside response.Message.
                        MessageLog.AppendLine(commonUtils.ObjectToXmlString(reply));

                    }
                    catch (FaultException ex)
                    {
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex.Reason + "</b></br>");

                        logger.Error("SOAP Message Error : " + ex.Message);
                        logger.Error("SOAP Message Reason : " + ex.Reason);
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Failed GetFreeStock request. Exception Error : " + ex);
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetFreeStockByString request. : " + ex + "</br></br>");
                    }


                    if (reply != null)
                    {
                        response.Success = true;

                        // As in GetFreeStock, only a non-null reply updates the stored rows and
                        // the success flag.
                        m_getFreeStockByStringResponseType = reply.GetFreeStockByStringResult;
                    }
                    else
                    {
                        MessageLog.AppendLine("<b style='color: red;'> Failed GetFreeStockByString request. Reply is null. </b></br>");
                        logger.Error("Failed GetFreeStockByString request. Reply is null.");
                    }



                }
                else
                {
                    MessageLog.AppendLine("<b style='color: red;'> Failed to get the Sage Service Reference. Please contact the administrator.</b></br>");
                    logger.Error("Failed to get the Sage Service Reference. Please contact the administrator. ");
                }



            }
            catch (Exception e)
            {
                MessageLog.AppendLine("<b style='color: red;'> " + e + "</b><br>");
                logger.Error("Exception :  " + e);
            }

            // Unlike GetFreeStock, RequestMessage and ResponseMessage stay unset here. The reply
            // appears only through the text appended to MessageLog.
            response.Message = MessageLog.ToString();

            return response;
        }

        
    }
}
