using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using NORDEMEX.eCommerce.Integration.Services.Management;
using NORDEMEX.eCommerce.Integration.Services.Management.NORDEMEXTasks;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Utils;
using log4net;
using NORDEMEX.eCommerce.Integration.Services.Helpers;

namespace NORDEMEX.eCommerce.Integration.Services
{
    /// <summary>
    /// Each public method wraps one management class and returns its Response instead of throwing.
    /// Any exception from the constructor or the call is caught, turned into Success = false and
    /// logged, so callers only need to check the returned Response.
    /// </summary>
    public class NORDEMEXTasksIntegration
    {
        /// <summary>
        /// Connection string to the DB
        /// </summary>
        private string ECommerceConnectionString;
        /// <summary>
        /// The logger is named after the declaring type, found by reflection, so log4net output
        /// from every task here carries this class's name.
        /// </summary>
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="eCommerceConnectionString"></param>
        public NORDEMEXTasksIntegration(string eCommerceConnectionString)
        {
            // The string is stored without any check. Every task below builds its own management
            // object from it, so an empty or wrong value only shows up when each task first uses
            // it.
            ECommerceConnectionString = eCommerceConnectionString;
        }

        /// <summary>
        /// Runs every scheduled task once, in this fixed order. Each call catches its own
        /// exceptions, so a failing task does not stop the ones after it. The Responses are
        /// discarded here, and any failure detail survives only in the log.
        /// UpdateProductPriceB2CUsers runs before PurgeCustomerProductPrice, so prices are
        /// refreshed before old customer price rows are purged. PurgeInProcessDataExchange and
        /// UpdateUserAddress are not part of this pass and are only run by direct callers.
        /// </summary>
        public void Execute()
        {
            SendAlertEmails();
            UpdateGoogleProductFeeds();
            MailchimpSubscribers();
            DeleteErrorLogs();
            UpdateProductPromotionFlags();
            ProductLinktoProductMedia();
            UpdateProductSalesScore();
            PurgeOrderHistory();
            SendAbandonEmail();
            PurgeAPITraffic();
            RetryFailedTransferedOrders();
            PurgeGuestUsers();
            PurgeCommunication();
            UpdateProductPriceB2CUsers();
            PurgeCustomerProductPrice();
            DeletePromoStandardLog();
            SendDiscountinuedItemEmail();
        }

        /// <summary>
        /// Retry Failed Transfered Orders
        /// </summary>
        /// <returns></returns>
        public Response RetryFailedTransferedOrders()
        {
            // This Response is only returned as it is when the management call throws before its
            // result is assigned. Otherwise the call's own Response replaces it.
            Response response = new Response();
            try
            {
                // A new management object is built per run. Nothing is shared between tasks except
                // the connection string.
                RetryFailedTransferedOrdersManagement EOEGUT = new RetryFailedTransferedOrdersManagement(ECommerceConnectionString);
                response = EOEGUT.RetryFailedTransferedOrders();
                if (!response.Success)
                {
                    logger.Info("RetryFailedOrders : Operation Finished");
                }
            }
            catch (Exception ex)
            {
                response.Success = false;
                logger.Info("Error when creating RetryFailedOrders", ex);
                response.Message = "Error when creating RetryFailedOrders : " + ex;
            }
            return response;
        }

        /// <summary>
        /// Ability to send out emailed alert messages. These are direct emails that are crafted in the CMS
        /// they contain criteria for which users to send to based on segmentation criteria that is available
        /// to crafting the message. Note all of the functionality for this is in the NORDEMEXTasks machine, this
        /// scheduled task just starts the request from that server.
        /// </summary>
        /// <returns></returns>
        public Response SendAlertEmails()
        {
            Response response = new Response();
            try
            {
                AlertEmailManagement EOEGUT = new AlertEmailManagement(ECommerceConnectionString);
                response = EOEGUT.SendAlertEmails();
                if (!response.Success)
                {
                    logger.Info("Send Alert Emails : Operation Finished");
                }
            }
            catch (Exception ex)
            {
                response.Success = false;
                logger.Info("Error when creating Send Alert Emails", ex);
                response.Message = "Error when creating Send Alert Emails : " + ex;
            }
            return response;
        }

