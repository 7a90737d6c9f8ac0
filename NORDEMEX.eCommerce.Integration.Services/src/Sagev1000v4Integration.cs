/*
 * Runs a batch exchange between an eCommerce database and a Sage 1000 v4 back office, and also
 * exposes each single exchange as a public call. Execute drives the batch in a fixed order: it
 * imports users, products, price lists, in-stock flags and despatches, then exports sales orders,
 * then purges exchange logs, and each phase logs and swallows its own exceptions. Each public
 * wrapper builds a new manager object from the stored connection string and calls one method on
 * it. It then returns the raw Sage rows, read from a public field of that same manager instance,
 * together with the message text from the returned Response. Apart from the connection string and
 * the logger, this class keeps no state between calls.
 */
using log4net;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.Management;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v4;
using System;
using System.Linq;
using System.Reflection;


namespace NORDEMEX.eCommerce.Integration.Services
{
    public class Sagev1000v4Integration
    {
        /// <summary>
        /// Set once in the constructor and passed unchanged to every manager built here; this class
        /// never checks or changes it.
        /// </summary>
        private string ECommerceConnectionString;
        /// <summary>
        /// One logger for the class, named after the declaring type found through reflection, so
        /// entries from all three batch phases share that name.
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public Sagev1000v4Integration(string eCommerceConnectionString)
        {
            // Only stores the value; no manager is built until one of the methods runs.
            this.ECommerceConnectionString = eCommerceConnectionString;
        }

        /// <summary>
        /// Runs the three phases in sequence. Each phase catches and logs its own exceptions, so a
        /// failed import does not stop the export or the purge from running.
        /// </summary>
        public void Execute()
        {
            ImportFromSage();
            ExportToSage();
            PurgeLogData();
        }

        /// <summary>
        /// All five imports share one try block, so the first exception ends the phase. If
        /// ImportUsers throws, products, price lists, stock flags and despatches are all skipped
        /// for this run and only the error is logged. Each date-taking import receives a null
        /// fromDate, and this method passes nothing else that limits the date range.
        /// </summary>
        private void ImportFromSage()
        {
            try
            {
                var responseUser = ImportUsers(null);
                logger.Info(responseUser.Message);

                var responseProduct = ImportProducts(null);
                logger.Info(responseProduct.Message);

                // A single argument can only bind to the private one-parameter overload. That
                // overload returns a plain Response and logs and swallows its own exceptions, so a
                // price-list failure yields null here and does not end the phase.
                var responsePriceList = ImportPriceLists(null);
                logger.Info(responsePriceList);

                var responseInStockFlag = GetInStockFlag("");
                logger.Info(responseInStockFlag.Message);

                var responseSalesOrderDespatch = GetSalesOrderDespatch(null);
                logger.Info(responseSalesOrderDespatch.Message);
            }
            catch (Exception ex)
            {
                logger.Error("Error Importing from Sage", ex);
            }
            finally
            {
                
            }
        }

        /// <summary>
        /// Sends the export through GetSOInbound and logs the returned Message; any exception is
        /// logged with a sales-order export message and is not rethrown.
        /// </summary>
        private void ExportToSage()
        {
            try
            {
                logger.Info("GetSOInboundResponse() : Exporting data from eCommerce to Sage");

                var responseWSOInbound = GetSOInbound();
                logger.Info(responseWSOInbound.Message);
            }
            catch (Exception ex)
            {
                logger.Error("Error when exporting Sales Order from Ecom to Sage", ex);
            }
            finally
            {
                
            }
        }

        private void PurgeLogData()
        {
            try
            {
                // The returned Response is neither inspected nor logged, so this phase writes a
                // log entry only when the purge throws.
                var responsePurgeLogs = PurgeDataExchangeLogs_SAGE_v4();
            }
            catch (Exception ex)
            {
                logger.Error("Error when purging log data from Ecom", ex);
            }
        }


        /// <summary>
        /// Overload used only by ImportFromSage. It passes empty strings for customer account,
        /// unique id and price-list name, returns the manager's Response directly, and returns null
        /// after logging when the manager throws.
        /// </summary>
        private Response ImportPriceLists(DateTime? fromDate)
        {
            Response response = null;
            try
            {
                ProductPriceManagementSagev1000v4 priceManager = new ProductPriceManagementSagev1000v4(ECommerceConnectionString);
                response = priceManager.ImportPriceLists(fromDate, string.Empty, string.Empty, string.Empty);
            }
            catch (Exception ex)
            {
                logger.Error("Error when importing product price from Sage into eCommerce", ex);
            }
            return response;
        }

