/*
 * Pushes the local product catalogue to the ChannelUnity event endpoint for the Amazon and Ebay
 * channels, and records each run as a data exchange. SendProductData is the entry point: it checks
 * the service configuration, the job schedule and any run still marked in progress, then loads the
 * channel credentials and default pricing users. For Amazon and then Ebay it calls SendProducts
 * followed by CancelListingProducts. Those methods build XML fragments with the Get...Payload
 * methods, wrap them with CUConnectorKit.GetXml, post them, and deserialize each reply into
 * ChannelUnity to read its Status. Request and response texts are joined through ref strings into
 * one audit pair, while the instance counters and the shared MessageLog collect totals and HTML
 * messages for the Response and the data exchange record.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using log4net;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using static NORDEMEX.eCommerce.Integration.Services.Management.ManagementBase;

namespace NORDEMEX.eCommerce.Integration.Services.Management.ChannelUtility
{
    /// <summary>
    /// The repositories assigned in the constructor all share one database context. The counters
    /// below are instance state, so they add up over both channel passes of a SendProductData call.
    /// </summary>
    internal class ProductManagementCU : ManagementBase
    {

        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private IUserRepository userRepository { get; set; }
        private IUserAddressRepository userAddressRepository { get; set; }
        private IUserOrderHistoryHeaderRepository userOrderHistoryHeaderDetailRepository { get; set; }
        private IProductDetailRepository productDetailRepository { get; set; }
        private IUserOrderHistoryLineRepository userOrderHistoryLineRepository { get; set; }
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private ICompanyDetailRepository companyDetailRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        /// <summary>
        /// The logger is named after the declaring type, found by reflection, so log entries from
        /// this class can be filtered by class name.
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private IGroupFilterTypeRepository groupFilterTypeRepository { get; set; }
        private IProductFilterItemRepository productFilterItemRepository { get; set; }
        /// <summary>
        /// Goes up once for each product that GetProductDataPayload starts writing into a product
        /// payload, across both channels. The count is taken before that product's XML is finished.
        /// </summary>
        private int updatedProductsCount = 0;
        /// <summary>
        /// Goes up once for each exception caught in GetProductDataPayload. That is one per failed
        /// payload, not one per product in it.
        /// </summary>
        private int failedToupdatedProductsCount = 0;
        /// <summary>
        /// Goes up by the size of a cancel request whose reply status is OK or missing.
        /// </summary>
        private int deletedProductsCount = 0;
        /// <summary>
        /// The page size written as Count by GetProductsSelectedToListPayload.
        /// </summary>
        private int pagingCount = 500;
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }

        /// <summary>
        /// Passes the connection string to the base class and then builds every repository used
        /// here on the single context that GetNORDEMEXDbContext returns.
        /// </summary>
        public ProductManagementCU(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {

            var _context = GetNORDEMEXDbContext();
            this.productDetailRepository = new ProductDetailRepository(_context);
            this.companyDetailRepository = new CompanyDetailRepository(_context);
            this.userRepository = new UserRepository(_context);
            this.dataExchangeRepository = new DataExchangeRepository(_context);
            this.serviceConfigurationRepository = new ServiceConfigurationRepository(_context);
            this.dataExchangeAuditRepository = new DataExchangeAuditRepository(_context);
            this.groupFilterTypeRepository = new GroupFilterTypeRepository(_context);
            this.productFilterItemRepository = new ProductFilterItemRepository(_context);
            this.systemConfigurationRepository = new SystemConfigurationRepository(_context);
            this.dataExchangeMessageRepository = new DataExchangeMessageRepository(_context);
        }


        /// <summary>
        /// Runs one export cycle and reports the outcome in a Response whose Message is the
        /// accumulated HTML log. Skips that are expected (not enabled, not due, still running)
        /// return Success true. Missing credentials or missing default users return Success false.
        /// Otherwise Success is true only when both channel product posts were accepted.
        /// </summary>
        public Response SendProductData()
        {

            Response response = new Response();
            bool status = false;
            // SendProducts sets noAmazonRecords and noEbayRecords when a channel has no eligible
            // products. They only change the wording of the summary.
            bool sendAmazonProducts = false, sendEbayProducts = false, noAmazonRecords = false, noEbayRecords = false;
            DataExchange dataExchange = null;
            string mergeRequestMessage = string.Empty;
            string mergeResponseMessage = string.Empty;
            string amazonListingSettingsId = string.Empty;
            string ebayListingSettingsId = string.Empty;
            // This placeholder is replaced by the configuration's stored timestamp once the
            // configuration is found.
            DateTime lastUpdateDateTime = new DateTime(1900, 1, 1);
            // Taken before any work starts. It is passed as both the new service timestamp values
            // when the data exchange is finalised.
            DateTime serviceUpdateDateTime = DateTime.Now;
            User amazonUser = null, ebayUser = null;

			#region Service Configuration
			// Finds the enabled configuration row for this service. Without one the run is a quiet
			// skip reported as success.
			ServiceConfiguration serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault
                (sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "ChannelUtility" && sc.ServiceName == "SendProductData");
            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("SendProductData Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("SendProductData Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }
            lastUpdateDateTime = serviceConfiguration.LatestServiceUpdateDateTimeStamp;

            // GetJobRunTime decides from the configuration whether the schedule allows a run now.
            // If not, the call ends as a successful no-op.
            bool isJobDue = GetCommonUtils().GetJobRunTime(serviceConfiguration);
            if (!isJobDue)
            {
                response.Success = true;
                logger.Info("NotRun - SendProductData Not Due to run yet.");
                MessageLog.AppendLine("NotRun - SendProductData Not Due to run yet.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }
            #endregion Service Configuration

            #region Check dataEchange
            // A data exchange in status InProgress for this service marks a run in progress. It blocks
            // overlapping runs for one day. After that it is treated as abandoned and deleted so
            // this run can go ahead.
            DataExchange helperDataExchange = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == NORDEMEX.eCommerce.Domain.Enums.DataExchangeStatusType.InProgress);
            // Only one in-progress record is looked at, the first that matches this configuration.
            if (helperDataExchange != null)
            {
                // Example: a record stamped 10:00 on one day still blocks a run at 09:00 the next
                // day, but at 10:01 that day it is deleted and the run continues.
                if (helperDataExchange.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    dataExchangeRepository.Delete(helperDataExchange);
                }
                else
                {
                    response.Success = true;
                    logger.Info("NotRun - SendProductData still running.");
                    MessageLog.AppendLine("NotRun - SendProductData still running.</br>");
                    response.Message = MessageLog.ToString();
                    return response;
                }

            }
            #endregion Check dataEchange

            #region ChannelURL & Credentials
            // Missing channel credentials are reported as a failure, unlike the schedule-related
            // skips above.
            CUConfiguration cu_Configuration = ChanngelUtilityConfiguration.GetCUConfigurations(systemConfigurationRepository);
            if (cu_Configuration == null)
            {
                response.Success = false;
                logger.Info("NotRun - Configuration details are missing for Channel Utility account.");
                MessageLog.AppendLine("NotRun - Configuration details are missing for Channel Utility account. </br>");
                response.Message = MessageLog.ToString();
                return response;
            }
            // One connector carries the merchant, user, password and API key for every post made
            // during this run.
            CUConnectorKit cuConnector = new CUConnectorKit(@"https://my.channelunity.com/event.php", cu_Configuration.MerchantName, cu_Configuration.UserName, cu_Configuration.Password, cu_Configuration.APIKey);
            #endregion

            try
            {
                // Clears the log so the final Response.Message holds only the output from this
                // point on.
                MessageLog.Clear();
                // A configured Amazon subscription requires a user whose UserTypeFlag is "Z". Its
                // account supplies the Amazon prices, and without it the run fails before anything
                // is sent.
                if (!string.IsNullOrEmpty(cu_Configuration.AmazonSubscriptionId))
                {

                    amazonUser = userRepository.Query.Where(s => s.UserTypeFlag == "Z").FirstOrDefault();
                    if (amazonUser == null)
                    {
                        response.Success = false;
                        MessageLog.AppendLine("<b style='color: red;'>No default user found for Amazon.</b><br>");
                        logger.Error("No default user found for Amazon. ");
                        response.Message = MessageLog.ToString();
                        return response;
                    }
                }
                // In the same way, a configured Ebay subscription requires a user with
                // UserTypeFlag "E" for Ebay pricing.
                if (!string.IsNullOrEmpty(cu_Configuration.EbaySubscriptionId))
                {
                    ebayUser = userRepository.Query.Where(s => s.UserTypeFlag == "E").FirstOrDefault();
                    if (ebayUser == null)
                    {
                        response.Success = false;
                        MessageLog.AppendLine("<b style='color: red;'>No default user found for Ebay.</b><br>");
                        logger.Error("No default user found for Ebay. ");
                        response.Message = MessageLog.ToString();
                        return response;
                    }
                }
                // At least one pricing user must exist. Example: only EbaySubscriptionId is set
                // and an "E" user exists, so amazonUser stays null and the run continues.
                if (ebayUser==null&& amazonUser==null)
                {
                    response.Success = false;
                    MessageLog.AppendLine("<b style='color: red;'>No default user found for Ebay OR Amazon.</b><br>");
                    logger.Error("No default user found for Ebay OR Amazon. ");
                    response.Message = MessageLog.ToString();
                    return response;
                }

                //Set Amazon & Ebay PriceListingsIds
                if (cu_Configuration.UpdateListingSettings)
                {
                    // Only when UpdateListingSettings is on are the listing settings ids fetched.
                    // Otherwise both stay empty, and SendProducts then skips the
                    // SetProductSubscriptionAssignment call.
                    SetPriceListingSettingIds(cuConnector, ref amazonListingSettingsId, ref ebayListingSettingsId);
                }

                // The first company row supplies the warehouse code for stock lookups. If no row
                // exists, reading WarehouseCode in SendProducts throws and the run ends in the
                // catch below without a data exchange.
                var companydetail = companyDetailRepository.Query.FirstOrDefault();
                MessageLog.AppendLine("<span style='color: green;'>------ AMAZON PRODUCTS -------</span><br>");
                MessageLog.AppendLine("<b style='color: #1e77b7;'>Starting update products to Amazon.</b><br>");

                // The Amazon product request opens the ChannelUnityRequest and
                // ChannelUnityResponse wrappers, and the Ebay cancel texts close them. These four
                // calls therefore have to keep this order for the merged audit text to nest.
                sendAmazonProducts = SendProducts(cu_Configuration, lastUpdateDateTime, ref mergeRequestMessage, ref mergeResponseMessage, amazonUser, ebayUser, companydetail, cuConnector, amazonListingSettingsId, OrderType.Amazon.ToString(), ref noAmazonRecords);
                CancelListingProducts(cu_Configuration, cuConnector, OrderType.Amazon.ToString(), ref mergeRequestMessage, ref mergeResponseMessage);
                MessageLog.AppendLine("<span style='color: green;'>------ EBAY PRODUCTS -------</span><br>");
                MessageLog.AppendLine("<b style='color: #1e77b7;'>Starting update products to Ebay.</b><br>");

                sendEbayProducts = SendProducts(cu_Configuration, lastUpdateDateTime, ref mergeRequestMessage, ref mergeResponseMessage, amazonUser, ebayUser, companydetail, cuConnector, ebayListingSettingsId, OrderType.Ebay.ToString(), ref noEbayRecords);
                CancelListingProducts(cu_Configuration, cuConnector, OrderType.Ebay.ToString(), ref mergeRequestMessage, ref mergeResponseMessage);

                // A channel with no eligible products counts as success here, because SendProducts
                // returns true in that case.
                if (sendAmazonProducts && sendEbayProducts)
                    status = true;
                else
                    status = false;

                // The data exchange row is created only after both channel passes finish without
                // throwing. After an exception it stays null and the finally block skips the
                // update.
                dataExchange = new DataExchange();
                GetCommonUtils().InitializeDataExchange(dataExchange, "SendProductData", "ChannelUtility");
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();
            }
            catch (Exception ex)
            {
                // The whole exception, stack trace included, goes into the HTML log as well as the
                // log file.
                MessageLog.AppendLine("<b style='color: red;'>" + ex + "</b><br>");
                logger.Error(ex);
            }
            finally
            {
                // The summary is built in the finally block so it is produced even after an
                // exception. The counts are whatever the instance counters reached.
                string message = string.Empty;
                message += "------ Summary -------<br>";
                message += "<b style='color: green;'>Number of products added to be updated : " + updatedProductsCount.ToString() + "</b><br>";
                message += "<b style='color: red;'>Number of products failed to be added in updated list : " + failedToupdatedProductsCount.ToString() + "</b><br>";
                MessageLog.AppendLine(message);
                // This hint is added after the summary was appended to MessageLog, so it appears
                // only in SummaryMessage, and only when both channels had products.
                if (!noEbayRecords && !noAmazonRecords)
                    message += "Please check data exchange records for more details.<br>";
                response.SummaryMessage = message;
                #region Update System Configuration
                try
                {
                    if (dataExchange != null)
                    {

                        // Each posted reply may begin with its own XML declaration. Every
                        // occurrence is removed because the replies are concatenated into one
                        // text.
                        mergeResponseMessage = mergeResponseMessage.Replace("<?xml version=\"1.0\"?>", "");
                        // This job only updates or cancels listings, so nothing is counted as
                        // added.
                        dataExchange.Added = 0;
                        dataExchange.Updated = updatedProductsCount;
                        dataExchange.Deleted = deletedProductsCount;
                        dataExchange.Failed = failedToupdatedProductsCount;
                        string tempMessageLog = MessageLog.ToString();
                        // The helper receives a copy of the log by ref. When it changes the copy,
                        // the changed copy is appended to MessageLog.
                        GetCommonUtils().UpdateSystemConfigurationAndDataExchange(status, serviceConfiguration, mergeRequestMessage, mergeResponseMessage, serviceUpdateDateTime, serviceUpdateDateTime, dataExchange, ref tempMessageLog, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, null, true);
                        if (MessageLog.ToString() != tempMessageLog)
                            MessageLog.AppendLine(tempMessageLog);
                    }
                }
                catch (System.Data.Entity.Core.EntityException dbEx)
                {
                    logger.Error("Database operation failed : " + dbEx);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + dbEx + "</b></br>");
                    response.Success = false;
                }
                #endregion Update System Configuration
                // The final Success is the channel outcome worked out in the try block, which is
                // false if that block threw.
                response.Success = status;
                response.Message = MessageLog.ToString();
                // The log is cleared after being copied into the response, so the next call on
                // this instance starts with an empty MessageLog.
                MessageLog.Clear();
            }
            return response;
        }


        /// <summary>
        /// Withdraws listings for one channel: every product that should no longer be on it is sent
        /// in one SelectToList request with a CancelListing body. Failures are logged but not
        /// returned. The ref strings receive the wrapped request and reply for the audit text.
        /// </summary>
        public void CancelListingProducts(CUConfiguration cu_Configuration, CUConnectorKit cuConnector, string channel, ref string mergeRequestMessage, ref string mergeResponseMessage)
        {
            try
            {
                int visibilityId = 0;
                string subscriptionID = string.Empty;
                if (channel == OrderType.Amazon.ToString())
                {
                    // An empty or non-numeric visibility id parses to 0. The query then matches
                    // products against customer type 0.
                    int.TryParse(cu_Configuration.AmazonVisibilityId, out visibilityId);
                    subscriptionID = cu_Configuration.AmazonSubscriptionId;
                }
                else
                {
                    int.TryParse(cu_Configuration.EbayVisibilityId, out visibilityId);
                    subscriptionID = cu_Configuration.EbaySubscriptionId;
                }
                // Picks products not for sale or inactive, plus active products for sale that have
                // no visibility row for this channel's customer type. Example with visibilityId 5:
                // visibilities {3} or none are cancelled, and {3,5} is kept.
                List<ProductDetail> cancelProducts = productDetailRepository.Query.Where(s =>
                      s.ProductDetailAvailableForSaleFlag == "N" || s.ProductDetailActiveFlag == "N" ||
                     (s.ProductDetailAvailableForSaleFlag == "Y" && s.ProductDetailActiveFlag == "Y" &&
                     (s.ProductVisibilitys.Count == 0 ||
                     s.ProductVisibilitys.Any(pv => pv.CustomerTypeId != visibilityId)
                     && !s.ProductVisibilitys.Any(t => t.CustomerTypeId == visibilityId)))).ToList();
                if (cancelProducts.Count > 0)
                {
                    string result = string.Empty;
                    // The cancel payload holds the subscription id and one CancelListing element
                    // listing the SKUs. An exception while building it gives an empty string, and
                    // then nothing is posted.
                    string requestMessage = GetCancelListDataPayload(cuConnector, cancelProducts, subscriptionID);
                    if (!string.IsNullOrEmpty(requestMessage))
                    {
                        MessageLog.AppendLine("<b style='color: #1e77b7;'>Cancel  " + channel + " products to listing.</b><br>");
                        // Cancelling uses the same SelectToList action as enabling. The body
                        // element (CancelListing or EnableListing) decides which one happens.
                        requestMessage = cuConnector.GetXml(@"SelectToList", requestMessage);
                        result = cuConnector.PostToChannelUnity(requestMessage);
                        // The request is wrapped in a channel-specific tag so the merged audit
                        // text shows which channel each part belongs to.
                        if (channel == "Amazon")
                            requestMessage = "<AmazonCancelListingRequest>\r\n" + requestMessage + "\r\n</AmazonCancelListingRequest>\r\n";
                        else if (channel == "Ebay")
                            requestMessage = "<EbayCancelListingRequest>\r\n" + requestMessage + "\r\n</EbayCancelListingRequest>\r\n</ChannelUnityRequest>\r\n";
                        mergeRequestMessage += requestMessage;
                        using (StringReader reader = new StringReader(result))
                        {
                            XmlSerializer serializer = new XmlSerializer(typeof(ChannelUnity));
                            ChannelUnity authResponse = (ChannelUnity)serializer.Deserialize(reader);
                            // A reply with no status, or status OK in any case and spacing, is
                            // taken as success, and the cancelled products are counted as deleted.
                            if (authResponse != null && !string.IsNullOrEmpty(authResponse.Status) && authResponse.Status.ToUpper().Trim() != "OK")
                            {
                                MessageLog.AppendLine("<b style='color: red;'>Error cancelling " + channel + " products to listing : " + authResponse.Status + "</b><br>");
                                logger.Error("Error cancelling " + channel + " products to listing: " + authResponse.Status);
                            }
                            else
                                deletedProductsCount += cancelProducts.Count;
                        }
                        if (channel == "Amazon")
                            result = "<AmazonCancelListingResponse>\r\n" + result + "\r\n</AmazonCancelListingResponse>\r\n";
                        else if (channel == "Ebay")
                            result = "<EbayCancelListingResponse>\r\n" + result + "\r\n</EbayCancelListingResponse>\r\n</ChannelUnityResponse>\r\n";
                        mergeResponseMessage += result;
                    }

                }
            }
            catch (Exception ex)
            {
                // Any failure ends here, including a reply that is empty or not XML when it is
                // deserialized. The caller carries on with the next channel either way.
                MessageLog.AppendLine("<b style='color: red;'>Failed to get CancelProducts to XML : " + ex + "</b></br>");
                logger.Error("Failed to get CancelProducts to XML : " + ex);
            }
        }


        /// <summary>
        /// Sends the eligible products for one channel and, once accepted, enables their listings,
        /// accepts Ebay listing fees and assigns listing settings. Returns true when there was
        /// nothing to send or when the product data reply status was OK. Failures of the follow-up
        /// steps are logged only. noRecords is set only when no products qualify.
        /// </summary>
        public bool SendProducts(CUConfiguration cu_Configuration, DateTime lastUpdateDateTime, ref string mergeRequestMessage, ref string mergeResponseMessage, User amazonUser, User ebayUser, CompanyDetail companydetail, CUConnectorKit cuConnector, string listingSettingsId, string channel, ref bool noRecords)
        {
            string result = string.Empty;
            string result1 = string.Empty;
            bool status = false;
            List<ProductDetail> productList = new List<ProductDetail>();
            int visibilityId = 0;
            string subscriptionID = string.Empty;

            if (channel == OrderType.Amazon.ToString())
            {
                int.TryParse(cu_Configuration.AmazonVisibilityId, out visibilityId);
                subscriptionID = cu_Configuration.AmazonSubscriptionId;
            }
            else
            {
                int.TryParse(cu_Configuration.EbayVisibilityId, out visibilityId);
                subscriptionID = cu_Configuration.EbaySubscriptionId;
            }

            // Eligible products are active, available for sale and visible to this channel's
            // customer type. Each of them is sent with its full data, whatever its last change
            // time.
            productList = productDetailRepository.Query.Where(s => s.ProductDetailAvailableForSaleFlag == "Y" && s.ProductDetailActiveFlag == "Y" &&
              s.ProductVisibilitys.Any(pv => pv.CustomerTypeId == visibilityId)).ToList();
            // An empty selection is a success with noRecords set, so the run is not marked failed
            // just because a channel has nothing to export.
            if (productList.Count == 0)
            {
                status = true;
                noRecords = true;
                MessageLog.AppendLine("No product records found to be exported for " + channel + ". </br>");
                logger.Info("No product records found to be exported for " + channel);
                return status;
            }

            // Builds one payload for all selected products. Any exception while writing a product
            // leaves it empty, and the else branch below then reports failure.
            string requestMessage1 = GetProductDataPayload(productList, cu_Configuration.SiteURL, amazonUser, ebayUser, companydetail.WarehouseCode, cu_Configuration.StockValue);
            if (!string.IsNullOrEmpty(requestMessage1))
            {
                // GetXml wraps the fragment as a ProductData request before it is posted.
                requestMessage1 = cuConnector.GetXml(@"ProductData", requestMessage1);
                result = cuConnector.PostToChannelUnity(requestMessage1);
                // Only the Amazon request opens the ChannelUnityRequest wrapper. SendProductData
                // calls Amazon first for this reason.
                if (channel == "Amazon")
                    requestMessage1 = "<ChannelUnityRequest>\r\n<AmazonProductsRequest>\r\n" + requestMessage1 + "\r\n</AmazonProductsRequest>\r\n";
                else if (channel == "Ebay")
                    requestMessage1 = "<EbayProductsRequest>\r\n" + requestMessage1 + "\r\n</EbayProductsRequest>\r\n";

                mergeRequestMessage += requestMessage1;

                // One serializer is created here and reused for every reply parsed in this method.
                XmlSerializer serializer = new XmlSerializer(typeof(ChannelUnity));
                using (StringReader reader = new StringReader(result))
                {
                    ChannelUnity authResponse = (ChannelUnity)serializer.Deserialize(reader);
                    if (authResponse != null && !string.IsNullOrEmpty(authResponse.Status))
                    {
                        // Only an OK status, in any case and with spaces trimmed, makes the
                        // channel succeed. A reply with no Status element leaves status false.
                        if (authResponse.Status.ToUpper().Trim() == "OK")
                            status = true;
                        else
                        {
                            MessageLog.AppendLine("<b style='color: red;'>" + authResponse.Status + "</b><br>");
                            logger.Error(authResponse.Status);
                        }
                    }
                }
                if (channel == "Amazon")
                    result = "<ChannelUnityResponse>\r\n<AmazonProductsResponse>\r\n" + result + "\r\n</AmazonProductsResponse>\r\n";
                else if (channel == "Ebay")
                    result = "<EbayProductsResponse>\r\n" + result + "\r\n</EbayProductsResponse>\r\n";

                mergeResponseMessage += result;
                // Listing steps run only after the product data was accepted and a subscription id
                // is configured for this channel.
                if (status)
                {
                    if (!string.IsNullOrEmpty(subscriptionID))
                    {
                        // Enables listing for every product that was just sent, by its product
                        // code.
                        requestMessage1 = GetSelectToListDataPayload(cuConnector, productList, subscriptionID);
                        MessageLog.AppendLine("<b style='color: #1e77b7;'>Adding  " + channel + " products to listing.</b><br>");
                        requestMessage1 = cuConnector.GetXml(@"SelectToList", requestMessage1);
                        result1 = cuConnector.PostToChannelUnity(requestMessage1);
                        using (StringReader reader = new StringReader(result1))
                        {
                            ChannelUnity authResponse = (ChannelUnity)serializer.Deserialize(reader);
                            // Errors here are logged but do not change the value returned for the
                            // channel.
                            if (authResponse != null && !string.IsNullOrEmpty(authResponse.Status) && authResponse.Status.ToUpper().Trim() != "OK")
                            {
                                MessageLog.AppendLine("<b style='color: red;'>Error updating " + channel + " products to listing : " + authResponse.Status + "</b><br>");
                                logger.Error("Error updating " + channel + " products to listing: " + authResponse.Status);
                            }
                        }
                        // Only Ebay gets an AcceptListingFee request, whose body is just the
                        // subscription id.
                        if (channel == OrderType.Ebay.ToString())
                        {
                            requestMessage1 = GetAcceptListingFeePayLoad(subscriptionID);
                            logger.Info("Accepts any pending listing fees for " + channel + " products.");
                            MessageLog.AppendLine("<b style='color: #1e77b7;'>Accepts any pending listing fees for " + channel + " products.</b><br>");
                            requestMessage1 = cuConnector.GetXml(@"AcceptListingFee", requestMessage1);

                            result1 = cuConnector.PostToChannelUnity(requestMessage1);
                            using (StringReader reader = new StringReader(result1))
                            {
                                ChannelUnity authResponse = (ChannelUnity)serializer.Deserialize(reader);
                                if (authResponse != null && !string.IsNullOrEmpty(authResponse.Status) && authResponse.Status.ToUpper().Trim() != "OK")
                                {
                                    MessageLog.AppendLine("<b style='color: red;'>Error Accepts any pending listing fees for " + channel + " products : " + authResponse.Status + "</b><br>");
                                    logger.Error("Error Accepts any pending listing fees for " + channel + " products : " + authResponse.Status);
                                }
                            }
                        }
                        // The listing settings id is non-empty only when SetPriceListingSettingIds
                        // found a matching Sku. The connector builds that payload from the
                        // products, the subscription and the id.
                        if (!string.IsNullOrEmpty(listingSettingsId))
                        {

                            requestMessage1 = cuConnector.SetProductSubscriptionAssignmentPayload(productList, subscriptionID, listingSettingsId);

                            logger.Info("Updating listing settings for  " + channel + " products.");
                            MessageLog.AppendLine("<b style='color: #1e77b7;'>Updating listing settings for  " + channel + " products.</b><br>");

                            requestMessage1 = cuConnector.GetXml(@"SetProductSubscriptionAssignment", requestMessage1);
                            result1 = cuConnector.PostToChannelUnity(requestMessage1);

                        }
                        using (StringReader reader = new StringReader(result1))
                        {
                            ChannelUnity authResponse = (ChannelUnity)serializer.Deserialize(reader);
                            if (authResponse != null && !string.IsNullOrEmpty(authResponse.Status) && authResponse.Status.ToUpper().Trim() != "OK")
                            {
                                MessageLog.AppendLine("<b style='color: red;'>Error updating listing settings : " + channel + " " + authResponse.Status + "</b><br>");
                                logger.Error("Error updating listing settings: " + channel + " " + authResponse.Status);
                            }
                        }
                    }
                }
            }
            else
            {
                // An empty payload means every product was dropped because building it threw.
                status = false;
                MessageLog.AppendLine("<b style='color: red;'>requestMessage is null.</b><br>");
                logger.Error("requestMessage is null.");
            }
            return status;
        }
        /// <summary>
        /// Asks the service for all listing settings and keeps the Id of the last one whose Sku
        /// contains "AMZ" and the last one whose Sku contains "EBAY", case-insensitive. A Sku
        /// containing both sets both ids. The ids stay unchanged when nothing matches.
        /// </summary>
        private void SetPriceListingSettingIds(CUConnectorKit cuConnector, ref string amazonListingSettingsId, ref string ebayListingSettingsId)
        {
            string requestMessage = "";
            string result = "";
            requestMessage = cuConnector.GetXml(@"GetListingSettings", requestMessage);
            result = cuConnector.PostToChannelUnity(requestMessage);
            XmlSerializer serializer = new XmlSerializer(typeof(ChannelUnity));
            if (result != null)
            {
                XmlDocument doc = new XmlDocument();
                // Setting XmlResolver to null keeps LoadXml from resolving any external DTD or
                // entity named in the reply.
                doc.XmlResolver = null;
                doc.LoadXml(result);
                // Only ListingSetting elements directly under ListingSettings under the
                // ChannelUnity root are read.
                XmlNodeList xmlNode = doc.SelectNodes("/ChannelUnity/ListingSettings/ListingSetting");
                foreach (XmlNode node in xmlNode)
                {
                    if (node["Sku"] != null && node["Sku"].InnerText != null)
                    {
                        if (node["Sku"].InnerText.ToUpper().Contains("AMZ"))
                        {
                            if (node["Id"] != null && node["Id"].InnerText != null)
                                amazonListingSettingsId = node["Id"].InnerText;
                        }
                        if (node["Sku"].InnerText.ToUpper().Contains("EBAY"))
                        {
                            if (node["Id"] != null && node["Id"].InnerText != null)
                                ebayListingSettingsId = node["Id"].InnerText;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes the body of a cancel request: a SubscriptionID element followed by a
        /// CancelListing element holding SKU entries built from each product code. The connector
        /// parameter is not used here.
        /// </summary>
        public string GetCancelListDataPayload(CUConnectorKit cuConnector, IList<ProductDetail> cancelProducts, string subscriptionID)
        {
            string cancelListingPayload = string.Empty;
            try
            {
                // The writer produces a fragment with two top-level elements and no XML
                // declaration. GetXml adds the outer request around it.
                StringWriter strFormWriter = new StringWriter();
                XmlTextWriter xmlFormWriter = new XmlTextWriter(strFormWriter);

                xmlFormWriter.Formatting = System.Xml.Formatting.Indented;
                xmlFormWriter.Indentation = 4;
                xmlFormWriter.WriteElementString("SubscriptionID", subscriptionID);
                xmlFormWriter.WriteStartElement("CancelListing");

                foreach (ProductDetail item in cancelProducts)
                {
                    xmlFormWriter.WriteElementString("SKU", item.ProductDetailCode);
                    xmlFormWriter.WriteElementString("SKU", item.ProductDetailCode);
                }


                xmlFormWriter.WriteEndElement();
                cancelListingPayload = strFormWriter.ToString();
            }
            catch (Exception ex)
            {
                // On failure the caller gets an empty string, which it treats as nothing to post.
                cancelListingPayload = "";
                MessageLog.AppendLine("<b style='color: red;'>Failed to get GetCancelListDataPayload to XML : " + ex + "</b></br>");
                logger.Error("Failed to get GetCancelListDataPayload to XML : " + ex);
            }

            return cancelListingPayload;
        }

        /// <summary>
        /// Writes the body of an enable request: SubscriptionID followed by an EnableListing
        /// element with SKU entries built from each product code.
        /// </summary>
        public string GetSelectToListDataPayload(CUConnectorKit cuConnector, IList<ProductDetail> products, string subscriptionID)
        {
            string SelectToListDataPayload = string.Empty;
            int count = 0;
            string currentProductSKU = string.Empty;
            try
            {
                StringWriter strFormWriter = new StringWriter();
                XmlTextWriter xmlFormWriter = new XmlTextWriter(strFormWriter);

                xmlFormWriter.Formatting = System.Xml.Formatting.Indented;
                xmlFormWriter.Indentation = 4;
                xmlFormWriter.WriteElementString("SubscriptionID", subscriptionID);

                xmlFormWriter.WriteStartElement("EnableListing");

                foreach (ProductDetail product in products)
                {
                    count++;
                    xmlFormWriter.WriteElementString("SKU", product.ProductDetailCode);
                    xmlFormWriter.WriteElementString("SKU", product.ProductDetailCode);
                }

                xmlFormWriter.WriteEndElement();
                SelectToListDataPayload = strFormWriter.ToString();

            }
            catch (Exception ex)
            {
                MessageLog.AppendLine("<b style='color: red;'>Failed to get SelectToList to XML : " + currentProductSKU + " " + ex + "</b></br>");
                logger.Error("Failed to get SelectToList to XML : " + currentProductSKU + " " + ex);
            }
            // An empty product list produces an empty string instead of an EnableListing element
            // with no SKUs. An exception also leaves the payload empty.
            if (count == 0)
                SelectToListDataPayload = "";
            return SelectToListDataPayload;
        }

        /// <summary>
        /// The AcceptListingFee body holds only the subscription id. The fee acceptance applies to
        /// the whole subscription, not to individual products.
        /// </summary>
        public string GetAcceptListingFeePayLoad(string subscriptionID)
        {
            string acceptListingFeePayLoad = string.Empty;
            try
            {
                StringWriter strFormWriter = new StringWriter();
                XmlTextWriter xmlFormWriter = new XmlTextWriter(strFormWriter);

                xmlFormWriter.Formatting = System.Xml.Formatting.Indented;
                xmlFormWriter.Indentation = 4;
                xmlFormWriter.WriteElementString("SubscriptionID", subscriptionID);
                acceptListingFeePayLoad = strFormWriter.ToString();

            }
            catch (Exception ex)
            {
                MessageLog.AppendLine("<b style='color: red;'>Failed to get GetAcceptListingFeePayLoad to XML : " + ex + "</b></br>");
                logger.Error("Failed to get GetAcceptListingFeePayLoad to XML : " + ex);
            }

            return acceptListingFeePayLoad;
        }

        /// <summary>
        /// Builds a paging request body from the subscription id, the start offset and pagingCount
        /// as Count. Example: Offset 1000 gives Offset 1000 and Count 500, which is the third page
        /// of 500.
        /// </summary>
        public string GetProductsSelectedToListPayload(string subscriptionID, int Offset = 0)
        {
            string listSelectedProductsPayLoad = string.Empty;
            int productLimit = pagingCount;
            try
            {
                StringWriter strFormWriter = new StringWriter();
                XmlTextWriter xmlFormWriter = new XmlTextWriter(strFormWriter);

                xmlFormWriter.Formatting = System.Xml.Formatting.Indented;
                xmlFormWriter.Indentation = 4;
                xmlFormWriter.WriteElementString("SubscriptionID", subscriptionID);

                xmlFormWriter.WriteElementString("Offset", Offset.ToString());
                xmlFormWriter.WriteElementString("Count", productLimit.ToString());
                listSelectedProductsPayLoad = strFormWriter.ToString();

            }
            catch (Exception ex)
            {
                listSelectedProductsPayLoad = "";
                MessageLog.AppendLine("<b style='color: red;'>Failed to get GetProductsSelectedToListPayload to XML : " + ex + "</b></br>");
                logger.Error("Failed to get SelectToList to XML : " + ex);
            }

            return listSelectedProductsPayLoad;
        }
        /// <summary>
        /// Writes one Products document for the given products, with stock, prices, categories and
        /// custom attributes for each, followed by RangeNext and TotalProducts. It returns an empty
        /// string when the list is empty or when any product throws. The whole payload is then
        /// lost, failedToupdatedProductsCount goes up by one, and updatedProductsCount keeps the
        /// products already counted.
        /// </summary>
        public string GetProductDataPayload(IList<ProductDetail> productList, string siteURL, User amazonUser, User ebayUser, string warehouseCode, string stockValue)
        {
            string result = string.Empty;
            string productDetailCode = string.Empty;
            try
            {
                StringWriter strFormWriter = new StringWriter();
                XmlTextWriter xmlFormWriter = new XmlTextWriter(strFormWriter);
                xmlFormWriter.Formatting = System.Xml.Formatting.Indented;
                xmlFormWriter.Indentation = 4;

                xmlFormWriter.WriteStartElement("Products");
                int count = 0;
                foreach (ProductDetail item in productList)
                {
                    productDetailCode = item.ProductDetailCode;
                    decimal stockValueString = 0;
                    // A recognised BOSystemId, compared in lower case, reads free stock for the
                    // warehouse from the matching integration class; an unrecognised id leaves
                    // stock at 0. When no id is set, the configured stock value is used instead,
                    // and an unparsable value also gives 0.
                    if (!string.IsNullOrEmpty(ERPCredentials.BOSystemId))
                    {
                        if (ERPCredentials.BOSystemId.ToLower() == "sagev1000")
                        {
                            SageIntegration sageIntegration = new SageIntegration(ECommerceConnectionString);
                            stockValueString = sageIntegration.GetFreeStockLevelAsValue(item.ProductDetailSKUCode, warehouseCode.Trim());
                        }
                        if (ERPCredentials.BOSystemId.ToLower() == "sagev1000v2")
                        {

                            Sagev1000v2Integration sagev1000v2Integration = new Sagev1000v2Integration(ECommerceConnectionString);
                            stockValueString = sagev1000v2Integration.GetFreeStockLevelAsValue(item.ProductDetailSKUCode, warehouseCode.Trim());
                        }
                        if (ERPCredentials.BOSystemId.ToLower() == "sagev1000v3")
                        {
                            Sagev1000v3Integration sagev1000v3Integration = new Sagev1000v3Integration(ECommerceConnectionString);
                            stockValueString = sagev1000v3Integration.GetFreeStockLevelAsValue(item.ProductDetailSKUCode, warehouseCode.Trim());
                        }
                        if (ERPCredentials.BOSystemId.ToLower() == "sagev1000v4")
                        {
                            Sagev1000v4Integration sagev1000v4Integration = new Sagev1000v4Integration(ECommerceConnectionString);
                            stockValueString = sagev1000v4Integration.GetFreeStockLevelAsValue(item.ProductDetailSKUCode, warehouseCode.Trim());
                        }
                        // This branch looks stock up by the linked ProductBO code, not by the SKU
                        // code, so a product without ProductBO throws here.
                        if (ERPCredentials.BOSystemId.ToLower() == "sapb1v1")
                        {
                            NORDEMEXSapB1v1Integration nordemexSapB1v1Integration = new NORDEMEXSapB1v1Integration(ECommerceConnectionString);
                            stockValueString = nordemexSapB1v1Integration.GetFreeStockLevelAsValue(item.ProductBO.ProductBOCode, warehouseCode.Trim());
                        }
                    }
                    else
                        decimal.TryParse(stockValue, out stockValueString);
                    // Negative free stock is sent as 0. Example: -3 becomes a Quantity of 0.
                    if (stockValueString < 0)
                        stockValueString = 0;
                    // The product is counted as updated before its XML is written, so a product
                    // that throws part way is already counted.
                    updatedProductsCount++;
                    count++;
                    string ImageURL = string.Empty;
                    string URL = string.Empty;
                    // The image URL is the site URL followed by the media folder path and file
                    // name, joined with no separator. Without media the Image element is written
                    // empty.
                    if (item.MediaLibrary != null)
                    {
                        URL = siteURL + item.MediaLibrary.FolderPath + item.MediaLibrary.Name;
                    }
                    // RemoteId, StoreViewId and ProductType are written with fixed values for
                    // every product.
                    xmlFormWriter.WriteStartElement("Product");
                    xmlFormWriter.WriteElementString("RemoteId", "1");
                    xmlFormWriter.WriteElementString("SourceURL", siteURL);
                    xmlFormWriter.WriteElementString("StoreViewId", "0");
                    xmlFormWriter.WriteElementString("ProductType", "Default");
                    xmlFormWriter.WriteElementString("Title", item.ProductDetailName);
                    xmlFormWriter.WriteStartElement("Description");
                    // The description goes in CDATA so any HTML markup in it is sent as text
                    // instead of being escaped.
                    xmlFormWriter.WriteCData(item.ProductDetailDescription);
                    xmlFormWriter.WriteEndElement();
                    xmlFormWriter.WriteElementString("SKU", item.ProductDetailCode);
                    decimal amazonPreice = 0;
                    decimal ebayPrice = 0;
                    // Prices come from the common pricing routine with each channel user's account
                    // code, a quantity of 1 and a fresh MakeRandomString(25) value per call. A
                    // missing user leaves that channel's price at 0.
                    if (amazonUser != null)
                    {
                        var amazonPrice = GetCommonUtils().GetPriceAndPromotionsMethod("L", amazonUser, "AR", amazonUser.Account.AccountCode, item.ProductDetailCode, "01", 1, "EA", MakeRandomString(25), false, ERPCredentials.BOSystemId);
                        amazonPreice = amazonPrice.SalesPriceIncVat;
                    }
                    if (ebayUser != null)
                    {
                        var ebayPricev = GetCommonUtils().GetPriceAndPromotionsMethod("L", ebayUser, "AR", ebayUser.Account.AccountCode, item.ProductDetailCode, "01", 1, "EA", MakeRandomString(25), false, ERPCredentials.BOSystemId);
                        ebayPrice = ebayPricev.SalesPriceIncVat;
                    }
                    // For a generic default product, every product sharing its ProductGenericId,
                    // itself included, is priced, and the lowest price per channel is used.
                    // Example: variants priced 12.50, 9.99 and 11.00 give 9.99.
                    if (item.ProductDetailGenericDefaultFlag == "Y")
                    {
                        var genericProducts = productDetailRepository.Query.Where(s=>s.ProductGenericId == item.ProductGenericId).ToList();
                        if (genericProducts.Count > 0)
                        {
                            List<GenericItems> associatedAmazonItems = new List<GenericItems>();
                            List<GenericItems> associatedEbayItems = new List<GenericItems>();
                            foreach (ProductDetail productGeneric in genericProducts)
                            {
                                if (amazonUser != null)
                                {
                                    var assAmazonPrice = GetCommonUtils().GetPriceAndPromotionsMethod("L", amazonUser, "AR", amazonUser.Account.AccountCode, productGeneric.ProductDetailCode, "01", 1, "EA", MakeRandomString(25), false, ERPCredentials.BOSystemId);
                                    amazonPreice = assAmazonPrice.SalesPriceIncVat;
                                    associatedAmazonItems.Add(new GenericItems { Id = productGeneric.Id, Price = amazonPreice });
                                }
                                if (ebayUser != null)
                                {
                                    var assEbayPrice = GetCommonUtils().GetPriceAndPromotionsMethod("L", ebayUser, "AR", ebayUser.Account.AccountCode, productGeneric.ProductDetailCode, "01", 1, "EA", MakeRandomString(25), false, ERPCredentials.BOSystemId);
                                    ebayPrice = assEbayPrice.SalesPriceIncVat;
                                    associatedEbayItems.Add(new GenericItems { Id = productGeneric.Id, Price = ebayPrice });
                                }
                            }
                            // The minimum is taken only when the list has entries, so a channel
                            // without a user keeps 0.
                            if (associatedAmazonItems.Any())
                                amazonPreice = associatedAmazonItems.Min(s => s.Price);
                            if (associatedEbayItems.Any())
                                ebayPrice = associatedEbayItems.Min(s => s.Price);
                        }
                    }
                    // Price carries the Amazon price. The per-channel prices also appear as
                    // AMZPrice and EBAYPrice inside Custom.
                    xmlFormWriter.WriteElementString("Price", amazonPreice.ToString());
                    xmlFormWriter.WriteElementString("Quantity", stockValueString.ToString());
                    List<string> categories = new List<string>();
                    // Each non-null product link adds a category code built from its group id and,
                    // when it has a subgroup whose name is set and not "N/A", its subgroup id.
                    if (item.ProductLinks.Count > 0)
                    {
                        foreach (ProductLink productLink in item.ProductLinks)
                        {
                            if (productLink != null)
                            {
                                string group = productLink.GroupId.ToString();
                                // Example: GroupId 4 with SubGroupId 12 gives "1234412". GroupId 1
                                // is first turned into "111111", giving "123411111112". Without a
                                // usable subgroup the code is just the group id.
                                if (group == "1")
                                    group = "111111";
                                if (productLink.SubGroup != null && !string.IsNullOrEmpty(productLink.SubGroup.SubGroupName) && productLink.SubGroup.SubGroupName.ToUpper().ToString().Trim() != "N/A")
                                    categories.Add("1234" + group + productLink.SubGroupId.ToString());
                                else
                                    categories.Add(group);
                            }
                        }
                    }
                    // Categories are sent comma-separated in one element, and the element is
                    // omitted when the product has no links.
                    if (categories.Any())
                        xmlFormWriter.WriteElementString("Category", string.Join(",", categories));
                    xmlFormWriter.WriteElementString("Image", URL);
                    // The Custom element holds brand, department, colour, size, GTIN, weight, case
                    // size, channel prices and filter attributes. It is closed just before the
                    // Product element.
                    xmlFormWriter.WriteStartElement("Custom");
                    if (item.Brand != null)
                    {
                        xmlFormWriter.WriteElementString("Brand", item.Brand.BrandName);
                        xmlFormWriter.WriteElementString("Manufacturer", item.Brand.BrandName);
                    }
                    if (item.ProductLinks.Count > 0)
                    {
                        // Department comes from the first link flagged as primary: the subgroup
                        // name if usable, else the group name if usable, else empty. Without a
                        // primary link no Department element is written.
                        var primaryGroup = item.ProductLinks.Where(s => s.ProductLinkPrimaryRecordFlag == "Y").FirstOrDefault();
                        if (primaryGroup != null)
                        {
                            if (primaryGroup.SubGroup != null && !string.IsNullOrEmpty(primaryGroup.SubGroup.SubGroupName) && primaryGroup.SubGroup.SubGroupName.ToUpper().Trim() != "N/A")
                                xmlFormWriter.WriteElementString("Department", primaryGroup.SubGroup.SubGroupName);
                            else if (primaryGroup.Group != null && !string.IsNullOrEmpty(primaryGroup.Group.GroupName) && primaryGroup.Group.GroupName.ToUpper().Trim() != "N/A")
                                xmlFormWriter.WriteElementString("Department", primaryGroup.Group.GroupName);
                            else
                                xmlFormWriter.WriteElementString("Department", "");
                        }
                    }
                    // A missing colour, an empty colour name or "N/A" in any case is sent as an
                    // empty Color element.
                    if (item.Colour != null && !string.IsNullOrEmpty(item.Colour.ColourName) && item.Colour.ColourName.ToUpper().Trim() != "N/A")
                        xmlFormWriter.WriteElementString("Color", item.Colour.ColourName);
                    else
                        xmlFormWriter.WriteElementString("Color", "");

                    // The test is on SizeCode, but the text written is SizeDesc. Example: a
                    // SizeCode of "n/a" gives an empty Size element.
                    if (item.Size != null && !string.IsNullOrEmpty(item.Size.SizeCode) && item.Size.SizeCode.ToUpper().Trim() != "N/A")
                        xmlFormWriter.WriteElementString("Size", item.Size.SizeDesc);
                    else
                        xmlFormWriter.WriteElementString("Size", "");

                    // GTINNumber is left out entirely when the product has none.
                    if (!string.IsNullOrEmpty(item.GtinNumber))
                        xmlFormWriter.WriteElementString("GTINNumber", item.GtinNumber);
                    xmlFormWriter.WriteElementString("Weight", item.Weight.ToString());
                    xmlFormWriter.WriteElementString("CaseSize", item.CaseSize.ToString());
                    // Each channel price element is written only when that channel's pricing user
                    // exists.
                    if (amazonUser != null)
                        xmlFormWriter.WriteElementString("AMZPrice", amazonPreice.ToString());
                    if (ebayUser != null)
                        xmlFormWriter.WriteElementString("EBAYPrice", ebayPrice.ToString());
                    // Picks the filter types marked for product detail whose group is linked to
                    // this product, ordered by FilterSearchMethod, which also fixes the order of
                    // the elements written.
                    var groupfiltertypes = groupFilterTypeRepository.Query.
                                     Where(gf => gf.IncludeInProductDetail == "Y" && (gf.Group.ProductLinks.Any(pl => pl.ProductDetail.Id == item.Id)))
                                    .OrderBy(x => x.FilterType.FilterSearchMethod).ToList();
                    if (groupfiltertypes != null && groupfiltertypes.Count > 0)
                    {
                        foreach (var filtertypeitem in groupfiltertypes)
                        {
                            // Only the first filter item of this product with the current filter
                            // type is used. A type the product has no item for is skipped.
                            var productfilteritem = productFilterItemRepository.Query.FirstOrDefault(pf => pf.ProductDetail.Id == item.Id && pf.FilterItem.FilterType.Id == filtertypeitem.FilterType.Id);
                            if (productfilteritem != null)
                            {
                                string filtertypfilteritemdesc = string.Empty;
                                // A multi-word filter type description becomes the element name by
                                // upper-casing the first letter of each space-separated word and
                                // joining the words. Example: "shoe width" gives "ShoeWidth". A
                                // single word such as "colour" is kept unchanged.
                                var filtsplit = filtertypeitem.FilterType.FilterTypeDesc.Split(' ').ToList();
                                if (filtsplit.Count() > 1)
                                {
                                    foreach (var filtype in filtsplit)
                                    {
                                        filtertypfilteritemdesc += UppercaseFirst(filtype);
                                    }
                                }
                                else
                                    filtertypfilteritemdesc = filtertypeitem.FilterType.FilterTypeDesc;
                                xmlFormWriter.WriteStartElement(filtertypfilteritemdesc);
                                // The filter item text is HTML-decoded and written as CDATA.
                                // Example: "Black &amp; White" is sent as "Black & White".
                                xmlFormWriter.WriteCData(System.Web.HttpUtility.HtmlDecode(productfilteritem.FilterItem.FilterItemDesc));
                                xmlFormWriter.WriteEndElement();
                            }
                        }
                    }
                    // The first call closes Custom and the second closes Product, matching the two
                    // elements opened above.
                    xmlFormWriter.WriteEndElement();
                    xmlFormWriter.WriteEndElement();
                }
                // The whole selection goes in one document, so RangeNext is 0 and TotalProducts is
                // the number of products written.
                xmlFormWriter.WriteElementString("RangeNext", "0");
                xmlFormWriter.WriteElementString("TotalProducts", count.ToString());
                xmlFormWriter.WriteEndElement();
                xmlFormWriter.Close();
                result = strFormWriter.ToString();
                // With no products the document is discarded, so SendProducts sees an empty
                // payload and does not post it.
                if (count == 0)
                    result = "";
            }
            catch (Exception ex)
            {
                // Only the product code of the product being written at the time of the exception
                // is reported. The exception ends the loop, so the later products are not tried.
                failedToupdatedProductsCount++;
                MessageLog.AppendLine("<b style='color: red;'>Failed to add Product to XML : " + productDetailCode + " " + ex + "</b></br>");
                logger.Error("Failed to add Product to XML : " + productDetailCode + " " + ex);
            }
            return result;
        }

        /// <summary>
        /// Returns an empty string for null or empty input, which lets the repeated spaces split
        /// off in GetProductDataPayload add nothing. Example: "width" gives "Width".
        /// </summary>
        private static string UppercaseFirst(string s)
        {
            if (String.IsNullOrEmpty(s))
            {
                return String.Empty;
            }
            return Char.ToUpper(s[0]) + s.Substring(1);
        }
    }
}
