/*
 * Runs a sync between the eCommerce database and Sage 1000 through per-area manager classes, and
 * lets callers run any single import or query on demand. Execute runs three phases in a fixed
 * order: imports, then the sales-order export, then the log purge. Each phase catches and logs its
 * own exceptions, so a failure in one phase does not stop the later ones. Every public method
 * builds a new manager from the stored connection string and calls one operation on it. It then
 * copies the manager's raw result field, plus the Message and SummaryMessage from the returned
 * response, into one of the small result classes nested here. The only state kept between calls is
 * the connection string and the logger.
 */
using System;
using System.Reflection;
using log4net;

using System.Globalization;

using NORDEMEX.eCommerce.Integration.Services.Sage1000v2;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.Management;

namespace NORDEMEX.eCommerce.Integration.Services
{
    /// <summary>
    /// This class is the entry point for the Sage 1000 v2 sync. Execute runs the scheduled cycle.
    /// The public methods let callers run a single import or query on demand.
    /// </summary>
    public class Sagev1000v2Integration
    {
        #region GetCommonFunctionResponse

        /// <summary>
        /// Each result class pairs the raw Sage rows, which are read from a field on the manager
        /// after the call, with the text from the returned Helpers.Response. SageResult therefore
        /// holds whatever that field contains once the call has returned, and it can be null when
        /// the manager set nothing.
        /// </summary>
        public class ImportUsersTestResponse
        {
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

        /// <summary>
        /// Inside this class, the simple name GetPricePointersResponse resolves to this nested type
        /// before any same-named type in the imported Sage1000v2 namespace. The same applies to the
        /// nested GetPriceListsResponse, GetSalesOrderLinesResponse, GetSalesTransactionsResponse
        /// and GetSalesOrderDespatchesResponse.
        /// </summary>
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

        /// <summary>
        /// The free stock response also exposes a Success flag together with the raw request and
        /// response messages.
        /// </summary>
        public class GetFreeStockLevelResponse
        {
            public ArrayOfGetFreeStockResponseTypeRowRow[] SageResult { get; set; }
            public string RequestMessage { get; set; }
            public string ResponseMessage { get; set; }
            public string Message { get; set; }
            public bool Success { get; set; }
        }

        /// <summary>
        /// Unlike GetFreeStockLevelResponse, this result carries SummaryMessage and has no raw
        /// request or response text.
        /// </summary>
        public class GetFreeStockByStringResponse
        {
            public ArrayOfGetFreeStockByStringResponseTypeRowRow[] SageResult { get; set; }
            public string Message { get; set; }
            public string SummaryMessage { get; set; }
            public bool Success { get; set; }
        }

        public class GetSalesOrderHeaderResponse
        {
            public ArrayOfGetSalesOrderHeadersResponseTypeRowRow[] SageResult { get; set; }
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

        public class GetSalesTransactionsResponse
        {
            public ArrayOfGetSalesTransactionsResponseTypeRowRow[] SageResult { get; set; }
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

        #endregion

        /// <summary>
        /// Every public call builds a new manager from this connection string, so no manager
        /// instance is shared between calls.
        /// </summary>
        private string ECommerceConnectionString;

        /// <summary>
        /// The logger is named after the declaring type, found by reflection, so log4net settings
        /// for this class apply by its full type name.
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The string is stored as given, without any check.
        /// </summary>
        public Sagev1000v2Integration(string eCommerceConnectionString)
        {
            ECommerceConnectionString = eCommerceConnectionString;
        }

        #region Main Function
        /// <summary>
        /// Exports run only after every import has been attempted, and the purge comes last, after
        /// the run has logged its messages.
        /// </summary>
        public void Execute()
        {
            ImportFromSage();
            ExportToSage();
            PurgeLogData();
        }