        /// <summary>
        /// Reduces a free-stock query to one number and returns -1 when no row is available. The
        /// loop returns on its first pass, so only the first row of SageResult is read and an empty
        /// array falls through to -1. Exceptions from GetFreeStockLevel are not caught here and
        /// reach the caller.
        /// </summary>
        public decimal GetFreeStockLevelAsValue(string Product, string warehouse)
        {
            decimal freeStockLevel = -1;

            var response = GetFreeStockLevel(Product,warehouse);
            if (response != null)
            {
                if (response.SageResult != null)
                {
                    foreach (var item in response.SageResult)
                    {
                        // The quantity is parsed with the invariant culture and
                        // NumberStyles.Number, so "1,234.50" gives 1234.50 whatever the server
                        // locale is. When parsing fails, TryParse writes 0 into freeStockLevel, so
                        // an unparseable quantity returns 0 rather than the -1 used for a missing
                        // row.
                        decimal.TryParse(item.FreeStockQuantity, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out freeStockLevel);
                        return freeStockLevel;
                    }
                }
            }
            return freeStockLevel;
        }


        /// <summary>
        /// A manager is created for each call. Its result field is read in the object initializer
        /// only after GetFreeStockByString has returned on that same instance.
        /// </summary>
        public GetFreeStockByStringResponse GetFreeStockByString(string product, string warehouse)
        {
            StockManagementSagev1000v4 userManager = new StockManagementSagev1000v4(ECommerceConnectionString);
            Response response = userManager.GetFreeStockByString(product, warehouse);
            GetFreeStockByStringResponse responseValues = new GetFreeStockByStringResponse()
            {
                SageResult = userManager.m_getFreeStockByStringResponseType,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage

            };
            return responseValues;

        }

        /// <summary>
        /// Public entry point for the purge, also used by PurgeLogData; it has no exception
        /// handling of its own.
        /// </summary>
        public Response PurgeDataExchangeLogs_SAGE_v4()
        {
            PurgeManagement purgeManagement = new PurgeManagement(ECommerceConnectionString);
            Response response = purgeManagement.PurgeDataExchangeLogsForSAGE_v4();
            return response;
        }

        /// <summary>
        /// Follows the shared wrapper pattern: a new manager per call, Message and SummaryMessage
        /// from its Response, and rows from a field read after the call. Exceptions propagate to
        /// the caller; in the batch, ImportFromSage catches them.
        /// </summary>
        public ImportProductsTestResponse ImportProducts(DateTime? fromDate)
        {
            ProductManagementSagev1000v4 productManager = new ProductManagementSagev1000v4(ECommerceConnectionString);
            Response response = productManager.ImportProducts(fromDate);
            ImportProductsTestResponse responseValues = new ImportProductsTestResponse()
            {
                SageResult = productManager.m_productResponseType,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage

            };
            return responseValues;

        }

        /// <summary>
        /// Not called by the Execute batch; it serves outside callers only.
        /// </summary>
        public GetUserAddressesTestResponse ImportUserAddresses(DateTime? fromDate)
        {
            UserAddressManagementSagev1000v4 userAddressManager = new UserAddressManagementSagev1000v4(ECommerceConnectionString);
            Response response = userAddressManager.ImportUserAddresses(fromDate);
            GetUserAddressesTestResponse responseValues = new GetUserAddressesTestResponse()
            {
                SageResult = userAddressManager.m_useraddressesResponseType,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage

            };
            return responseValues;
        }

        /// <summary>
        /// Unlike the other wrappers, this copies Success, RequestMessage and ResponseMessage from
        /// the Response instead of SummaryMessage, so callers can check Success directly.
        /// GetFreeStockLevelAsValue reads the SageResult it fills.
        /// </summary>
        public GetFreeStockLevelResponse GetFreeStockLevel(string product, string warehouse)
        {
            StockManagementSagev1000v4 userManager = new StockManagementSagev1000v4(ECommerceConnectionString);
            Response response = userManager.GetFreeStock(product,warehouse);
            GetFreeStockLevelResponse responseValues = new GetFreeStockLevelResponse()
            {
                SageResult = userManager.m_getFreeStockResponseType,
                Message = response.Message,
                Success = response.Success,
                RequestMessage = response.RequestMessage,
                ResponseMessage = response.ResponseMessage

            };
            return responseValues;
        }

