/*
 * Imports Amazon and eBay orders from the Channel Utility account into the e-commerce order
 * tables, and sends shipment status back to that service. GetAmazonOrders and GetEbayOrders follow
 * the same path: check the service configuration, the run schedule and any run still marked
 * Running; read the account settings; save a new DataExchange record; download orders into
 * m_Orders; then pass them to CreateEcommerceOrder. CreateEcommerceOrder runs each order through
 * CreateOrder in its own transaction on one shared context. It counts the results in the added,
 * existing and failed fields, which the fetch methods then store on the DataExchange and in the
 * summary. MessageLog, taken from the base class, collects HTML-marked progress text across these
 * calls and is cleared at the start of each download and after each run.
 */
using log4net;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.Management.ChannelUtility;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Globalization;
using System.Linq;


namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// Holds the order counters and the last channel reply in instance fields, so one instance
    /// keeps state between calls and each fetch method resets the counters before using them.
    /// </summary>
    class OrderManagementCU : ManagementBase
    {
        /// <summary>
        /// The constructor binds the configuration, user, company and data exchange repositories to
        /// one context. The order-related repositories stay unset until CreateEcommerceOrder binds
        /// them for each order.
        /// </summary>
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private IUserRepository userRepository { get; set; }
        private IUserAddressRepository userAddressRepository { get; set; }
        private ICountryRepository countryRepository { get; set; }
        private IUserOrderHistoryHeaderRepository userOrderHistoryHeaderDetailRepository { get; set; }
        private IProductDetailRepository productDetailRepository { get; set; }
        private IPostCodeDelDayRepository postCodeDelDayRepository { get; set; }
        private IUserOrderHistoryLineRepository userOrderHistoryLineRepository { get; set; }
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        private IUserOrderHistoryHeaderRepository userOrderHistoryHeaderRepository { get; set; }
        private IECommerceControlRepository eCommerceControlRepository { get; set; }
        private ICompanyDetailRepository companyDetailRepository { get; set; }
        /// <summary>
        /// Filled by reference from the channel download in the fetch methods, then read by
        /// CreateEcommerceOrder. OrderStatusUpdate replaces it with the deserialized status reply,
        /// so it holds whatever the most recent channel call returned.
        /// </summary>
        public ChannelUnity m_Orders = new ChannelUnity();
        private readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Set once in the constructor from the first company detail row. It is passed as the
        /// warehouse to the price lookup when channel prices are not used.
        /// </summary>
        private string defaultWarehouse = string.Empty;
        /// <summary>
        /// Reset to zero at the start of GetAmazonOrders and GetEbayOrders, and incremented once
        /// per order by CreateEcommerceOrder. existOrderCount has no initializer but is always
        /// reset before it is read.
        /// </summary>
        private int addedOrderCount = 0;
        private int failedOrderCount = 0;
        private int existOrderCount;

        /// <summary>
        /// Builds the long-lived repositories on one context and reads the default warehouse.
        /// </summary>
        public OrderManagementCU(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            var dbContext = GetNORDEMEXDbContext();
            dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
            dataExchangeRepository = new DataExchangeRepository(dbContext);
            serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
            systemConfigurationRepository = new SystemConfigurationRepository(dbContext);
            userRepository = new UserRepository(dbContext);
            companyDetailRepository = new CompanyDetailRepository(dbContext);
            // Construction needs at least one company detail row. With none, FirstOrDefault
            // returns null and reading WarehouseCode throws a NullReferenceException.
            var companyDetail = companyDetailRepository.Query.FirstOrDefault();
            defaultWarehouse = companyDetail.WarehouseCode;
        }

        /// <summary>
        /// Returns Success true when the run is skipped (disabled, not due or still running). It
        /// returns false when the account settings or the Amazon subscription id are missing, or
        /// when any order fails.
        /// </summary>
        public Response GetAmazonOrders()
        {
            // The counters are fields shared with CreateEcommerceOrder, so values from an earlier
            // call on this instance must be cleared before this run counts anything.
            addedOrderCount = 0;
            failedOrderCount = 0;
            existOrderCount = 0;
            string summaryMessage = string.Empty;
            Response response = new Response();
            bool operationStatusFinal = false;

            DataExchange dataExchange = null;
            string sOperationStatus = string.Empty;
            string sOperationMessage = string.Empty;

            // Picks the first enabled configuration for this service name. Without one, the method
            // returns before any DataExchange record is written.
            var serviceConfiguration = serviceConfigurationRepository.Query
                .Where(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "ChannelUtility" && sc.ServiceName == "GetAmazonOrders")
                .FirstOrDefault();
            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("GetAmazonOrders Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("GetAmazonOrders Not Enabled. Please check service configuration.</br>");
                response.SummaryMessage = MessageLog.ToString();
                return response;
            }

            // The schedule test is left to the common utilities. When the job is not due, the
            // method reports success with a NotRun message so the caller does not treat it as an
            // error.
            bool isJobRunTime = GetCommonUtils().GetJobRunTime(serviceConfiguration);
            if (!isJobRunTime)
            {
                response.Success = true;
                logger.Info("NotRun - GetAmazonOrders Not Due to run yet.");
                MessageLog.AppendLine("NotRun - GetAmazonOrders Not Due to run yet.</br>");
                response.SummaryMessage = MessageLog.ToString();
                return response;
            }

            // A Running DataExchange for this configuration blocks a second run. A record more
            // than one day old is treated as stale and removed. For example, a record stamped at
            // 09:00 on one day blocks runs until 09:00 the next day, and is deleted at any check
            // after that.
            var dataExchangeProcess = dataExchangeRepository.Query.Where(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.Running).FirstOrDefault();
            if (dataExchangeProcess != null)
            {
                if (dataExchangeProcess.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    dataExchangeRepository.Delete(dataExchangeProcess);
                }
                else
                {
                    response.Success = true;
                    logger.Info("NotRun - GetAmazonOrders still running.");
                    MessageLog.AppendLine("NotRun - GetAmazonOrders still running.</br>");
                    response.SummaryMessage = MessageLog.ToString();
                    return response;
                }
            }

            // The account settings come from system configuration. A null result ends the run with
            // Success false, unlike the skipped cases above.
            var cu_Configuration = ChannelUtility.ChanngelUtilityConfiguration.GetCUConfigurations(systemConfigurationRepository);
            if(cu_Configuration == null)
            {
                response.Success = false;
                logger.Info("NotRun - Configuration details are missing for Channel Utility account.");
                MessageLog.AppendLine("NotRun - Configuration details are missing for Channel Utility account. </br>");
                response.SummaryMessage = MessageLog.ToString();
                return response;
            }

            if(string.IsNullOrEmpty(cu_Configuration.AmazonSubscriptionId))
            {
                response.Success = false;
                logger.Info("NotRun - AmazonSubscriptionId is missing for Channel Utility account.");
                MessageLog.AppendLine("NotRun - AmazonSubscriptionId is missing for Channel Utility account. </br>");
                response.SummaryMessage = MessageLog.ToString();
                return response;
            }
            // The connector is built before the try block from the merchant name, user name,
            // password and API key in the account settings.
            CUConnectorKit cuConnector = new CUConnectorKit("https://my.channelunity.com/event.php", cu_Configuration.MerchantName, cu_Configuration.UserName, cu_Configuration.Password, cu_Configuration.APIKey);
            try
            {
                // The run's DataExchange record is saved before the download starts, so the
                // finally block always has a stored record to update with the counts.
                dataExchange = new DataExchange();
                GetCommonUtils().InitializeDataExchange(dataExchange, "GetAmazonOrders", "ChannelUtility");
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;

                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();

                // Clears text left in MessageLog by earlier calls, because GetOrders appends to
                // this same builder by reference.
                MessageLog.Clear();

                // GetOrders reports its outcome through ref parameters: the overall flag, summary
                // text, status, message, the downloaded orders in m_Orders and appended log lines.
                cuConnector.GetOrders(cu_Configuration.AmazonSubscriptionId, ref operationStatusFinal, ref summaryMessage , ref sOperationStatus, ref sOperationMessage, ref m_Orders, ref MessageLog);
                response.ResponseMessage = sOperationMessage;

                // Orders are written only when the download itself succeeded. Otherwise the
                // counters stay at zero and only the summary lines are added.
                if (operationStatusFinal)
                {
                    // All Amazon orders are created under the first user whose type flag is "Z".
                    User user = userRepository.Query.Where(s => s.UserTypeFlag == "Z").FirstOrDefault();
                    // Without that user, no order is attempted and every downloaded order is
                    // counted as failed. For example, 12 downloaded orders give a failed count of
                    // 12 and an added count of 0.
                    if (user == null)
                    {
                        operationStatusFinal = false;
                        MessageLog.AppendLine("<b style='color: red;'>No user found for order import in AMAZON.</b><br>");
                        summaryMessage += MessageLog.ToString();
                        failedOrderCount = m_Orders.Order.Count;
                    }
                    else
                    {
                        CreateEcommerceOrder(m_Orders, cu_Configuration, user, OrderType.Amazon.ToString());
                    }
                }
                // The three counts are added after the orders are processed, so they reflect what
                // CreateEcommerceOrder recorded in this run.
                summaryMessage += "------ AMAZON OREDERS ------<br>";
                summaryMessage += "<b style='color: green;'>Number of orders successfully created : " + addedOrderCount.ToString() + "</b></br>";
                summaryMessage += "<b style='color: red;'>Number of orders failed to be created : " + failedOrderCount.ToString() + "</b></br>";
                summaryMessage += "<b style='color: #b78a02;'>Number of orders already exist in Ecommerce : " + existOrderCount.ToString() + "</b></br>";
            }
            catch(Exception ex)
            {
                // Any exception from setup, download or order creation marks the run as failed.
                // The full exception text is added to the log in red.
                operationStatusFinal = false;
                MessageLog.AppendLine("<b style='color: red;'>" + ex + "</b><br>");
                logger.Error(ex);
            }
            finally
            {
                // CreateEcommerceOrder rebinds dataExchangeRepository to a context that it
                // disposes, so a fresh context and repository are created before the run record is
                // updated.
                var dbContext = GetNORDEMEXDbContext();
                dataExchangeRepository = new DataExchangeRepository(dbContext);

                // A single failed order marks the whole run as failed. For example, 9 added and 1
                // failed gives Success false.
                if (failedOrderCount > 0) operationStatusFinal = false;
                summaryMessage += "Note : Order data will be rollbacked if order is failed. <br>";

                // MessageLog receives the summary before the "Please check data exchange records"
                // line is added, so that line appears only in the returned summary.
                MessageLog.AppendLine(summaryMessage);
                summaryMessage += "Please check data exchange records for more details.<br>";
                response.SummaryMessage = summaryMessage;

                try
                {
                    // Orders that already existed are stored in the Updated count, and Deleted is
                    // always zero for this job.
                    dataExchange.Added = addedOrderCount;
                    dataExchange.Updated = existOrderCount;
                    dataExchange.Deleted = 0;
                    dataExchange.Failed = failedOrderCount;

                    // The helper gets the log text by reference. If it changes that text, the new
                    // text is appended to MessageLog.
                    string msg = MessageLog.ToString();

                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(operationStatusFinal, serviceConfiguration, sOperationStatus, sOperationMessage, startDate, DateTime.Now, dataExchange, ref msg, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, null, true);

                    if (MessageLog.ToString() != msg) MessageLog.AppendLine(msg);
                }
                catch (System.Data.Entity.Core.EntityException ex)
                {
                    logger.Error("Database operation failed : " + ex);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + ex + "</b></br>");
                    response.Success = false;
                    operationStatusFinal = false;
                }

                // The database-error catch above clears operationStatusFinal as well, so the result
                // also reflects a failure to record the run.
                response.Success = operationStatusFinal;
                // Clears the shared log so the next call on this instance starts empty. The text
                // is kept only in the response and the stored record.
                MessageLog.Clear();
            }

            return response;
        }

        /// <summary>
        /// Follows the same steps as GetAmazonOrders, but uses the eBay subscription id, the user
        /// with type flag "E" and the Ebay order type. It returns Success true only for skipped
        /// runs or a run with no failed order.
        /// </summary>
        public Response GetEbayOrders()
        {
            // The counters are reset here because the previous fetch on this instance may have
            // left its totals in the shared fields.
            addedOrderCount = 0;
            failedOrderCount = 0;
            existOrderCount = 0;
            string summaryMessage = string.Empty;
            Response response = new Response();
            bool operationStatusFinal = false;

            DataExchange dataExchange = null;
            string sOperationStatus= string.Empty;
            string sOperationMessage = string.Empty;

            // Looks up the configuration named GetEbayOrders. Its Id links the Running check and
            // the new DataExchange record to this job alone.
            var serviceConfiguration = serviceConfigurationRepository.Query
                .Where(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "ChannelUtility" && sc.ServiceName == "GetEbayOrders")
                .FirstOrDefault();
            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("GetEbayOrders Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("GetEbayOrders Not Enabled. Please check service configuration.</br>");
                response.SummaryMessage = MessageLog.ToString();
                return response;
            }

            bool isJobRunTime = GetCommonUtils().GetJobRunTime(serviceConfiguration);
            if (!isJobRunTime)
            {
                response.Success = true;
                logger.Info("NotRun - GetEbayOrders Not Due to run yet.");
                MessageLog.AppendLine("NotRun - GetEbayOrders Not Due to run yet.</br>");
                response.SummaryMessage = MessageLog.ToString();
                return response;
            }

            // Same stale-lock rule as the Amazon job: a Running record under one day old stops
            // this run, and an older one is deleted.
            var dataExchangeProcess = dataExchangeRepository.Query.Where(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.Running).FirstOrDefault();
            if (dataExchangeProcess != null)
            {
                if (dataExchangeProcess.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    dataExchangeRepository.Delete(dataExchangeProcess);
                }
                else
                {
                    response.Success = true;
                    logger.Info("NotRun - GetEbayOrders still running.");
                    MessageLog.AppendLine("NotRun - GetEbayOrders still running.</br>");
                    response.SummaryMessage = MessageLog.ToString();
                    return response;
                }
            }

            var cu_Configuration = ChannelUtility.ChanngelUtilityConfiguration.GetCUConfigurations(systemConfigurationRepository);
            if (cu_Configuration == null)
            {
                response.Success = false;
                logger.Info("NotRun - Configuration details are missing for Channel Utility account.");
                MessageLog.AppendLine("NotRun - Configuration details are missing for Channel Utility account. </br>");
                response.SummaryMessage = MessageLog.ToString();
                return response;
            }

            // The eBay subscription id is checked separately from the account settings, so an
            // account set up only for Amazon fails here with Success false.
            if (string.IsNullOrEmpty(cu_Configuration.EbaySubscriptionId))
            {
                response.Success = false;
                logger.Info("NotRun - EbaySubscriptionId is missing for Channel Utility account.");
                MessageLog.AppendLine("NotRun - EbaySubscriptionId is missing for Channel Utility account. </br>");
                response.SummaryMessage = MessageLog.ToString();
                return response;
            }
            CUConnectorKit cuConnector = new CUConnectorKit("https://my.channelunity.com/event.php", cu_Configuration.MerchantName, cu_Configuration.UserName, cu_Configuration.Password, cu_Configuration.APIKey);
            try
            {
                // Saved before the download so the finally block can store counts and status on an
                // existing record.
                dataExchange = new DataExchange();
                GetCommonUtils().InitializeDataExchange(dataExchange, "GetEbayOrders", "ChannelUtility");
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;

                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();

                MessageLog.Clear();

                // Downloads the eBay subscription's orders into m_Orders, replacing whatever the
                // previous channel call left there.
                cuConnector.GetOrders(cu_Configuration.EbaySubscriptionId, ref operationStatusFinal, ref summaryMessage, ref sOperationStatus, ref sOperationMessage, ref m_Orders , ref MessageLog);
                response.ResponseMessage = sOperationMessage;

                if (operationStatusFinal)
                {
                    // eBay orders belong to the first user whose type flag is "E". CreateOrder
                    // later checks for duplicate orders against that user's Id.
                    User user = userRepository.Query.Where(s => s.UserTypeFlag == "E").FirstOrDefault();
                    if (user == null)
                    {
                        operationStatusFinal = false;
                        MessageLog.AppendLine("<b style='color: red;'>No user found for order import in EBAY.</b><br>");
                        summaryMessage += MessageLog.ToString();
                        // Every downloaded order is counted as failed when the eBay user is
                        // missing, so the run is reported as failed in the finally block.
                        failedOrderCount = m_Orders.Order.Count;
                    }
                    else
                    {
                        CreateEcommerceOrder(m_Orders, cu_Configuration, user, OrderType.Ebay.ToString());
                    }
                }
                summaryMessage += "------ EBAY OREDERS ------<br>";
                summaryMessage += "<b style='color: green;'>Number of orders successfully created : " + addedOrderCount.ToString() + "</b></br>";
                summaryMessage += "<b style='color: red;'>Number of orders failed to be created : " + failedOrderCount.ToString() + "</b></br>";
                summaryMessage += "<b style='color: #b78a02;'>Number of orders already exist in Ecommerce : " + existOrderCount.ToString() + "</b></br>";
            }
            catch (Exception ex)
            {
                operationStatusFinal = false;
                MessageLog.AppendLine("<b style='color: red;'>" + ex + "</b><br>");
                logger.Error(ex);
            }
            finally
            {
                // A new context is needed because CreateEcommerceOrder left dataExchangeRepository
                // bound to its disposed context.
                var dbContext = GetNORDEMEXDbContext();
                dataExchangeRepository = new DataExchangeRepository(dbContext);

                // Even when the download and some orders succeeded, one failure turns Success
                // false.
                if (failedOrderCount > 0) operationStatusFinal = false;
                summaryMessage += "Note : Order data will be rollbacked if order is failed. <br>";

                MessageLog.AppendLine(summaryMessage);
                summaryMessage += "Please check data exchange records for more details.<br>";
                response.SummaryMessage = summaryMessage;

                try
                {
                    dataExchange.Added = addedOrderCount;
                    dataExchange.Updated = existOrderCount;
                    dataExchange.Deleted = 0;
                    dataExchange.Failed = failedOrderCount;

                    string msg = MessageLog.ToString();

                    // Stores the final status, times, counts and log for this run through the
                    // common helper, using the fresh repository.
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(operationStatusFinal, serviceConfiguration, sOperationStatus, sOperationMessage, startDate, DateTime.Now, dataExchange, ref msg, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, null, true);

                    if (MessageLog.ToString() != msg) MessageLog.AppendLine(msg);
                }
                catch (System.Data.Entity.Core.EntityException ex)
                {
                    logger.Error("Database operation failed : " + ex);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + ex + "</b></br>");
                    response.Success = false;
                    operationStatusFinal = false;
                }

                response.Success = operationStatusFinal;
                MessageLog.Clear();
            }

            return response;
        }

        /// <summary>
        /// Always returns true. The outcome of each order is recorded only in the added, existing
        /// and failed counters. Orders are processed in download order, and each order's writes are
        /// committed or rolled back before the next order starts.
        /// </summary>
        public bool CreateEcommerceOrder(ChannelUnity cu_Orders, CUConfiguration cu_Configuration, User user , string channel)
        {
            bool bResult = true;
            using (NORDEMEXDbContext dbContext = GetNORDEMEXDbContext())
            {
                // All orders share one context. Entities tracked by a rolled-back order are
                // detached from it, so the next order's SaveChanges does not save them again.
                foreach (Order order in cu_Orders.Order)
                {
                    // A separate transaction per order means a failed order undoes only its own
                    // address, header, lines and DataExchange rows. Orders committed earlier stay
                    // saved.
                    DbContextTransaction dbContextTransaction = dbContext.Database.BeginTransaction(); 

                    // The repositories are rebound to this context on every pass, so CreateOrder's
                    // writes join the open transaction. serviceConfigurationRepository and
                    // systemConfigurationRepository keep the constructor's context, so their reads
                    // fall outside it.
                    userAddressRepository = new UserAddressRepository(dbContext);
                    userOrderHistoryHeaderDetailRepository = new UserOrderHistoryHeaderRepository(dbContext);
                    userOrderHistoryLineRepository = new UserOrderHistoryLineRepository(dbContext);
                    productDetailRepository = new ProductDetailRepository(dbContext);
                    dataExchangeRepository = new DataExchangeRepository(dbContext);
                    postCodeDelDayRepository = new PostCodeDelDayRepository(dbContext);
                    countryRepository = new CountryRepository(dbContext);
                    eCommerceControlRepository = new ECommerceControlRepository(dbContext);

                    // Status "Success" and "Exist" commit the transaction. Any other status, or a
                    // null response, rolls back and counts the order as failed. An "Exist" order
                    // has written nothing, so its commit saves no data.
                    CreateOrderResponse response = CreateOrder(order, user, cu_Configuration, channel);
                    if(response != null)
                    {
                        if(response.status == "Success")
                        {
                            addedOrderCount++;
                            dbContextTransaction.Commit();
                        }
                        else if (response.status == "Exist")
                        {
                            existOrderCount++;
                            dbContextTransaction.Commit();
                        }
                        else
                        {
                            failedOrderCount++;
                            dbContextTransaction.Rollback();
                            DetachTrackedEntries(dbContext);
                        }
                    }
                    else
                    {
                        failedOrderCount++;
                        dbContextTransaction.Rollback();
                        DetachTrackedEntries(dbContext);
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// Takes a snapshot with ToList before detaching, because changing entry states while
        /// enumerating the tracker's live entries would change the collection being iterated.
        /// </summary>
        private static void DetachTrackedEntries(NORDEMEXDbContext dbContext)
        {
            foreach (var entry in dbContext.ChangeTracker.Entries().ToList())
                entry.State = EntityState.Detached;
        }

        /// <summary>
        /// Status begins as "Pending" and ends as "Exist", "Error" or "Success". Every exception is
        /// turned into "Error" by the catch at the end. Each SaveChanges runs inside the caller's
        /// open transaction, so CreateEcommerceOrder decides whether any of it is kept.
        /// </summary>
        public CreateOrderResponse CreateOrder(Order order, User user, CUConfiguration cu_Configuration, string channel)
        {
            CreateOrderResponse response = new CreateOrderResponse() { status = "Pending", orderId = 0 };
            try
            {
                // eBay references join the remote order id and the eBay record number. For
                // example, remote id 123 and record 45 give "123 | 45". Amazon references use the
                // remote id alone.
                string orderReferance = order.RemoteOrderId;
                if (channel == OrderType.Ebay.ToString()) orderReferance = order.RemoteOrderId + " | " + order.EbayRecordNumber;

                // An order counts as a duplicate when the same reference already exists for the
                // same channel user.
                var existOrder = userOrderHistoryHeaderDetailRepository.Query
                    .Where(s => s.OrderReference == orderReferance && s.UserId == user.Id)
                    .FirstOrDefault();
                // Returns "Exist" before anything is written, so the commit in
                // CreateEcommerceOrder saves nothing for this order.
                if(existOrder != null)
                {
                    logger.Error("Order already exist with EcommerceOrderId : " + existOrder.Id.ToString() + " , ChannelUtilityOrderId : " + order.OrderId);
                    MessageLog.AppendLine("<b style='color: red;'>Order already exist with EcommerceOrderId : " + existOrder.Id.ToString() + " , ChannelUtilityOrderId : " + order.OrderId + "</b><br>");
                    response.status = "Exist";
                    return response;
                }

                var userOrderHistoryHeader = new UserOrderHistoryHeaderDetail();

                // The user's "Default" address must exist, or the order is refused below. Its Id
                // is not used, because both billing and delivery point at shippingAdd.
                var delAdd = userAddressRepository.Query.Where(ua => ua.User.Id == user.Id && ua.DeliveryCode == "Default").FirstOrDefault();
                UserAddress shippingAdd = null;

                // A postcode and a country code on the order produce a new "Other" address for the
                // user, built from the order's ship-to fields.
                if (!string.IsNullOrEmpty(order.ShipPostalcode) && !string.IsNullOrEmpty(order.ShipCountry))
                {
                    shippingAdd = new UserAddress();
                    // The country is matched on its two-letter ISO code, ignoring case and
                    // surrounding spaces. When no country matches, CountryId is left at its
                    // default.
                    var country = countryRepository.Query.Where(s => s.ISOCountryCode2.Trim().ToUpper() == order.ShipCountry.Trim().ToUpper()).FirstOrDefault();
                    if (country != null)
                    {
                        shippingAdd.CountryId = country.Id;
                    }

                    PostCodeDelDay pCode = new PostCodeDelDay();
                    if (!string.IsNullOrEmpty(order.ShipPostalcode))
                    {
                        // Tries shorter postcode prefixes in turn. "SW1A 1AA" is looked up as
                        // "SW1A", then "SW1", then "SW". SingleOrDefault throws if a prefix
                        // matches more than one row, and the catch below then returns "Error".
                        pCode = postCodeDelDayRepository.Query.Where(p => p.PostCode == order.ShipPostalcode.Substring(0, 4)).SingleOrDefault();
                        if (pCode == null) pCode = postCodeDelDayRepository.Query.Where(p => p.PostCode == order.ShipPostalcode.Substring(0, 3)).SingleOrDefault();
                        if (pCode == null) pCode = postCodeDelDayRepository.Query.Where(p => p.PostCode == order.ShipPostalcode.Substring(0, 2)).SingleOrDefault();
                    }
                    // When no prefix matched, the row with postcode "Unknown" is used. If that row
                    // is also missing, reading pCode.Id throws and the order ends as "Error".
                    if (pCode == null || !(pCode.Id > 0))
                        pCode = postCodeDelDayRepository.Query.Where(p => p.PostCode == "Unknown").SingleOrDefault();
                    int iPCodeId = pCode.Id;
                    shippingAdd.PostCodeId = iPCodeId;
                    shippingAdd.DateTimeStamp = DateTime.Now;
                    shippingAdd.DeliveryCode = "Other";
                    shippingAdd.UserId = user.Id;
                    shippingAdd.UserAdd1 = order.ShipAddress1;
                    shippingAdd.UserAdd2 = order.ShipAddress2;
                    shippingAdd.UserAdd3 = order.ShipAddress3;
                    shippingAdd.UserCounty = order.ShipState;
                    shippingAdd.UserPostCode = order.ShipPostalcode;
                    shippingAdd.UserTown = order.ShipCity;
                    shippingAdd.DefaultShipTo = "N";

                    // Saved at once so the database assigns shippingAdd.Id, which the header uses
                    // for both its billing and delivery address.
                    userAddressRepository.Add(shippingAdd);
                    userAddressRepository.SaveChanges();
                }
                else
                {
                    logger.Error("Order does not have shipping address details so taken 'ShipTo' address of "+ channel + " user.");
                    MessageLog.AppendLine("<b style='color: red;'>Order does not have shipping address details so taken 'ShipTo' address of " + channel + " user.</b><br>");
                    // Without ship-to details, the user's "ShipTo" address is reused instead of
                    // creating a new one. This path also logs an error line, although the order
                    // can still succeed.
                    shippingAdd = userAddressRepository.Query.Where(ua => ua.User.Id == user.Id && ua.DeliveryCode == "ShipTo").FirstOrDefault();
                }
                
                // Both addresses are required. Returning "Error" here makes the caller roll back
                // any address saved above.
                if(delAdd == null || shippingAdd == null)
                {
                    logger.Error("Can not create order : User has not Delivery Address.");
                    MessageLog.AppendLine("<b style='color: red;'>Can not create order : User has not Delivery Address. </b><br>");
                    response.status = "Error";
                    return response;
                }

                userOrderHistoryHeader.UserId = user.Id;
                userOrderHistoryHeader.OrderDate = DateTime.Now;
                userOrderHistoryHeader.BillAddressId = shippingAdd.Id;
                userOrderHistoryHeader.DeliveryAddressId = shippingAdd.Id;
                userOrderHistoryHeader.OrderReference = orderReferance;
                userOrderHistoryHeader.ShippingCharge = default(decimal);
                userOrderHistoryHeader.DeliveryInstructions = order.ShipDeliveryInstructions;
                userOrderHistoryHeader.DateTimeStamp = DateTime.Now;
                userOrderHistoryHeader.DeliveryDate = DateTime.Now;
                // Cuts the recipient name to 50 characters on the order object itself, then copies
                // it to both delivery name fields.
                if(!string.IsNullOrEmpty(order.ShipRecipientName) && order.ShipRecipientName.Length > 50) order.ShipRecipientName = order.ShipRecipientName.Substring(0, 50);
                userOrderHistoryHeader.DeliveryContactName = order.ShipRecipientName;
                userOrderHistoryHeader.DeliveryName = order.ShipRecipientName;
                userOrderHistoryHeader.DeliveryTelephoneNumber = order.ShipPhoneNumber;
                userOrderHistoryHeader.PaymentMethod = null;

                decimal shippingCharge = default(decimal);
                decimal shippingTaxFromCU = default(decimal);
                decimal grandTotal = default(decimal);
                // TryParse leaves zero when a value does not parse, and uses the current culture.
                // A missing ship price therefore gives zero shipping and delivery charges.
                decimal.TryParse(order.ShipPrice, out shippingCharge); //ShipPrice coping to deliverycharge and shippingcharge
                decimal.TryParse(order.GrandTotal, out grandTotal);
                decimal.TryParse(order.ShipTax, out shippingTaxFromCU);

                userOrderHistoryHeader.ShippingCharge = shippingCharge;
                userOrderHistoryHeader.DeliveryCharge = shippingCharge;
                // These totals come from the channel's own figures and are provisional. They are
                // overwritten after the lines are added.
                userOrderHistoryHeader.GoodsValue = grandTotal - shippingCharge;
                userOrderHistoryHeader.TotalValue = grandTotal;
                userOrderHistoryHeader.ShippingMethod = 0;
                userOrderHistoryHeader.VatValue = default(decimal);
                userOrderHistoryHeader.CanEdit = false;
                userOrderHistoryHeader.FreeShipping = "N";
                userOrderHistoryHeader.DiscountText = string.Empty;
                userOrderHistoryHeader.DiscountVatRate = default(decimal);
                userOrderHistoryHeader.OrderStatus = "I";
                userOrderHistoryHeader.DiscountAmnt = decimal.Zero;
                userOrderHistoryHeader.DiscountPerc = decimal.Zero;
                userOrderHistoryHeader.DeliveryChargeId = Convert.ToInt32(cu_Configuration.DeliveryChargeId);

                // The customer account code and the "AR" ledger are set only when the user has an
                // account. Otherwise both stay unset.
                if (user.Account != null)
                {
                    userOrderHistoryHeader.BOCustomerAccountCode = user.Account.AccountCode;
                    userOrderHistoryHeader.BOCustomerLedger = "AR";
                }

                userOrderHistoryHeader.BODocNumber = null;
                userOrderHistoryHeader.TransferFlag = "C";
                // Any channel other than Amazon is stored as Ebay.
                if (channel == OrderType.Amazon.ToString()) userOrderHistoryHeader.OrderType = OrderType.Amazon;
                else userOrderHistoryHeader.OrderType = OrderType.Ebay;

                userOrderHistoryHeaderDetailRepository.Add(userOrderHistoryHeader);
                // The first save gives the header its Id, which the order lines and the
                // DataExchange record below refer to.
                userOrderHistoryHeaderDetailRepository.SaveChanges();

                decimal totalVat = default(decimal);

                if (userOrderHistoryHeader.Id > 0)
                {
                    response.orderId = userOrderHistoryHeader.Id;
                    logger.Info("Created order with OrderId : " + userOrderHistoryHeader.Id.ToString() + " , ChannelUtilityOrderId : " + order.OrderId);
                    MessageLog.AppendLine("<b style='color: green;'>Created order with OrderId : " + userOrderHistoryHeader.Id.ToString() + " , ChannelUtilityOrderId : " + order.OrderId + "</b><br>");

                    var eControl = eCommerceControlRepository.Query.FirstOrDefault();

                    // An order with no item list still gets a header, and it ends with zero goods
                    // value and zero VAT.
                    if (order.OrderItems != null && order.OrderItems.Item != null && order.OrderItems.Item.Count > 0)
                    {
                        int lineNo = 0;
                        foreach (Item item in order.OrderItems.Item)
                        {
                            // Items without a SKU are skipped without error. lineNo counts only
                            // lines actually added, so line numbers stay consecutive.
                            if (!string.IsNullOrEmpty(item.SKU))
                            {
                                // Products are matched on their code, trimmed and ignoring case,
                                // against the item's SKU.
                                var product = productDetailRepository.Query.Where(s => s.ProductDetailCode.Trim().ToLower() == item.SKU.ToLower().Trim()).FirstOrDefault();
                                if (product != null)
                                {
                                    lineNo++;

                                    var userOrderHistoryLineDetail = new UserOrderHistoryLineDetail();

                                    userOrderHistoryLineDetail.ProductDetailId = product.Id;
                                    userOrderHistoryLineDetail.OrderLineNo = lineNo;
                                    userOrderHistoryLineDetail.OrderId = userOrderHistoryHeader.Id;
                                    userOrderHistoryLineDetail.OrderSubLineNo = 0;
                                    userOrderHistoryLineDetail.ParentOrderLineId = 0;

                                    decimal qty = default(decimal);
                                    decimal.TryParse(item.Qty, out qty);
                                    decimal price = default(decimal);
                                    decimal priceListPrice = default(decimal);
                                    // With channel prices, the item price is used as given. When
                                    // the item carries no tax, the price is treated as
                                    // VAT-inclusive and the VAT is taken out of it. Otherwise the
                                    // item's tax is added to the order's VAT and the price is left
                                    // unchanged.
                                    if (cu_Configuration.UseCUPrice)
                                    {
                                        decimal tax = default(decimal);
                                        decimal.TryParse(item.Tax, out tax);
                                        decimal.TryParse(item.Price, out price);

                                        if (tax == decimal.Zero) //calculating vat if vat not present in CU price
                                        {
                                            var vatCode = GetVatCodes(systemConfigurationRepository).Where(s => s.Id == product.ProductDetailTaxCodeLookupId).FirstOrDefault();
                                            if (vatCode != null)
                                            {
                                                decimal decVatRate = 0.00M;
                                                decimal.TryParse(vatCode.SystemConfigColumn3, out decVatRate);
                                                if (price > decimal.Zero && decVatRate > decimal.Zero) //if VatRate is 20 then 6.66 * 100 / 120
                                                {
                                                    decVatRate /= new decimal(100); // 20 / 100
                                                    decVatRate += decimal.One; // 0.20 + 1

                                                    // Worked through with a 20 rate: a price of 6.66
                                                    // divided by 1.20 is 5.55. The VAT is 1.11, which is
                                                    // added to totalVat, and the line price becomes
                                                    // 5.55.
                                                    decimal decExVatPriceDifference = Math.Round((price / decVatRate), 2);
                                                    decimal decVatValueFromProduct = price - decExVatPriceDifference;

                                                    totalVat += decVatValueFromProduct;
                                                    price -= decVatValueFromProduct;
                                                }
                                            }
                                        }
                                        else totalVat += tax; //if VAT available in CU price

                                        // With channel prices, the price-list price simply equals
                                        // the net line price.
                                        priceListPrice = price;
                                    }
                                    else
                                    {
                                        // Without channel prices, the price comes from the price
                                        // and promotion lookup for one "EA" unit, using the user's
                                        // account code and the default warehouse. A null result
                                        // leaves both prices at zero. A user without an account
                                        // makes this line throw, which ends the order as "Error".
                                        GetSalePriceAndPromotions getSalePriceAndPromotions = GetCommonUtils().GetPriceAndPromotionsMethod("L", user, "AR", user.Account.AccountCode, item.SKU, defaultWarehouse, decimal.One, "EA", MakeRandomString(25), false, ERPCredentials.BOSystemId);
                                        if (getSalePriceAndPromotions != null)
                                        {
                                            price = getSalePriceAndPromotions.SalesPriceExVat;
                                            priceListPrice = getSalePriceAndPromotions.PriceListPriceExVat;
                                        }
                                    }

                                    userOrderHistoryLineDetail.Quantity = qty;
                                    userOrderHistoryLineDetail.Price = price;
                                    userOrderHistoryLineDetail.PriceListPrice = priceListPrice;
                                    userOrderHistoryLineDetail.BOProductCode = product.ProductDetailCode;
                                    userOrderHistoryLineDetail.DateTimeStamp = DateTime.Now;
                                    userOrderHistoryLineDetail.BODocNumber = null;
                                    userOrderHistoryLineDetail.BODocLine = 0;
                                    userOrderHistoryLineDetail.BODocSubLine = 0;
                                    userOrderHistoryLineDetail.FinishedProductFlag = "N";

                                    userOrderHistoryLineRepository.Add(userOrderHistoryLineDetail);
                                    // Each line is saved on its own, inside the same transaction
                                    // as the header.
                                    userOrderHistoryLineRepository.SaveChanges();
                                }
                                else
                                {
                                    // An unknown SKU stops the whole order with "Error". The
                                    // caller's rollback then removes the header, address and lines
                                    // already saved for it.
                                    logger.Error("Items can not added to order. Can not find product code : " + item.SKU);
                                    MessageLog.AppendLine("<b style='color: red;'>Items can not added to order. Can not find product code : " + item.SKU + "</b><br>");
                                    response.status = "Error";
                                    return response;
                                }
                            }
                        }
                    }
                }

                // The goods value is rebuilt from the saved lines, each rounded to 2 places. For
                // example, quantity 3 at 5.55 adds 16.65.
                decimal goodsValue = 0.0M;

                if(userOrderHistoryHeader.UserOrderHistoryLines.Count > 0)
                {
                    // VAT from the channel-price path was already summed per line. For looked-up
                    // prices it is computed here from the product VAT codes and the user's
                    // country.
                    if (!cu_Configuration.UseCUPrice)
                    {
                        IList<SystemConfiguration> vatCodes = GetVatCodes(systemConfigurationRepository);
                        totalVat = GetTotalVatValueForItems(userOrderHistoryHeader.UserOrderHistoryLines, vatCodes, user, user.Country);
                    }

                    foreach (UserOrderHistoryLineDetail line in userOrderHistoryHeader.UserOrderHistoryLines)
                    {
                        goodsValue += Math.Round(line.Quantity.GetValueOrDefault() * line.Price.GetValueOrDefault(), 2);
                    }
                }

                userOrderHistoryHeader.GoodsValue = goodsValue;
                userOrderHistoryHeader.VatValue = totalVat;
                // Total equals goods plus VAT plus the shipping charge. For example, 16.65 + 3.33
                // + 4.99 = 24.97.
                userOrderHistoryHeader.TotalValue = goodsValue + totalVat + shippingCharge;

                // The second save stores the recalculated goods, VAT and total on the header saved
                // earlier.
                userOrderHistoryHeaderDetailRepository.SaveChanges();

                if (userOrderHistoryHeader != null && userOrderHistoryHeader.Id != 0)
                {
                    // Because && binds tighter than ||, the SAPB1/SAGE service-type test applies
                    // only to the name EXPORTSALESORDER. Names ending in V2, V3 or V4 match
                    // regardless of service type, as long as the configuration is enabled.
                    var serviceConfiguration = serviceConfigurationRepository.Query
                        .Where(sc => sc.Enabled == true && ((sc.ServiceType.ToUpper() == "SAPB1" || sc.ServiceType.ToUpper().Substring(0, 4) == "SAGE") && sc.ServiceName.ToUpper() == "EXPORTSALESORDER"
                            || sc.ServiceName.ToUpper() == "EXPORTSALESORDERV2" || sc.ServiceName.ToUpper() == "EXPORTSALESORDERV3" || sc.ServiceName.ToUpper() == "EXPORTSALESORDERV4"))
                        .FirstOrDefault();

                    if (serviceConfiguration != null)
                    {
                        // When an export configuration exists, a Pending DataExchange with zero
                        // failed attempts is linked to the new order, unless one already points at
                        // that order.
                        DataExchange dataExchange = dataExchangeRepository.Query.Where(d => d.OrderId == userOrderHistoryHeader.Id).FirstOrDefault();
                        if (dataExchange == null)
                        {
                            dataExchange = new DataExchange();
                            dataExchange.OrderId = userOrderHistoryHeader.Id;
                            dataExchange.Status = DataExchangeStatusType.Pending;
                            dataExchange.FailedAttempts = 0;
                            dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                            dataExchange.DateTimeStamp = DateTime.Now;
                            dataExchangeRepository.Add(dataExchange);
                            dataExchangeRepository.SaveChanges();
                        }
                    }
                }

                // Reached only after the header, every line and the optional export record were
                // saved.
                response.status = "Success";
            }
            catch(Exception ex)
            {
                // Any failure, including a parse or lookup exception, becomes "Error" and leads
                // the caller to roll back this order.
                response.status = "Error";
                logger.Error("Error at order : " + order.OrderId + " : " + ex);
                MessageLog.AppendLine("<b style='color: red;'>Error at order : " + order.OrderId + " : " + ex + "</b><br>");
            }
            return response;
        }

        /// <summary>
        /// GetTotalVatValueForItems()
        /// </summary>
        public decimal GetTotalVatValueForItems(IList<UserOrderHistoryLineDetail> userOrderBasketLines, IList<SystemConfiguration> vatCodes, User user, Country country)
        {
            // Sums the VAT over the order lines, rounding each line and the running total to 2
            // places, and adjusting each line's VAT for the delivery country.
            decimal decVatAmount = 0.0M;
            decimal lineItemVatAmount = 0.0M;
            decimal lineItemVatRate = 0.0M;
            decimal lineVat = 0.0M;

            if (userOrderBasketLines.Count > 0)
            {
                foreach (UserOrderHistoryLineDetail line in userOrderBasketLines)
                {
                    // Reset per line, so a line whose product matches no VAT code adds zero. When
                    // several codes match, the last one wins.
                    lineItemVatAmount = 0.0M;
                    lineItemVatRate = 0.0M;
                    foreach (SystemConfiguration vatCode in vatCodes)
                    {
                        if (vatCode.Id == line.ProductDetail.ProductDetailTaxCodeLookupId)
                        {
                            // The rate is parsed with the invariant culture, so "20.00" reads the
                            // same on any server. A non-numeric rate throws.
                            lineItemVatRate = Convert.ToDecimal(vatCode.SystemConfigColumn3, CultureInfo.InvariantCulture);
                            lineItemVatAmount = (line.Price.GetValueOrDefault() * line.Quantity.GetValueOrDefault());
                        }
                    }

                    // The rate is a percentage, e.g. 100.00 at 20 gives 20.00. If a line matches
                    // no VAT code, no VAT is counted for it.
                    lineVat = Math.Round(((lineItemVatAmount * lineItemVatRate) / 100), 2);
                    // The country rules can set this line's VAT to zero, keep it, or replace it
                    // with the account's fixed value.
                    lineVat = DeliveryCountryVatCalculation(user, country, lineVat);

                    decVatAmount = Math.Round((decVatAmount + lineVat), 2);
                }
            }
            return decVatAmount;
        }

        /// <summary>
        /// DeliveryCountryVatCalculation()
        /// </summary>
        public static decimal DeliveryCountryVatCalculation(User user, Country Country, decimal VatAmount)
        {
            // Tax type "E" removes the VAT, and "H" keeps it rounded. Otherwise retail users ("R")
            // pay VAT only where the country applies it to retail customers. Other users get the
            // account's VatAmount in place of the computed figure when the country uses VAT
            // registration numbers, and zero otherwise.
            if (Country.TaxType == "E")
                VatAmount = 0;
            else if (Country.TaxType == "H")
                VatAmount = Math.Round(VatAmount, 2, MidpointRounding.AwayFromZero);
            else
            {
                if (user.UserTypeFlag == "R")
                {
                    if (Country.ApplyVatToRetailCustomers)
                        VatAmount = Math.Round(VatAmount, 2, MidpointRounding.AwayFromZero);
                    else
                        VatAmount = 0;
                }
                else
                {
                    // The computed amount is replaced, not adjusted. For example, a computed 20.00
                    // with account VatAmount "0" gives 0. A value that does not parse also gives
                    // 0, because TryParse sets its output to zero.
                    if (Country.VatRegistrationNumberInUse && !string.IsNullOrEmpty(user.Account.VatAmount))
                    {
                        decimal.TryParse(user.Account.VatAmount, out VatAmount);
                        VatAmount = Math.Round(VatAmount, 2, MidpointRounding.AwayFromZero);
                    }
                    else
                        VatAmount = 0;
                }
            }
            return VatAmount;
        }

        /// <summary>
        /// Sends a "Complete" status with shipment details for one remote order. The response flag
        /// is true only when the channel's reply has status "OK".
        /// </summary>
        public OrderStatusUpdateResponse OrderStatusUpdate(ShippingDetails shippingDetails, string channel)
        {
            OrderStatusUpdateResponse response = new OrderStatusUpdateResponse() { bOperationStatusFinal = false };
            string summaryMessage = "";

            var cu_Configuration = ChannelUtility.ChanngelUtilityConfiguration.GetCUConfigurations(systemConfigurationRepository);
            if (cu_Configuration == null)
            {
                response.bOperationStatusFinal = false;
                logger.Info("NotRun - Configuration details are missing for Channel Utility account.");
                summaryMessage += "NotRun - Configuration details are missing for Channel Utility account. </br>";
                response.Message = summaryMessage;
                return response;
            }

            // Amazon updates require the Amazon subscription id; any other channel requires the
            // eBay one. With any other channel, subscriptionId stays empty.
            if ((channel == OrderType.Amazon.ToString() && string.IsNullOrEmpty(cu_Configuration.AmazonSubscriptionId))
                || (channel != OrderType.Amazon.ToString() && string.IsNullOrEmpty(cu_Configuration.EbaySubscriptionId)))
            {
                response.bOperationStatusFinal = false;
                logger.Info("NotRun - " + (channel == OrderType.Amazon.ToString() ? "Amazon" : "Ebay") + "SubscriptionId is missing for Channel Utility account.");
                summaryMessage += "NotRun - " + (channel == OrderType.Amazon.ToString() ? "Amazon" : "Ebay") + "SubscriptionId is missing for Channel Utility account. </br>";
                response.Message = summaryMessage;
                return response;
            }

            // Built with the same account credentials as the order download.
            CUConnectorKit cuConnector = new CUConnectorKit("https://my.channelunity.com/event.php", cu_Configuration.MerchantName, cu_Configuration.UserName, cu_Configuration.Password, cu_Configuration.APIKey);
            string subscriptionId = "";

            // Only the Amazon and Ebay channel names select a subscription id.
            if (channel == OrderType.Amazon.ToString()) subscriptionId = cu_Configuration.AmazonSubscriptionId;
            if (channel == OrderType.Ebay.ToString()) subscriptionId = cu_Configuration.EbaySubscriptionId;

            // Every update sent by this method marks the order as complete.
            string orderStatus = "Complete";

            summaryMessage += "<b style='color: green;'>start updating orderstatus in channelUtility for order : " + shippingDetails.EcommerceOrderId.ToString() + "</b><br>";

            // The request body is assembled as plain text. The shipment date is taken in UTC in
            // the form yyyy-MM-ddTHH:mm:ss+00:00, and the e-commerce order id is sent as the
            // tracking number.
            string node = "<SubscriptionID>" + subscriptionId + "</SubscriptionID>" +
                "<OrderID>" + shippingDetails.RemoteOrderId + "</OrderID>" +
                "<OrderStatus>" + orderStatus + "</OrderStatus>" +
                "<ShipmentDate>" + DateTime.UtcNow.ToString("yyyy-MM-dd") + "T" + DateTime.UtcNow.ToString("HH:mm:ss") + "+00:00</ShipmentDate>" +
                "<CarrierName>" + shippingDetails.CarrierName + "</CarrierName>" +
                "<ShipmentMethod>" + shippingDetails.ShipmentMethod + "</ShipmentMethod>" +
                "<TrackingNumber>" + shippingDetails.EcommerceOrderId.ToString() + "</TrackingNumber>";

            // GetXml wraps the body in a request of type OrderStatusUpdate, which is then posted
            // to the channel service and the raw reply text is kept.
            string requestMsg = cuConnector.GetXml("OrderStatusUpdate", node);
            string responseMsg = cuConnector.PostToChannelUnity(requestMsg);

            // The reply is read as a ChannelUnity document and stored in m_Orders, replacing any
            // downloaded orders. A reply that is not valid XML for that type throws, and this
            // method does not catch it.
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(ChannelUnity));
            using (System.IO.StringReader reader = new System.IO.StringReader(responseMsg))
            {
                m_Orders = (ChannelUnity)serializer.Deserialize(reader);

                if (m_Orders != null && !string.IsNullOrEmpty(m_Orders.Status))
                {
                    // "OK" is accepted regardless of case or surrounding spaces. Any other status
                    // is added to the message in red. A reply with no status adds the raw reply
                    // text instead.
                    if (m_Orders.Status.ToUpper().Trim() == "OK") response.bOperationStatusFinal = true;
                    else
                    {
                        summaryMessage += "<b style='color: red;'>" + m_Orders.Status + "</b><br>";
                    }
                }
                else summaryMessage += "<b style='color: red;'>" + responseMsg + "</b><br>";
            }
            // The message always begins with the start line written above, followed by any error
            // text from the reply.
            response.Message = summaryMessage;
            return response;
        }
    }
}