        /// <summary>
        /// Update the Google Product Feed of Products
        /// </summary>
        /// <returns></returns>
        public Response UpdateGoogleProductFeeds()
        {
            Response response = new Response();
            try
            {
                GoogleMerchantFeedManagement EOEGUT = new GoogleMerchantFeedManagement(ECommerceConnectionString);
                response = EOEGUT.GoogleMerchantFeedUpdateFile();
                if (!response.Success)
                {
                    logger.Info("GoogleMerchantProducts : Operation Finished");
                }
            }
            catch (Exception ex)
            {
                response.Success = false;
                logger.Error("Error when creating product feed file", ex);
                response.Message = "Error when creating product feed file : " + ex;
            }
            return response;
        }

        /// <summary>
        /// Mailchimp subscribers: Enables the ability to import subscribers (email addresses) into the CMS and then send that through to Mailchimp.
        /// Mailchimp has "Groups" and "Interest Groups" that can be used for sending campaigns. This service just provides the ability to import those
        /// address that have expressed an interest to be sent to when a campaign goes out. 
        /// </summary>
        /// <returns></returns>
        public Response MailchimpSubscribers()
        {
            Response response = new Response();

            try
            {
                UserManagementMailchimp EOEGUT = new UserManagementMailchimp(ECommerceConnectionString);
                response = EOEGUT.ImportSubscribers();
                // log4net renders the Response object here, so the logged text depends on how
                // Response formats itself.
                logger.Info(response);
            }
            catch (Exception ex)
            {
                response.Success = false;
                // The full exception text, including the stack trace, goes into the Message that
                // is returned to the caller.
                response.Message = ex.ToString();
                logger.Error(response);
            }

            return response;
        }


        /// <summary>
        /// DeleteErrorLogs: Do housekeeping on the errorlog table.
        /// </summary>
        /// <returns></returns>
        public Response DeleteErrorLogs()
        {

            Response response = new Response();

            try
            {
                NORDEMEXDeleteErrorLogManagement EOEGUT = new NORDEMEXDeleteErrorLogManagement(ECommerceConnectionString);
                response = EOEGUT.NORDEMEXDeleteErrorLog();
                logger.Info(response);
            }
            catch (Exception ex)
            {
                response.Success = false;
                response.Message = ex.ToString();
                logger.Error(response);
            }

            return response;
        }

        /// <summary>
        /// Housekeeping on the promo standard log. It follows the same pattern as DeleteErrorLogs,
        /// and Execute runs it near the end of the pass.
        /// </summary>
        public Response DeletePromoStandardLog()
        {

            Response response = new Response();

            try
            {
                NORDEMEXDeletePromoStandardLogManagement EOEGUT = new NORDEMEXDeletePromoStandardLogManagement(ECommerceConnectionString);
                response = EOEGUT.NORDEMEXDeletePromoStandardLog();
                logger.Info(response);
            }
            catch (Exception ex)
            {
                response.Success = false;
                response.Message = ex.ToString();
                logger.Error(response);
            }

            return response;
        }

        /// <summary>
        /// UpdateProductPromotionFlags: This service should update flags on the product with a calculated field if the product is on promotion
        /// at this point in time. Because products and promotions can have effective dates it is a bit complicated to determine promotion at this point in
        /// time.
        /// </summary>
        /// <returns></returns>
        public Response UpdateProductPromotionFlags()
        {
            Response response = new Response();
            try
            {
                ProductIsOnPromotionManagement EOEGUT = new ProductIsOnPromotionManagement(ECommerceConnectionString);
                response = EOEGUT.UpdateProductIsOnPromotionFlag();
                logger.Info(response);
            }
            catch (Exception ex)
            {
                response.Success = false;
                response.Message = ex.ToString();
                logger.Error(response);
            }
            return response;
        }

        /// <summary>
        /// This is linking up Product Media to Product data in the CMS. The product media is part of an SAP sync and it is important to keep this fresh
        /// for browse and search results that may show media on results.
        /// </summary>
        /// <returns></returns>
        public Response ProductLinktoProductMedia()
        {
            Response response = new Response();
            try
            {
                ProductLinkMediaManagement EOEGUT = new ProductLinkMediaManagement(ECommerceConnectionString);
                response = EOEGUT.ProductLinktoProductMedia();
                logger.Info(response);
            }
            catch (Exception ex)
            {
                response.Success = false;
                response.Message = ex.ToString();
                logger.Error(response);
            }
            return response;
        }