        /// <summary>
        /// customer, contactcode and noOfMonths are passed through as strings; this method does no
        /// parsing or range check on noOfMonths.
        /// </summary>
        public GetSalesOrderHeaderResponse GetSalesOrderHeader(string customer, string contactcode, string noOfMonths)
        {
            SalesOrderHeaderManagementSagev1000v4 userManager = new SalesOrderHeaderManagementSagev1000v4(ECommerceConnectionString);
            Response response = userManager.GetSalesOrderHeader(customer, contactcode, noOfMonths);
            GetSalesOrderHeaderResponse responseValues = new GetSalesOrderHeaderResponse()
            {
                SageResult = userManager.m_getSOrderHeadersResponseType,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage

            };
            return responseValues;
        }

        /// <summary>
        /// docEntry is passed unchanged to GetSalesOrderLine; this method adds no checks of its
        /// own.
        /// </summary>
        public GetSalesOrderLinesResponse GetSalesOrderLines(string docEntry)
        {
            SalesOrderLineManagementSagev1000v4 salesOrderLineManagement = new SalesOrderLineManagementSagev1000v4(ECommerceConnectionString);
            Response response = salesOrderLineManagement.GetSalesOrderLine(docEntry);
            GetSalesOrderLinesResponse responseValues = new GetSalesOrderLinesResponse()
            {
                SageResult = salesOrderLineManagement.m_getSOrderLinesResponseType,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage

            };
            return responseValues;
        }

        /// <summary>
        /// Takes the same three string arguments as GetSalesOrderHeader and passes them through
        /// unchanged.
        /// </summary>
        public GetSalesAnalysisResponse GetSalesAnalysis(string customer, string contactcode, string noOfMonths)
        {
            SalesAnalysisManagementSagev1000v4 userManager = new SalesAnalysisManagementSagev1000v4(ECommerceConnectionString);
            Response response = userManager.GetSalesAnalysis(customer, contactcode, noOfMonths);
            GetSalesAnalysisResponse responseValues = new GetSalesAnalysisResponse()
            {
                SageResult = userManager.m_getSalesAnalysisResponseTypeRowRow,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage

            };
            return responseValues;
        }

        /// <summary>
        /// docNum is passed through unchanged, and the rows come from the manager's
        /// m_GetDocumentImageListResponseType field.
        /// </summary>
        public GetDocumentImageListResponseTypeResponse GetDocumentImageList(string docNum)
        {
            GetDocumentImageListManagementSagev1000v4 userManager = new GetDocumentImageListManagementSagev1000v4(ECommerceConnectionString);
            Response response = userManager.GetDocumentImageList(docNum);
            GetDocumentImageListResponseTypeResponse responseValues = new GetDocumentImageListResponseTypeResponse()
            {
                SageResult = userManager.m_GetDocumentImageListResponseType,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage

            };
            return responseValues;
        }

        /// <summary>
        /// Calls ImportCustomerMedia even though the method name reads as a list getter. Its date
        /// is a non-nullable DateTime, unlike the nullable fromDate of the import wrappers.
        /// </summary>
        public GetCustomerMediaListResponseTypeResponse GetCustomerMediaList(DateTime date, string customer)
        {
            CustomerMediaManagementSagev1000v4 userManager = new CustomerMediaManagementSagev1000v4(ECommerceConnectionString);
            Response response = userManager.ImportCustomerMedia(date, customer);
            GetCustomerMediaListResponseTypeResponse responseValues = new GetCustomerMediaListResponseTypeResponse()
            {
                SageResult = userManager.m_customerMediaResponseType,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage

            };
            return responseValues;
        }

        /// <summary>
        /// Public overload for filtered price-list imports. It returns the Sage rows along with the
        /// messages and, unlike the private overload, lets exceptions propagate.
        /// </summary>
        public GetPriceListsResponse ImportPriceLists(DateTime? fromDate, string customerAccount, string uniqueId, string priceListName)
        {
            ProductPriceManagementSagev1000v4 pricelistmanager = new ProductPriceManagementSagev1000v4(ECommerceConnectionString);
            Response response = pricelistmanager.ImportPriceLists(fromDate, customerAccount, uniqueId, priceListName);
            GetPriceListsResponse responseValues = new GetPriceListsResponse()
            {
                SageResult = pricelistmanager.m_getPriceListsResult,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };
            return responseValues;
        }