        private void ImportFromSage()
        {
            // One try block covers every import, so an exception in one import skips the imports
            // after it in this run.
            try
            {
                // Each wrapper always returns a newly built object, so reading .Message cannot hit
                // a null result; any exception here comes from the manager call itself.
                ImportUsersTestResponse responseGetUserResponse = ImportUsers(null);
                logger.Info(responseGetUserResponse.Message);

                ImportProductsTestResponse getProductsResponse = ImportProducts(null);
                logger.Info(getProductsResponse.Message);

                GetPriceListsResponse getPriceListsResponse = ImportPriceLists(null);
                logger.Info(getPriceListsResponse.Message);

                // The in-stock flag import is passed an empty string instead of a warehouse code.
                GetInStockFlagCommonResponse getInStockFlagResponse = GetInStockFlag("");
                logger.Info(getInStockFlagResponse.Message);

                // ImportUserAddresses and ImportPricePointers are not part of this cycle; they are
                // reached only through their public methods.
                GetSalesOrderDespatchesResponse gSalesOrderDespatch = GetSalesOrderDespatch(null);
                logger.Info(gSalesOrderDespatch.Message);
            }
            catch (Exception ex)
            {
                logger.Error("Error Importing from Sage", ex);
            }
        }

        private void ExportToSage()
        {
            try
            {
                logger.Info("GetSOInboundResponse() : Exporting data from eCommerce to Sage");

                // Only the Message of the returned response is logged; a failure reported inside
                // the response rather than thrown is not logged as an error.
                var responseSoInbound = GetSOInbound();
                logger.Info(responseSoInbound.Message);
            }
            catch (Exception ex)
            {
                logger.Error("Error when exporting Sales Order from Ecom to Sage", ex);
            }
        }

        private void PurgeLogData()
        {
            try
            {
                // Only a thrown exception reaches the log here.
                var purgeResult = PurgeDataExchangeLogs_SAGE_v2();
            }
            catch (Exception e)
            {
                // A thrown exception is logged and swallowed, so Execute returns normally even
                // when the purge fails.
                logger.Error("Error when purging log data from Ecom", e);
            }
        }

        /// <summary>
        /// This returns a single number for one product and warehouse, taken from the free stock
        /// query. It stays -1 when there is no response or no rows.
        /// </summary>
        public decimal GetFreeStockLevelAsValue(string Product, string warehouse)
        {
            // -1 tells "no row came back" apart from a real stock of 0.
            decimal freeStock = -1;
            // Message and Success are not consulted. A failed call that still returns rows is
            // parsed like a successful one.
            GetFreeStockLevelResponse f = GetFreeStockLevel(Product, warehouse);
            if (f != null)
            {
                ArrayOfGetFreeStockResponseTypeRowRow[] resultLine = f.SageResult;

                if (resultLine != null)
                {
                    // The loop serves only to take the first row. With an empty array the body
                    // never runs and -1 is returned. Example: rows "12.50" and "3" give 12.50.
                    // NumberStyles.Number with the invariant culture treats a comma as a thousands
                    // separator, so "1,234.5" gives 1234.5 and "12,5" gives 125.
                    foreach (ArrayOfGetFreeStockResponseTypeRowRow stock in resultLine)
                    {
                        // Only the first row is read. A value that fails to parse comes back as 0.
                        decimal.TryParse(stock.FreeStockQuantity, NumberStyles.Number, CultureInfo.InvariantCulture, out freeStock);

                        return freeStock;
                    }
                }
            }

            return freeStock;
        }

        public GetFreeStockByStringResponse GetFreeStockByString(string product, string warehouse)
        {
            StockManagementSagev1000v2 c = new StockManagementSagev1000v2(ECommerceConnectionString);
            // The manager's result field is read only after this call, because that field is where
            // the rows end up.
            var g = c.GetFreeStockByString(product, warehouse);

            GetFreeStockByStringResponse resp = new GetFreeStockByStringResponse
            {
                SageResult = c.m_getFreeStockByStringResponseType,
                Message = g.Message,
                SummaryMessage = g.SummaryMessage,
                Success = g.Success
            };
            return resp;
        }