        /// <summary>
        /// Update the Product Sales Score: Update a rating of how many times this product has been sold so that information can be applied in searching to
        /// surface product in orders of relevancy. This is a big key as to why you can search on GSA and get customers items at the top of search results
        /// that you know they have purchased recently.
        /// </summary>
        /// <returns></returns>
        public Response UpdateProductSalesScore()
        {
            Response response = new Response();
            try
            {
                ProductSalesScoreManagement EOEGUT = new ProductSalesScoreManagement(ECommerceConnectionString);
                response = EOEGUT.UpdateProductSalesScore();
                logger.Info(response);
            }
            catch (Exception ex)
            {
                response.Success = false;
                response.Message = ex.ToString();
                logger.Error(response);
            }
            return response;
        }

        /// <summary>
        /// Purge Order History
        /// </summary>
        /// <returns></returns>
        public Response PurgeOrderHistory()
        {
            Response response = new Response();
            try
            {
                OrderPurgeManagement EOEGUT = new OrderPurgeManagement(ECommerceConnectionString);
                response = EOEGUT.PurgeOrderHistory();
                if (!response.Success)
                {
                    logger.Info("PurgeOrderHistory : Operation Finished");
                }
            }
            catch (Exception ex)
            {
                response.Success = false;
                logger.Info("Error when PurgeOrderHistory", ex);
                response.Message = "Error when PurgeOrderHistory : " + ex;
            }
            return response;
        }

        /// <summary>
        /// This is the implementation of delete the API traffic logging that is stored the CMS as a result of
        /// requests that have gone to the API from either the web, mobile or 3rd party applications.
        /// </summary>
        /// <returns></returns>
        public Response PurgeAPITraffic()
        {
            Response response = new Response();
            try
            {
                LorviViaOrderManagement EOEGUT = new LorviViaOrderManagement(ECommerceConnectionString);
                response = EOEGUT.PurgeAPITraffic();
                if (!response.Success)
                {
                    logger.Info("PurgeAPITraffic : Operation Finished");
                }
            }
            catch (Exception ex)
            {
                response.Success = false;
                logger.Info("Error when PurgeAPITraffic", ex);
                response.Message = "Error when PurgeAPITraffic : " + ex;
            }
            return response;
        }

        /// <summary>
        /// Update the product price table to ensure up to the minute pricing is flowing to prices in elastic search
        /// as a join is not permissable in this resource type.
        /// </summary>
        /// <returns></returns>
        public Response UpdateProductPriceB2CUsers(bool runOnDemand = false)
        {
            Response response = new Response();
            try
            {
                ProductCustomerPriceManagement EOEGUT = new ProductCustomerPriceManagement(ECommerceConnectionString);
                response = EOEGUT.UpdateProductPriceB2CUsers(runOnDemand);
            }
            catch (Exception ex)
            {
                response.Success = false;
                // The inner exception is preferred when there is one, because it usually carries
                // the underlying cause. Only one level is unwrapped.
                string exMessage = ex.InnerException != null ? ex.InnerException.ToString() : ex.ToString();
                logger.Error("UpdateProductPriceB2CUsers : " + exMessage);
                // The message is HTML markup, so it is meant for display in a page. The text is
                // appended to any existing Message rather than replacing it. After an exception
                // thrown by the call, response is still the fresh object, so only the error text
                // ends up in Message.
                response.Message = response.Message + "<b style='color: red;'>UpdateProductPriceB2CUsers : " + exMessage + "</b><br>";
            }
            return response;
        }

        /// <summary>
        /// Cleanup old customer pricing data to ensure it is always fresh and that customer access to products
        /// can be relied upon to be up to date.
        /// </summary>
        /// <returns></returns>
        public Response PurgeCustomerProductPrice()
        {
            Response response = new Response();
            try
            {
                // This is the same management class as the B2C price update, but a separate
                // instance is used for the purge.
                ProductCustomerPriceManagement EOEGUT = new ProductCustomerPriceManagement(ECommerceConnectionString);
                response = EOEGUT.PurgeCustomerProductPrice();
            }
            catch (Exception ex)
            {
                response.Success = false;
                // The exception text comes from ErrorExtention.GetException here, whereas
                // UpdateProductPriceB2CUsers unwraps the inner exception by hand. The two price
                // tasks can therefore log different text for the same kind of failure.
                string exMessage = NORDEMEX.eCommerce.Utils.ErrorExtention.GetException(ex);
                logger.Error("PurgeCustomerProductPrice : " + exMessage);
                response.Message = response.Message + "<b style='color: red;'>PurgeCustomerProductPrice : " + exMessage + "</b><br>";
            }
            return response;
        }