        /// <summary>
        /// Returns the manager's Response as is, with no Sage rows attached; ExportToSage logs its
        /// Message.
        /// </summary>
        public Response GetSOInbound()
        {
            SOInBoundManagementSagev1000v4 userManager = new SOInBoundManagementSagev1000v4(ECommerceConnectionString);
            Response response = userManager.GetSOInbound();
            return response;
        }

        /// <summary>
        /// Price pointers are not part of the Execute batch.
        /// </summary>
        public GetPricePointersResponse ImportPricePointers(DateTime? fromDate)
        {
            PricePointersManagementSagev1000v4 priceManager = new PricePointersManagementSagev1000v4(ECommerceConnectionString);
            Response response = priceManager.ImportPricePointers(fromDate);
            GetPricePointersResponse responseValues = new GetPricePointersResponse()
            {
                SageResult = priceManager.m_PricePointersResult,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage

            };
            return responseValues;
        }

        /// <summary>
        /// Takes the same three string arguments as the header and analysis wrappers, passed
        /// through unchanged.
        /// </summary>
        public GetSalesTransactionsResponse GetSalesTransactions(string customer, string contactcode, string noOfMonths)
        {
            SalesTransactionManagementSagev1000v4 userManager = new SalesTransactionManagementSagev1000v4(ECommerceConnectionString);
            Response response = userManager.GetSalesTransactions(customer, contactcode, noOfMonths);
            GetSalesTransactionsResponse responseValues = new GetSalesTransactionsResponse()
            {
                SageResult = userManager.m_getSalesTransactionsResponseType,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage

            };
            return responseValues;
        }

        /// <summary>
        /// Last import in the batch, where it is called with a null fromDate.
        /// </summary>
        public GetSalesOrderDespatchesResponse GetSalesOrderDespatch(DateTime? fromDate)
        {
            SalesOrderDespatchesManagementSagev1000v4 salesOrderDespatchesManagementSagev1000V4 = new SalesOrderDespatchesManagementSagev1000v4(ECommerceConnectionString);
            Response response = salesOrderDespatchesManagementSagev1000V4.GetSalesOrderDespatches(fromDate);
            GetSalesOrderDespatchesResponse responseValues = new GetSalesOrderDespatchesResponse()
            {
                SageResult = salesOrderDespatchesManagementSagev1000V4.m_DespatchResponseType,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage

            };
            return responseValues;
        }

        /// <summary>
        /// The warehouse code is passed through unchanged, and the rows are read from the manager's
        /// m_productResponseType field.
        /// </summary>
        public GetInStockFlagCommonResponse GetInStockFlag(string warehousecode)
        {
            GetInStockFlagManagementSagev1000v4 productManager = new GetInStockFlagManagementSagev1000v4(ECommerceConnectionString);
            Response response = productManager.ImportInStockFlag(warehousecode);
            GetInStockFlagCommonResponse responseValues = new GetInStockFlagCommonResponse()
            {
                SageResult = productManager.m_productResponseType,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage

            };
            return responseValues;
        }

        /// <summary>
        /// First step of the batch; because ImportFromSage uses a single try block, a failure here
        /// skips every later import in the same run.
        /// </summary>
        public ImportUsersTestResponse ImportUsers(DateTime? fromDate)
        {
            UserManagementSagev1000v4 userManager = new UserManagementSagev1000v4(ECommerceConnectionString);
            Response response = userManager.ImportUsers(fromDate);
            ImportUsersTestResponse responseValues = new ImportUsersTestResponse()
            {
                SageResult = userManager.m_usersResponseType,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage

            };
            return responseValues;
        }

        /// <summary>
        /// Unlike the array-returning wrappers, this gives SageResult as a single
        /// GetKitsResponseType object; kits are not imported by Execute.
        /// </summary>
        public ImportKitsResponse ImportKits(DateTime? fromDate)
        {
            KitsManagementSagev1000v4 kitsManager = new KitsManagementSagev1000v4(ECommerceConnectionString);
            Response response = kitsManager.ImportKits(fromDate);
            ImportKitsResponse responseValues = new ImportKitsResponse()
            {
                SageResult = kitsManager.m_sageKits,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage

            };
            return responseValues;
        }
        
        //WS Response Classes:

        public class ImportUsersTestResponse
        {
            /// <summary>
            /// Each nested response class pairs the raw rows taken from a manager with the message
            /// strings copied from its Response; the classes carry no behaviour.
            /// </summary>
            public ArrayOfGetUsersResponseTypeRowRow[] SageResult { get; set; }
            public string SummaryMessage { get; set; }
            public string Message { get; set; }
        }

        public class ImportProductsTestResponse
        {
            public ArrayOfGetProductsResponseTypeRowRow[] SageResult { get; set; }
            public string SummaryMessage { get; set; }
            public string Message { get; set; }
        }

        public class GetUserAddressesTestResponse
        {
            public ArrayOfGetAddressesResponseTypeRowRow[] SageResult { get; set; }
            public string SummaryMessage { get; set; }
            public string Message { get; set; }
        }

        public class GetPricePointersResponse
        {
            public ArrayOfGetPricePointersResponseTypeRowRow[] SageResult { get; set; }
            public string SummaryMessage { get; set; }
            public string Message { get; set; }
        }

        public class GetPriceListsResponse
        {
            public ArrayOfGetPriceListsResponseTypeRowRow[] SageResult { get; set; }
            public string Message { get; set; }
            public string SummaryMessage { get; set; }
        }

        public class GetFreeStockLevelResponse
        {
            /// <summary>
            /// The only shape with Success, RequestMessage and ResponseMessage and without
            /// SummaryMessage, which matches what GetFreeStockLevel copies.
            /// </summary>
            public ArrayOfGetFreeStockResponseTypeRowRow[] SageResult { get; set; }
            public string RequestMessage { get; set; }
            public string ResponseMessage { get; set; }
            public string Message { get; set; }
            public bool Success { get; set; }
        }

        public class GetFreeStockByStringResponse
        {
            public ArrayOfGetFreeStockByStringResponseTypeRowRow[] SageResult { get; set; }
            public string Message { get; set; }
            public string SummaryMessage { get; set; }
        }

        public class GetSalesOrderHeaderResponse
        {
            public ArrayOfGetSalesOrderHeadersResponseTypeRowRow[] SageResult { get; set; }
            public string SummaryMessage { get; set; }
            public string Message { get; set; }
        }

        public class GetSalesAnalysisResponse
        {
            public ArrayOfGetSalesAnalysisResponseTypeRowRow[] SageResult { get; set; } // this is the list of all the sales that the customer has made
            public string SummaryMessage { get; set; }
            public string Message { get; set; }
        }
        public class GetSalesOrderLinesResponse
        {
            public ArrayOfGetSalesOrderLinesResponseTypeRowRow[] SageResult { get; set; }
            public string SummaryMessage { get; set; }
            public string Message { get; set; }
        }

        public class GetDocumentImageListResponseTypeResponse
        {
            public ArrayOfGetDocumentImageListResponseTypeRowRow[] SageResult { get; set; }
            public string SummaryMessage { get; set; }
            public string Message { get; set; }
        }

        public class GetCustomerMediaListResponseTypeResponse
        {
            public ArrayOfGetCustomerMediaResponseTypeRowRow[] SageResult { get; set; }
            public string SummaryMessage { get; set; }
            public string Message { get; set; }
        }

        public class GetSOInboundResponse
        {
            /// <summary>
            /// SageResult here is a single ConformationType rather than a row array.
            /// </summary>
            public ConformationType SageResult { get; set; }
            public string SummaryMessage { get; set; }
            public string Message { get; set; }
        }
        public class GetSalesTransactionsResponse
        {
            public ArrayOfGetSalesTransactionsResponseTypeRowRow[] SageResult { get; set; } // this is the list of transactions that the customer has made, the type contains all the details of the sales transaction
            public string SummaryMessage { get; set; }
            public string Message { get; set; }
        }
        public class GetInStockFlagCommonResponse
        {
            public ArrayOfGetInStockFlagResponseTypeRowRow[] SageResult { get; set; }
            public string SummaryMessage { get; set; }
            public string Message { get; set; }
        }
        public class GetSalesOrderDespatchesResponse
        {
            public ArrayOfGetSalesOrderDespatchesResponseTypeRowRow[] SageResult { get; set; }
            public string SummaryMessage { get; set; }
            public string Message { get; set; }
        }

        public class ImportKitsResponse
        {
            public GetKitsResponseType SageResult { get; set; }
            public string SummaryMessage { get; set; }
            public string Message { get; set; }
        }


    }
}
