/*
 * Runs the channel-utility export and order-import steps, each through a management class built on
 * the stored connection string. Every public method follows one pattern: it creates a new manager
 * for the call, returns that manager's Response, and on an exception logs it and appends a red
 * HTML error fragment to SummaryMessage instead of throwing. Execute runs the category, product,
 * product-update, Amazon-order and eBay-order steps in that order and ignores their results. Only
 * the connection string and the logger are shared between calls.
 */
using System;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.Management.ChannelUtility;
using System.Reflection;
using log4net;
using NORDEMEX.eCommerce.Integration.Services.Management;

namespace NORDEMEX.eCommerce.Integration.Services
{
    public class ChannelUtilityIntegration
    {
        private string ECommerceConnectionString;

        /// <summary>
        /// The logger is named after the declaring type, which it gets through reflection on the
        /// field initializer's method.
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public ChannelUtilityIntegration(string eCommerceConnectionString)
        {
            ECommerceConnectionString = eCommerceConnectionString;
        }

        /// <summary>
        /// Each step catches its own exceptions, so a failure in one step does not stop the steps
        /// after it. The returned Responses are thrown away, and failures show only in the log.
        /// </summary>
        public void Execute()
        {
            // CHANNEL UTILITY EXPORT            
            this.SendCategoryData();
            this.SendProductData();
            this.SendProductDataUpdate();
            this.GetAmazonOrders();
            this.GetEbayOrders();
        }

        #region Create Multple Store

        public Response CreateStore()
        {
            // r is created first so the catch block has an object to write to, even when the
            // manager's constructor throws.
            Response r = new Response();

            try
            {
                StoreManagementCU storeManager = new StoreManagementCU(ECommerceConnectionString);
                r = storeManager.CreateStore();
            }
            catch (Exception ex)
            {
                logger.Error("Error CreateStore : ", ex);
                // Appending the exception object adds its full ToString text, stack trace
                // included, to the HTML. If SummaryMessage is null, string concatenation treats it
                // as empty.
                r.SummaryMessage = r.SummaryMessage + "<b style='color: red;'>Error CreateStore : " + ex + "</b><br>";
            }

            return r;
        }
        #endregion

        #region Send Channel Utility Categories
        public Response SendCategoryData()
        {
            Response r = new Response();

            try
            {
                CategoryManagementCU inventoryManagement = new CategoryManagementCU(ECommerceConnectionString);
                r = inventoryManagement.SendCategoryData();
            }
            catch (Exception ex)
            {
                logger.Error("Error SendCategoryData : ", ex);
                r.SummaryMessage = r.SummaryMessage + "<b style='color: red;'>Error SendCategoryData : " + ex + "</b><br>";
            }

            return r;
        }
        #endregion

        #region Send Channel Utility Products
        public Response SendProductData()
        {
            Response r = new Response();

            try
            {
                ProductManagementCU inventoryManagement = new ProductManagementCU(ECommerceConnectionString);
                r = inventoryManagement.SendProductData();
            }
            catch (Exception ex)
            {
                logger.Error("Error SendProductData : ", ex);
                r.SummaryMessage = r.SummaryMessage + "<b style='color: red;'>Error SendProductData : " + ex + "</b><br>";
            }

            return r;
        }

        public Response SendProductDataUpdate()
        {
            Response r = new Response();

            try
            {
                ProductDataUpdateManagementCU inventoryManagement = new ProductDataUpdateManagementCU(ECommerceConnectionString);
                r = inventoryManagement.SendProductDataUpdate();
            }
            catch (Exception ex)
            {
                logger.Error("Error SendProductDataUpdate : ", ex);
                r.SummaryMessage = r.SummaryMessage + "<b style='color: red;'>Error SendProductDataUpdate : " + ex + "</b><br>";
            }

            return r;
        }
        #endregion

        #region Get Channel Utility Orders
        public GetOrdersResponse GetAmazonOrders()
        {
            GetOrdersResponse response = new GetOrdersResponse();
            Response r = new Response();

            try
            {
                OrderManagementCU orderManager = new OrderManagementCU(ECommerceConnectionString);
                r = orderManager.GetAmazonOrders();

                // m_Orders is read from the manager only after GetAmazonOrders has returned, so it
                // reflects whatever that call stored.
                response = new GetOrdersResponse
                {
                    ChannelUnity = orderManager.m_Orders,
                };
            }
            catch (Exception ex)
            {
                logger.Error("Error GetAmazonOrders : ", ex);
                r.SummaryMessage = r.SummaryMessage + "<b style='color: red;'>Error GetAmazonOrders : " + ex + "</b><br>";
            }
            // The status is attached after the try/catch, so both the success path and the failure
            // path return it.
            response.Response = r;

            return response;
        }

        public GetOrdersResponse GetEbayOrders()
        {
            GetOrdersResponse response = new GetOrdersResponse();
            Response r = new Response();

            try
            {
                // A new manager is built here, separate from the Amazon call's instance, so the
                // two calls do not share m_Orders.
                OrderManagementCU orderManager = new OrderManagementCU(ECommerceConnectionString);
                r = orderManager.GetEbayOrders();

                response = new GetOrdersResponse
                {
                    ChannelUnity = orderManager.m_Orders,
                };
            }
            catch (Exception ex)
            {
                logger.Error("Error GetEbayOrders : ", ex);
                r.SummaryMessage = r.SummaryMessage + "<b style='color: red;'>Error GetEbayOrders : " + ex + "</b><br>";
            }
            response.Response = r;


            return response;
        }
        #endregion
    }

}