        /// <summary>
        /// Abandon emails go out when carts are abandoned after a set period of time.
        /// </summary>
        /// <returns></returns>
        public Response SendAbandonEmail()
        {
            Response response = new Response();
            try
            {
                SendAbandonEmailManagement EOEGUT = new SendAbandonEmailManagement(ECommerceConnectionString);
                response = EOEGUT.SendAbandonEmail();
                if (!response.Success)
                    logger.Info("Send Abandon Email : Operation Finished");
            }
            catch (Exception ex)
            {
                response.Success = false;
                logger.Info("Error when Send Abandon Email", ex);
                response.Message = "Error when Send Abandon Email : " + ex;
            }
            return response;
        }

        /// <summary>
        /// Purges in-progress data exchange records for the given serviceType. The value is passed
        /// through unchanged, and any meaning of null or empty is decided by
        /// PurgeInProgressDataExchangeManagement.
        /// </summary>
        public Response PurgeInProcessDataExchange(string serviceType)
        {
            Response response = new Response();
            try
            {
                PurgeInProgressDataExchangeManagement EOEGUT = new PurgeInProgressDataExchangeManagement(ECommerceConnectionString);
                response = EOEGUT.PurgeInProgressDataExchange(serviceType);
            }
            catch (Exception ex)
            {
                response.Success = false;
                response.Message = ex.ToString();
                logger.Error(response);
            }
            return response;
        }

        /// <summary>
        /// Purges guest user data as part of the scheduled pass.
        /// </summary>
        public Response PurgeGuestUsers()
        {
            Response response = new Response();
            try
            {
                PurgeGuestUserDataManagement EOEGUT = new PurgeGuestUserDataManagement(ECommerceConnectionString);
                response = EOEGUT.PurgeGuestUsers();
                if (!response.Success)
                {
                    logger.Info("PurgeGuestUsers : Operation Finished");
                }
            }
            catch (Exception ex)
            {
                response.Success = false;
                logger.Info("Error PurgeGuestUsers", ex);
                response.Message = "Error PurgeGuestUsers : " + ex;
            }
            return response;
        }

        /// <summary>
        /// Purges communication history as part of the scheduled pass.
        /// </summary>
        public Response PurgeCommunication()
        {
            Response response = new Response();
            try
            {
                PurgeCommunicationManagement EOEGUT = new PurgeCommunicationManagement(ECommerceConnectionString);
                response = EOEGUT.PurgeCommunicationHistory();
                if (!response.Success)
                {
                    logger.Info("PurgeCommunication : Operation Finished");
                }
            }
            catch (Exception ex)
            {
                response.Success = false;
                logger.Info("Error PurgeCommunication", ex);
                response.Message = "Error PurgeCommunication : " + ex;
            }
            return response;
        }

        /// <summary>
        /// Updates the given user addresses. The list is passed through as it is, so handling of
        /// null, empty or duplicate ids is left to UpdateUserAddressManagement. Execute never calls
        /// this method.
        /// </summary>
        public Response UpdateUserAddress(List<string> addressIds)
        {
            Response response = new Response();
            try
            {
                UpdateUserAddressManagement EOEGUT = new UpdateUserAddressManagement(ECommerceConnectionString);
                response = EOEGUT.UpdateUserAddress(addressIds);
            }
            catch (Exception ex)
            {
                response.Success = false;
                response.Message = ex.ToString();
                logger.Error(response);
            }
            return response;
        }

        /// <summary>
        /// There has been a requirement to report on discontinued items that are still in stock. This behaviour
        /// just collects that data and sends it to the requested address to be acted on a human level.
        /// </summary>
        /// <returns></returns>
        public Response SendDiscountinuedItemEmail()
        {
            Response response = new Response();
            try
            {
                SendDiscontinuedItemEmailManagement EOEGUT = new SendDiscontinuedItemEmailManagement(ECommerceConnectionString);
                // This is the last task in Execute, so it runs after every purge and update above
                // it in the same pass.
                response = EOEGUT.SendDiscountinuedItemEmail();
                if (!response.Success)
                {
                    logger.Info("SendDiscountinuedItemEmail : Operation Finished");
                }
            }
            catch (Exception ex)
            {
                response.Success = false;
                logger.Info("Error when creating Send SendDiscountinuedItemEmail", ex);
                response.Message = "Error when creating SendDiscountinuedItemEmail : " + ex;
            }
            return response;
        }
    }
}
