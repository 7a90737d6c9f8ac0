/*
 * Exports product stock levels and channel prices to Channel Unity as one XML request and records
 * the run as a data exchange. SendProductDataUpdate runs a series of gates first: the service must
 * be enabled and due, no recent run may still be open, and the Channel Utility configuration must
 * exist. It then selects active products visible to the Amazon or eBay customer type and creates
 * the data exchange record. It builds the payload through GetProductDataUpdatePayload, posts it,
 * and reads the returned status. The two instance counters, shared by both methods, feed the
 * summary and the data exchange totals written in the finally block.
 */
using log4net;
using log4net.Repository.Hierarchy;
using NORDEMEX.eCommerce.Domain;
using NORDEMEX.eCommerce.Domain.Constants;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace NORDEMEX.eCommerce.Integration.Services.Management.ChannelUtility
{
    /// <summary>
    /// Holds one database context's worth of repositories and two running counters, so each
    /// instance is meant to drive a single export through SendProductDataUpdate.
    /// </summary>
    internal class ProductDataUpdateManagementCU : ManagementBase
    {
        #region private repositories with properties

        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private IUserRepository userRepository { get; set; }
        private IUserAddressRepository userAddressRepository { get; set; }
        private IUserOrderHistoryHeaderRepository userOrderHistoryHeaderDetailRepository { get; set; }
        private IProductDetailRepository productDetailRepository { get; set; }
        private IUserOrderHistoryLineRepository userOrderHistoryLineRepository { get; set; }
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IECommerceControlRepository eCommerceControlRepository { get; set; }
        private ICompanyDetailRepository companyDetailRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IGroupFilterTypeRepository groupFilterTypeRepository { get; set; }
        private IProductFilterItemRepository productFilterItemRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private IAccountRepository accountRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        #endregion

        #region private variables
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #region counters for stock takes
        /// <summary>
        /// Both counters are only incremented inside GetProductDataUpdatePayload and never reset
        /// here, so a second export on the same instance starts from the previous totals.
        /// </summary>
        private int updatedProductsCount = 0;
        private int failedToupdatedProductsCount = 0;
        #endregion counters for stock takes
        #endregion private variables

        #region constructors
        public ProductDataUpdateManagementCU(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            // Every repository is built on this one context, so changes staged through one
            // repository, such as the stale-run delete, are part of the same unit of work saved
            // later.
            var dbContext = GetNORDEMEXDbContext();
            productDetailRepository = new ProductDetailRepository(dbContext);            
            eCommerceControlRepository = new ECommerceControlRepository(dbContext);
            companyDetailRepository = new CompanyDetailRepository(dbContext);
            userRepository = new UserRepository(dbContext);
            dataExchangeRepository = new DataExchangeRepository(dbContext);
            serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
            groupFilterTypeRepository = new GroupFilterTypeRepository(dbContext);
            productFilterItemRepository = new ProductFilterItemRepository(dbContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
            systemConfigurationRepository = new SystemConfigurationRepository(dbContext);
            accountRepository = new AccountRepository(dbContext);
        }
        #endregion constructors

        #region public methods

        /// <summary>
        /// Main method is responsible to export product and outer/outers ( if exists) to ChannelUtility.
        /// </summary>
        public Response SendProductDataUpdate()
        {            

            // success drives the final response.Success. The finally block overwrites whatever the
            // early returns inside the try set on the response.
            var response                        = new Response();
            bool success                        = false;
            DataExchange dataExchange           = null;
            string requestMessage               = string.Empty;  
            string transactionResponse          = string.Empty;

            // Matches the first enabled row whose upper-cased ServiceType equals the Channel
            // Utility type constant and whose ServiceName exactly equals the product update name.
            var serviceConfiguration = serviceConfigurationRepository.Query
                                            .FirstOrDefault(sc => sc.Enabled == true
                                            && sc.ServiceType.ToUpper() == ServiceConfigurationConstants.Type.ChannelUtility
                                            && sc.ServiceName == ServiceConfigurationConstants.Name.SendProductDataUpdate);

            // A missing or disabled configuration is reported as a successful no-op, not an error,
            // so scheduling callers do not treat it as a failure.
            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info(ServiceConfigurationConstants.Name.SendProductDataUpdate + " Not Enabled. Please check service configuration.");
                MessageLog.AppendLine(ServiceConfigurationConstants.Name.SendProductDataUpdate + " Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            // The shared helper decides from the configuration whether this job is due now. When
            // it is not, the method again returns success without touching the database.
            var due = GetCommonUtils().GetJobRunTime(serviceConfiguration);

            if (!due)
            {
                response.Success = true;
                logger.Info("NotRun - " + ServiceConfigurationConstants.Name.SendProductDataUpdate + " Not Due to run yet.");
                MessageLog.AppendLine("NotRun - " + ServiceConfigurationConstants.Name.SendProductDataUpdate + " Not Due to run yet.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            // A Running data exchange for this service acts as a lock against overlapping exports.
            var existingDataExchange = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == Domain.Enums.DataExchangeStatusType.Running);

            if (existingDataExchange != null)
            {
                // A lock older than one day is treated as abandoned and removed, and the export
                // continues. For example, a record stamped 26 hours ago is deleted, while one
                // stamped 3 hours ago stops this run.
                if(existingDataExchange.DateTimeStamp.AddDays(1) < System.DateTime.Now)
                {
                    dataExchangeRepository.Delete(existingDataExchange);

                }
                else
                {
                    response.Success = true;
                    logger.Info("NotRun - " + ServiceConfigurationConstants.Name.SendProductDataUpdate + " still running.");
                    MessageLog.AppendLine("NotRun - " + ServiceConfigurationConstants.Name.SendProductDataUpdate + " still running.</br>");
                    response.Message = MessageLog.ToString();
                    return response;
                }

           
            }

            // Unlike the earlier exits, missing Channel Utility settings return Success = false,
            // because the job was due but cannot run.
            var configuration = ChanngelUtilityConfiguration.GetCUConfigurations(systemConfigurationRepository);

            if (configuration == null)
            {
                response.Success = false;
                logger.Info("NotRun - Configuration details are missing for Channel Utility account.");
                MessageLog.AppendLine("NotRun - Configuration details are missing for Channel Utility account. </br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            int AmazonVisibilityId = 0;
            int EbayVisibilityId = 0;

            // An unparsable or empty id leaves the value at 0, so the product query below then
            // matches visibility rows whose CustomerTypeId is 0. For example, "12" gives 12 and ""
            // gives 0.
            int.TryParse(configuration.EbayVisibilityId, out EbayVisibilityId);
            int.TryParse(configuration.AmazonVisibilityId, out AmazonVisibilityId);

            List<ProductDetail> productList = new List<ProductDetail>();

            // Selects products flagged "Y" for both available-for-sale and active that have a
            // visibility row for the Amazon or the eBay customer type; one matching channel is
            // enough.
            productList = productDetailRepository.Query
                                .Where(s =>
                                    s.ProductDetailAvailableForSaleFlag == "Y" && s.ProductDetailActiveFlag == "Y" &&
                                    (s.ProductVisibilitys.Any(pv => pv.CustomerTypeId == AmazonVisibilityId) ||
                                    s.ProductVisibilitys.Any(pv => pv.CustomerTypeId == EbayVisibilityId))).ToList();

            // With no products, the method returns before any data exchange record is created, so
            // nothing about this run is stored.
            if (productList.Count == 0)
            {
                logger.Info("NotRun - No product records found to be exported. </br>");
                MessageLog.AppendLine("NotRun - No product records found to be exported. </br>");
                response.Success = true;
                response.Message = MessageLog.ToString();
                return response;

            }

            // The connector kit carries the merchant credentials and API key from the
            // configuration. It is used below both to wrap the payload and to post it.
            CUConnectorKit connectorKit = new CUConnectorKit("https://my.channelunity.com/event.php",
            configuration.MerchantName, configuration.UserName, configuration.Password, configuration.APIKey);

            try
            {
                dataExchange = new DataExchange();
                // The record is initialised and saved before the export work, so the finally block
                // always has a persisted data exchange to update with counts and messages.
                GetCommonUtils().InitializeDataExchange(dataExchange, ServiceConfigurationConstants.Name.SendProductDataUpdate, ServiceConfigurationConstants.Type.ChannelUtility);
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;

                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();
                // Discards earlier log text so the stored log and the returned message cover only
                // this export.
                MessageLog.Clear();

                // A channel is included only when its subscription id is configured; its prices
                // then come from that channel's default user.
                User amazonUser = null;
                User ebayUser = null;

                if(!string.IsNullOrEmpty(configuration.AmazonSubscriptionId))
                {
                    // The Amazon default user is the first user with UserTypeFlag "Z". Without it,
                    // the run stops, and the finally block still records the failure.
                    amazonUser = userRepository.Query.Where(s => s.UserTypeFlag == "Z").FirstOrDefault();
                    if (amazonUser == null)
                    {
                        success = false;
                        MessageLog.AppendLine("<b style='color: red;'>No default user found for Amazon.</b><br>");
                        logger.Error("No default user found for Amazon. ");
                        response.Message = MessageLog.ToString();
                        return response;
                    }
                }

                if (!string.IsNullOrEmpty(configuration.EbaySubscriptionId))
                {
                    // The eBay default user is the first user with UserTypeFlag "E", handled the
                    // same way as Amazon when it is missing.
                    ebayUser = userRepository.Query.Where(s => s.UserTypeFlag == "E").FirstOrDefault();
                    if (ebayUser == null)
                    {
                        success = false;
                        MessageLog.AppendLine("<b style='color: red;'>No default user found for Ebay.</b><br>");
                        logger.Error("No default user found for Ebay. ");
                        response.Message = MessageLog.ToString();
                        return response;
                    }
                }

                //informative message to log
                if (ebayUser == null && amazonUser == null)
                {
                    // Reached only when neither subscription id is set, since a configured channel
                    // without its user has already returned above.
                    success = false;
                    MessageLog.AppendLine("<b style='color: red;'>No default user found for Ebay OR Amazon.</b><br>");
                    logger.Error("No default user found for Ebay OR Amazon. ");
                    response.Message = MessageLog.ToString();
                    return response;
                }

                // Only the first row of each table is used. The company supplies the warehouse
                // code for ERP stock lookups.
                ECommerceControl eCommerceControl = eCommerceControlRepository.Query.FirstOrDefault();
                CompanyDetail company = companyDetailRepository.Query.FirstOrDefault();

                //Create payload.
                requestMessage = GetProductDataUpdatePayload(productList, configuration.SiteURL, amazonUser, ebayUser, eCommerceControl, company.WarehouseCode, 
                    configuration.StockValue);

                // An empty payload means no product element was written, so nothing is posted and
                // the run ends as a failure.
                if (!string.IsNullOrEmpty(requestMessage))
                {
                    // The connector kit combines the product XML with the "ProductDataUpdate"
                    // request type before posting. The raw reply is kept both on the response and
                    // for the data exchange record.
                    requestMessage = connectorKit.GetXml("ProductDataUpdate", requestMessage);
                    transactionResponse = connectorKit.PostToChannelUnity(requestMessage);
                    response.ResponseMessage = transactionResponse;

                    // The reply is read as a ChannelUnity document. Only a Status of "OK",
                    // compared after upper-casing and trimming (so " ok " also counts), sets
                    // success; any other status text is logged as an error.
                    var serializer = new XmlSerializer(typeof(ChannelUnity));
                    using (StringReader reader = new StringReader(transactionResponse))
                    {
                        var objects = (ChannelUnity)serializer.Deserialize(reader);

                        if (objects != null && !string.IsNullOrEmpty(objects.Status))
                        {
                            if (objects.Status.ToUpper().Trim() == "OK")
                                success = true;
                            else
                            {
                                MessageLog.AppendLine("<b style='color: red;'>" + objects.Status + "</b><br>");
                                logger.Error(objects.Status);
                            }
                                
                        }
                    }
                }
                else
                {
                    //error log
                    MessageLog.AppendLine("<b style='color: red;'>requestMessage is null.</b><br>");
                    logger.Error("requestMessage is null.");
                    response.Message = MessageLog.ToString();
                    return response;
                }

            }
            catch (Exception ex)
            {
                // Any exception from payload building, posting or deserialising is logged here.
                // success keeps the value it had, which is false unless the status was already
                // accepted.
                MessageLog.AppendLine("<b style='color: red;'>" + ex + "</b><br>");
                logger.Error(ex);
            }
            finally
            {
                #region summary

                // The summary is built in the finally block so it is produced on every path,
                // including the early returns after the data exchange was created.
                string Summary = string.Empty;
                Summary += "------ Summary -------<br>";
                Summary += "<b style='color: green;'>Number of products added to be updated : " + updatedProductsCount.ToString() + "</b><br>";
                Summary += "<b style='color: red;'>Number of products failed to be added in updated list : " + failedToupdatedProductsCount.ToString() + "</b><br>";

                MessageLog.AppendLine(Summary);
                // The pointer to the data exchange records is added after the summary was appended
                // to the log, so it appears only in response.SummaryMessage.
                Summary += "Please check data exchange records for more details.<br>";
                response.SummaryMessage = Summary;

                #endregion summary

                #region update data exchange
                try
                {
                    // Only Updated and Failed carry counts; Added and Deleted are always 0 for
                    // this export.
                    dataExchange.Added = 0;
                    dataExchange.Updated = updatedProductsCount;
                    dataExchange.Deleted = 0;
                    dataExchange.Failed = failedToupdatedProductsCount;
                    string log = MessageLog.ToString();

                    // Passes the outcome, the request and reply text, the run's start and end
                    // times and the current log by reference to the shared helper, which writes
                    // the data exchange, its audit and messages, and the service configuration.
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(success, serviceConfiguration, requestMessage, transactionResponse, this.startDate, DateTime.Now, dataExchange, ref log, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, null, true);
                    // When the helper changed the log text, its whole returned text is appended
                    // after the existing log rather than replacing it.
                    if (MessageLog.ToString() != log) MessageLog.AppendLine(log);
                }
                catch (System.Data.Entity.Core.EntityException ex)
                {
                    // A database failure while saving the run marks the whole export as failed,
                    // even when Channel Unity replied OK.
                    logger.Error("Database operation failed : " + ex);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + ex + "</b></br>");
                    response.Success = false;
                    success = false;
                }

                // The response's final Success and Message are set here on every path that passes
                // through the finally block, and the shared log is cleared for the next run.
                response.Success = success;
                response.Message = MessageLog.ToString();
                MessageLog.Clear();

                #endregion update data exchange
            }

            return response;
        }

        /// <summary>
        /// Generates ProductDataUpdate payload for ChannelUtility API
        /// </summary>
        /// <param name="productList"></param>
        /// <param name="siteURL"></param>
        /// <param name="amazonUser"></param>
        /// <param name="ebayUser"></param>
        /// <returns></returns>
        public string GetProductDataUpdatePayload(IList<ProductDetail> productList, string siteURL
            , User amazonUser, User ebayUser, ECommerceControl ecommercecontrol, string warehouseCode, string stockValue)
        {
            #region variables
            // Stays empty unless the XML is completed with at least one product, so callers can
            // test for an empty string.
            string requestMessage = string.Empty;
            // Kept outside the loop so both catch blocks can name the product that was being
            // processed when the failure occurred.
            string productDetailCode = string.Empty;

            #endregion variables

            try
            {
                // Builds an indented document with a Products root holding one Product element per
                // product that is processed successfully.
                var writer = new StringWriter();
                var xml = new XmlTextWriter(writer);
                xml.Formatting = Formatting.Indented;
                xml.Indentation = 4;

                xml.WriteStartElement("Products");

                // Counts the product elements started. When it is zero, the payload is cleared so
                // nothing is sent.
                int count = 0;

                foreach (ProductDetail product in productList)
                {
                    productDetailCode = product.ProductDetailCode;

                    // A failure on one product is counted and logged, and the loop moves on to the
                    // next product.
                    try
                    {
                    decimal StockLevel = 0;                

                    #region stocklevel
                    // With an ERP system id, stock comes from the matching integration, compared
                    // case-insensitively. An id that matches none of the five values leaves stock
                    // at 0.
                    if (!string.IsNullOrEmpty(ERPCredentials.BOSystemId))
                    {
                        if (ERPCredentials.BOSystemId.ToLower() == "sagev1000")
                        {
                            var sageIntegration = new SageIntegration(ECommerceConnectionString);
                            // The Sage integrations look up free stock by SKU code in the
                            // company's trimmed warehouse code.
                            StockLevel = sageIntegration.GetFreeStockLevelAsValue(product.ProductDetailSKUCode, warehouseCode.Trim());
                        }
            

                        if (ERPCredentials.BOSystemId.ToLower() == "sagev1000v2")
                        {
                            var sageIntegration = new Sagev1000v2Integration(ECommerceConnectionString);
                            StockLevel = sageIntegration.GetFreeStockLevelAsValue(product.ProductDetailSKUCode, warehouseCode.Trim());
                        }
                      

                        if (ERPCredentials.BOSystemId.ToLower() == "sagev1000v3")
                        {
                            var sageIntegration = new Sagev1000v3Integration(ECommerceConnectionString);
                            StockLevel = sageIntegration.GetFreeStockLevelAsValue(product.ProductDetailSKUCode, warehouseCode.Trim());
                        }
          

                        if (ERPCredentials.BOSystemId.ToLower() == "sagev1000v4")
                        {
                            var sageIntegration = new Sagev1000v4Integration(ECommerceConnectionString);
                            StockLevel = sageIntegration.GetFreeStockLevelAsValue(product.ProductDetailSKUCode, warehouseCode.Trim());
                        }

                        if (ERPCredentials.BOSystemId.ToLower() == "sapb1v1")
                        {
                            var nordemexSapB1Integration = new NORDEMEXSapB1v1Integration(ECommerceConnectionString);
                            // SAP B1 looks up stock by the product's BO code instead of the SKU
                            // code.
                            StockLevel = nordemexSapB1Integration.GetFreeStockLevelAsValue(product.ProductBO.ProductBOCode, warehouseCode.Trim());
                        }


                    }
                    else
                    {
                        // Without an ERP system id, every product gets the same configured stock
                        // value; text that does not parse gives 0.
                        decimal.TryParse(stockValue, out StockLevel);
                    }


                    // Negative free stock is sent as zero; for example, -3 becomes 0.
                    if (StockLevel < 0)
                        StockLevel = 0;

                    #endregion stocklevel

                    decimal amazonPrice = 0;
                    decimal ebayPrice = 0;

                    if (amazonUser != null)
                    {
                        // Price lookups use fixed arguments (quantity 1, unit "EA", a fresh
                        // 25-character random string), and the VAT-inclusive sales price is taken.
                        var pp = GetCommonUtils().GetPriceAndPromotionsMethod("L", amazonUser, "AR", amazonUser.Account.AccountCode, product.ProductDetailCode, "01", 1, "EA", MakeRandomString(25)
                              , false, ERPCredentials.BOSystemId);

                        amazonPrice = pp.SalesPriceIncVat;
                    }

                    if (ebayUser != null)
                    {
                        var pp = GetCommonUtils().GetPriceAndPromotionsMethod("L", ebayUser, "AR", ebayUser.Account.AccountCode, product.ProductDetailCode, "01", 1, "EA", MakeRandomString(25)
                                , false, ERPCredentials.BOSystemId);
                        
                        ebayPrice = pp.SalesPriceIncVat;
                    }

                    // For a generic default product, every detail sharing its ProductGenericId is
                    // priced, and each channel gets the lowest price found. For example, 10.50,
                    // 9.99 and 12.00 give 9.99. This replaces the price fetched above.
                    if(product.ProductDetailGenericDefaultFlag == "Y")
                    {
                        var items = productDetailRepository.Query.Where(s => s.ProductGenericId == product.ProductGenericId).ToList();
                        if(items.Count > 0)
                        {
                            List<GenericItems> amazonGenericPrices = new List<GenericItems>();
                            List<GenericItems> ebayGenericPrices = new List<GenericItems>();

                            foreach(ProductDetail actualProduct in items)
                            {
                                if (amazonUser != null)
                                {
                                    var pp = GetCommonUtils().GetPriceAndPromotionsMethod("L", amazonUser, "AR", amazonUser.Account.AccountCode, actualProduct.ProductDetailCode, "01", 1, "EA", MakeRandomString(25), false, ERPCredentials.BOSystemId);

                                    amazonPrice = pp.SalesPriceIncVat;
                                    amazonGenericPrices.Add(new GenericItems { Id =  actualProduct.Id, Price = amazonPrice});
                                }

                                if (ebayUser != null)
                                {
                                    var pp = GetCommonUtils().GetPriceAndPromotionsMethod("L", ebayUser, "AR"
                                        , ebayUser.Account.AccountCode
                                        , actualProduct.ProductDetailCode, "01", 1, "EA", MakeRandomString(25)
                                        , false, ERPCredentials.BOSystemId);

                                    ebayPrice = pp.SalesPriceIncVat;
                                    ebayGenericPrices.Add(new GenericItems { Id = actualProduct.Id, Price = ebayPrice });
                                }
                            }

                            // The minimum is taken only when the channel was priced, so a channel
                            // without a user keeps its price of 0.
                            if (amazonGenericPrices.Count > 0)
                                amazonPrice = amazonGenericPrices.Min(s => s.Price);
                            if (ebayGenericPrices.Count > 0)
                                ebayPrice = ebayGenericPrices.Min(s => s.Price);

                        }
                    }

                    // The counter goes up as soon as the product element starts, after its prices
                    // are fetched.
                    updatedProductsCount++;
                    count++;
                    xml.WriteStartElement("Product");
                    xml.WriteElementString("SKU", product.ProductDetailCode);
                    // RemoteId is always written as "1".
                    xml.WriteElementString("RemoteId", "1");

                    xml.WriteElementString("SourceURL", siteURL);

                    // The top-level Price always carries the Amazon price, which is 0 when no
                    // Amazon user is configured.
                    xml.WriteElementString("Price", amazonPrice.ToString());
                    xml.WriteElementString("Quantity", StockLevel.ToString());


                    // The Custom block lists a price only for each channel that has a default
                    // user.
                    xml.WriteStartElement("Custom");

                    if (amazonUser != null)
                        xml.WriteElementString("AMZPrice", amazonPrice.ToString());
                    if (ebayUser != null)
                        xml.WriteElementString("EBAYPrice", ebayPrice.ToString());

                    xml.WriteEndElement();

                    xml.WriteEndElement();
                    }
                    catch (Exception ex)
                    {
                        failedToupdatedProductsCount++;
                        MessageLog.AppendLine("<b style='color: red;'>Failed to add Product to XML : " + productDetailCode + " " + ex + "</b></br>");
                        logger.Error("Failed to add Product to XML : " + productDetailCode + " " + ex);
                    }
                }

                // Closes the Products root and flushes the writer so the complete document can be
                // read from the StringWriter.
                xml.WriteEndElement();
                xml.Close();
                requestMessage = writer.ToString();

                if (count == 0)
                    requestMessage = "";

            }
            catch (Exception ex)
            {
                // A failure outside the per-product handling is counted as one more failed
                // product. requestMessage then holds whatever was assigned before the exception.
                failedToupdatedProductsCount++;
                MessageLog.AppendLine("<b style='color: red;'>Failed to add Product to XML : " + productDetailCode + " " + ex + "</b></br>");
                logger.Error("Failed to add Product to XML : " + productDetailCode + " " + ex);
            }

            return requestMessage;
        }
        #endregion public methods        
    }
}