        public ImportProductsTestResponse ImportProducts(DateTime? fromDate)
        {
            // The manager is used once and dropped, so no product rows persist between calls.
            ProductManagementSagev1000v2 c = new ProductManagementSagev1000v2(ECommerceConnectionString);
            Helpers.Response response = c.ImportProducts(fromDate);

            // The rows come from m_productResponseType on the manager, not from the returned
            // Response, which supplies only the two message strings.
            ImportProductsTestResponse resp = new ImportProductsTestResponse
            {
                SageResult = c.m_productResponseType,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };
            return resp;
        }

        public GetUserAddressesTestResponse ImportUserAddresses(DateTime? fromDate)
        {
            // Addresses follow the same pattern: the call runs first, then
            // m_useraddressesResponseType is read.
            UserAddressManagementSagev1000v2 a = new UserAddressManagementSagev1000v2(ECommerceConnectionString);
            Helpers.Response response = a.ImportUserAddresses(fromDate);

            GetUserAddressesTestResponse resp = new GetUserAddressesTestResponse
            {
                SageResult = a.m_useraddressesResponseType,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };
            return resp;
        }

        public GetFreeStockLevelResponse GetFreeStockLevel(string product, string warehouse)
        {
            StockManagementSagev1000v2 c = new StockManagementSagev1000v2(ECommerceConnectionString);
            var g = c.GetFreeStock(product, warehouse);

            // RequestMessage and ResponseMessage are copied through so the raw exchange can be
            // inspected; this result has no SummaryMessage.
            GetFreeStockLevelResponse resp = new GetFreeStockLevelResponse
            {
                SageResult = c.m_getFreeStockResponseType,
                Message = g.Message,
                Success = g.Success,
                RequestMessage = g.RequestMessage,
                ResponseMessage = g.ResponseMessage
            };
            return resp;
        }

        public GetSalesOrderHeaderResponse GetSalesOrderHeader(string customer, string contactcode, string noOfMonths)
        {
            SalesOrderHeaderManagementSagev1000v2 c = new SalesOrderHeaderManagementSagev1000v2(ECommerceConnectionString);
            // customer, contactcode and noOfMonths are passed through unchanged. noOfMonths stays
            // a string and is not parsed here.
            var g = c.GetSalesOrderHeader(customer, contactcode, noOfMonths);

            GetSalesOrderHeaderResponse resp = new GetSalesOrderHeaderResponse
            {
                SageResult = c.m_getSOrderHeadersResponseType,
                Message = g.Message,
                SummaryMessage = g.SummaryMessage
            };
            return resp;
        }

        public GetSalesOrderLinesResponse GetSalesOrderLines(string docEntry)
        {
            SalesOrderLineManagementSagev1000v2 c = new SalesOrderLineManagementSagev1000v2(ECommerceConnectionString);
            // docEntry is forwarded unchanged to GetSalesOrderLine; no lookup or validation
            // happens at this level.
            var g = c.GetSalesOrderLine(docEntry);

            GetSalesOrderLinesResponse resp = new GetSalesOrderLinesResponse
            {
                SageResult = c.m_getSOrderLinesResponseType,
                Message = g.Message,
                SummaryMessage = g.SummaryMessage
            };
            return resp;
        }

        public GetDocumentImageListResponseTypeResponse GetDocumentImageList(string docNum)
        {
            GetDocumentImageListManagementSagev1000v2 c = new GetDocumentImageListManagementSagev1000v2(ECommerceConnectionString);
            // docNum is forwarded unchanged to the manager.
            var g = c.GetDocumentImageList(docNum);

            GetDocumentImageListResponseTypeResponse resp = new GetDocumentImageListResponseTypeResponse
            {
                SageResult = c.m_GetDocumentImageListResponseType,
                Message = g.Message,
                SummaryMessage = g.SummaryMessage
            };
            return resp;
        }

        public GetPriceListsResponse ImportPriceLists(DateTime? fromDate)
        {
            ProductPriceManagementSagev1000v2 c = new ProductPriceManagementSagev1000v2(ECommerceConnectionString);
            // The price list rows are read from m_getPriceListsResult after the import has run.
            var g = c.ImportPriceLists(fromDate);

            GetPriceListsResponse response = new GetPriceListsResponse
            {
                SageResult = c.m_getPriceListsResult,
                Message = g.Message,
                SummaryMessage = g.SummaryMessage
            };
            return response;
        }

        /// <summary>
        /// The user import calls this without a date; the price list import passes null.
        /// </summary>
        public GetPricePointersResponse ImportPricePointers(DateTime? fromDate = null)
        {
            // fromDate defaults to null, so the method can be called with no arguments.
            PricePointersManagementSagev1000v2 c = new PricePointersManagementSagev1000v2(ECommerceConnectionString);
            var g = c.ImportPricePointers(fromDate);

            GetPricePointersResponse response = new GetPricePointersResponse
            {
                SageResult = c.m_PricePointersResult,
                Message = g.Message,
                SummaryMessage = g.SummaryMessage
            };
            return response;
        }

        public GetSalesTransactionsResponse GetSalesTransactions(string customer, string contactcode, string noOfMonths)
        {
            SalesTransactionManagementSagev1000v2 c = new SalesTransactionManagementSagev1000v2(ECommerceConnectionString);
            // Sales transactions take the same three string arguments as the order header query
            // and pass them through unchanged.
            var g = c.GetSalesTransactions(customer, contactcode, noOfMonths);

            GetSalesTransactionsResponse resp = new GetSalesTransactionsResponse
            {
                SageResult = c.m_getSalesTransactionsResponseType,
                Message = g.Message,
                SummaryMessage = g.SummaryMessage
            };
            return resp;
        }

        public GetSalesOrderDespatchesResponse GetSalesOrderDespatch(DateTime? fromDate)
        {
            SalesOrderDespatchesManagementSagev1000v2 c = new SalesOrderDespatchesManagementSagev1000v2(ECommerceConnectionString);
            // A null fromDate is passed straight to the manager; Execute always calls this with
            // null.
            var g = c.GetSalesOrderDespatches(fromDate);

            GetSalesOrderDespatchesResponse resp = new GetSalesOrderDespatchesResponse
            {
                SageResult = c.m_DespatchResponseType,
                Message = g.Message,
                SummaryMessage = g.SummaryMessage
            };
            return resp;
        }

        public GetInStockFlagCommonResponse GetInStockFlag(string warehousecode)
        {
            GetInStockFlagManagementSagev1000v2 c = new GetInStockFlagManagementSagev1000v2(ECommerceConnectionString);
            // The in-stock flag manager exposes its rows through a field named
            // m_productResponseType, which is assigned here to the in-stock flag row array.
            Helpers.Response response = c.ImportInStockFlag(warehousecode);

            GetInStockFlagCommonResponse resp = new GetInStockFlagCommonResponse
            {
                SageResult = c.m_productResponseType,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };
            return resp;
        }

        public ImportUsersTestResponse ImportUsers(DateTime? fromDate)
        {
            UserManagementSagev1000v2 c = new UserManagementSagev1000v2(ECommerceConnectionString);
            // In the scheduled cycle this is the first import, so its failure skips every later
            // import in that run.
            Helpers.Response response = c.ImportUsers(fromDate);

            ImportUsersTestResponse resp = new ImportUsersTestResponse
            {
                SageResult = c.m_usersResponseType,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };
            return resp;
        }

        public Helpers.Response PurgeDataExchangeLogs_SAGE_v2()
        {
            PurgeManagement c = new PurgeManagement(ECommerceConnectionString);
            // The response is returned to the caller; PurgeLogData keeps it in a local variable
            // and does not read it.
            Helpers.Response response = c.PurgeDataExchangeLogsForSAGE_v2();
            return response;
        }

        /// <summary>
        /// This is the export direction: orders go from the shop to Sage.
        /// </summary>
        public Helpers.Response GetSOInbound()
        {
            SOInBoundManagementSagev1000v2 c = new SOInBoundManagementSagev1000v2(ECommerceConnectionString);
            // This is the export step of Execute. Exceptions from the manager propagate to the
            // caller, and ExportToSage catches them.
            Helpers.Response response = c.GetSOInbound();
            return response;
        }

        #endregion
    }
}
