/*
 * Runs a sync between an eCommerce database and Sage 1000 v3 by handing each kind of exchange to a
 * separate management class built from the stored connection string. Execute runs the Sage imports
 * first, then the sales-order export, then a log purge. Each phase catches and logs its own
 * exceptions, so one failing phase does not stop the next. Each public wrapper builds a fresh
 * manager and calls one method on it. After that call returns, the wrapper copies the manager's
 * result field and the returned messages into a small response class. The only state kept between
 * calls is the connection string and the logger.
 */
using System;
using System.Reflection;
using log4net;

using System.Globalization;
using System.Linq;


using NORDEMEX.eCommerce.Integration.Services.Sage1000v3;


using System.Xml.Linq;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.Management;
using NORDEMEX.eCommerce.Integration.Services;





using System.Linq;
using System.Net.Mime;
using System.Web;
using AuthorizeNet;

using NORDEMEX.eCommerce.Domain;
using NORDEMEX.eCommerce.Repositories;







using NORDEMEX.eCommerce.Repositories.EntityFramework;



namespace NORDEMEX.eCommerce.Integration.Services
{
    public class Sagev1000v3Integration
    {
        #region GetCommonFunctionResponse

        /// <summary>
        /// The response classes below pair the Sage rows a manager held after its call with that
        /// call's messages. SageResult can be null, which is why GetFreeStockLevelAsValue checks it
        /// before reading rows.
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
        /// Unlike most of the other response classes, this one has no SummaryMessage. Instead it
        /// carries the request and response messages and a Success flag from the stock manager.
        /// </summary>
        public class GetFreeStockLevelResponse
        {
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


        public class GetCustomerMediaListResponseTypeResponse
        {
            public ArrayOfGetCustomerMediaResponseTypeRowRow[] SageResult { get; set; }
            public string SummaryMessage { get; set; }
            public string Message { get; set; }
        }


        /// <summary>
        /// Holds a single confirmation object rather than an array of rows.
        /// </summary>
        public class GetSOInboundResponse
        {
            public ConformationType SageResult { get; set; }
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


        /// <summary>
        /// Holds the whole kits response object rather than an array of rows.
        /// </summary>
        public class ImportKitsResponse
        {
            public GetKitsResponseType SageResult { get; set; }
            public string SummaryMessage { get; set; }
            public string Message { get; set; }
        }
        #endregion





        /// <summary>
        /// Set once by the constructor and passed to every manager. Because each wrapper builds a
        /// new manager, nothing a manager holds carries over from one call to the next.
        /// </summary>
        private string ECommerceConnectionString;

        #region Logging
        /// <summary>
        /// Named after the declaring type, so log output from this class can be filtered on its
        /// full type name.
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        public Sagev1000v3Integration(string eCommerceConnectionString)
        {
            ECommerceConnectionString = eCommerceConnectionString;
        }

        #region Main Function
        /// <summary>
        /// The order is import, export, purge. Each of the three methods has its own try/catch. For
        /// example, if ImportFromSage throws, the error is logged and export and purge still run in
        /// the same pass.
        /// </summary>
        public void Execute()
        {
            ImportFromSage();
            ExportToSage();


            PurgeLogData();
        }

        /// <summary>
        /// All five imports share one try block. An exception in ImportProducts therefore skips
        /// price lists, in-stock flags and despatches until the next Execute. Only each response's
        /// Message is logged, not SummaryMessage or the rows. Price pointers, user addresses and
        /// kits are not imported in this sequence.
        /// </summary>
        private void ImportFromSage()
        {
            try
            {
                // Null is passed as fromDate. What a null date selects is decided inside
                // UserManagementSagev1000v3.
                ImportUsersTestResponse responseGetUserResponse = ImportUsers(null);
                logger.Info(responseGetUserResponse.Message);

                // The second argument is the optional XML request, passed here as null.
                ImportProductsTestResponse getProductsResponse = ImportProducts(null, null);
                logger.Info(getProductsResponse.Message);

                GetPriceListsResponse getPriceListsResponse = ImportPriceLists(null);
                logger.Info(getPriceListsResponse.Message);

                // The warehouse code is an empty string here, not null. Its effect depends on how
                // GetInStockFlagManagementSagev1000v3 handles it.
                GetInStockFlagCommonResponse getInStockFlagResponse = GetInStockFlag("");
                logger.Info(getInStockFlagResponse.Message);

                GetSalesOrderDespatchesResponse gSalesOrderDespatch = GetSalesOrderDespatch(null);
                logger.Info(gSalesOrderDespatch.Message);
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
        /// Only one export runs: sales orders from eCommerce to Sage through GetSOInbound. Any
        /// exception is logged and not rethrown, so PurgeLogData still runs afterwards.
        /// </summary>
        private void ExportToSage()
        {
            try
            {
                logger.Info("GetSOInboundResponse() : Exporting data from eCommerce to Sage");

                // GetSOInbound returns a Helpers.Response directly, with no wrapper class around
                // it.
                var responseSoInbound = GetSOInbound();
                logger.Info(responseSoInbound.Message);
            }
            catch (Exception ex)
            {
                logger.Error("Error when exporting Sales Order from Ecom to Sage", ex);
            }
            finally
            {
            }
        }

        /// <summary>
        /// The purge result is stored but never read. Only an exception reaches the log from here.
        /// </summary>
        private void PurgeLogData()
        {
            try
            {
                var purgeResult = PurgeDataExchangeLogs_SAGE_v3();
            }
            catch (Exception e)
            {
                logger.Error(
                      $"Error when purging log data from Ecom",
                    e);
            }
        }

        /// <summary>
        /// Returns -1 when there is no response, when SageResult is null, or when it has no rows.
        /// Otherwise it parses only the first row's FreeStockQuantity using invariant culture and
        /// NumberStyles.Number. For example, "1,234.50" becomes 1234.50 and "-3" becomes -3. When
        /// parsing fails, decimal.TryParse sets freeStock to 0, so an unparseable quantity returns
        /// 0, not -1.
        /// </summary>
        public decimal GetFreeStockLevelAsValue(string Product, string warehouse)
        {
            decimal freeStock = -1;
            GetFreeStockLevelResponse f = GetFreeStockLevel(Product, warehouse);
            if (f != null)
            {

                ArrayOfGetFreeStockResponseTypeRowRow[] resultLine = f.SageResult;

                if (resultLine != null) {

                    foreach (ArrayOfGetFreeStockResponseTypeRowRow stock in resultLine)
                    {
                        decimal.TryParse(stock.FreeStockQuantity, NumberStyles.Number, CultureInfo.InvariantCulture, out freeStock);

                        // Returning inside the loop means any rows after the first are ignored.
                        return freeStock;
                    }
                }
            }

            return freeStock;
        }

        /// <summary>
        /// Takes SageResult from the manager's by-string stock field after the call, and Message,
        /// SummaryMessage and Success from the value it returned.
        /// </summary>
        public GetFreeStockByStringResponse GetFreeStockByString(string product, string warehouse)
        {

            // Each call creates its own manager, so m_getFreeStockByStringResponseType reflects
            // only this request.
            StockManagementSagev1000v3 c = new StockManagementSagev1000v3(ECommerceConnectionString);
            var g = c.GetFreeStockByString( product,  warehouse);

            GetFreeStockByStringResponse resp = new GetFreeStockByStringResponse
            {
                SageResult = c.m_getFreeStockByStringResponseType,
                Message = g.Message,
                SummaryMessage = g.SummaryMessage,
                Success = g.Success
            };
            return resp;
        }
        /// <summary>
        /// The optional XDocument goes to the manager unchanged, alongside fromDate. ImportFromSage
        /// passes null for both.
        /// </summary>
        public ImportProductsTestResponse ImportProducts(DateTime? fromDate, XDocument xmlRequest = null)
        {
            ProductManagementSagev1000v3 c = new ProductManagementSagev1000v3(ECommerceConnectionString);
            // Response is written with its full namespace; Helpers.Response elsewhere in this
            // class names the same type.
            NORDEMEX.eCommerce.Integration.Services.Helpers.Response response = c.ImportProducts(fromDate, xmlRequest);

            ImportProductsTestResponse resp = new ImportProductsTestResponse
            {
                SageResult = c.m_productResponseType,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };

            return resp;
        }

        /// <summary>
        /// Execute does not call this. It copies the manager's address rows plus both messages
        /// after ImportUserAddresses returns.
        /// </summary>
        public GetUserAddressesTestResponse ImportUserAddresses(DateTime? fromDate)
        {
            UserAddressManagementSagev1000v3 a = new UserAddressManagementSagev1000v3(ECommerceConnectionString);
            NORDEMEX.eCommerce.Integration.Services.Helpers.Response response = a.ImportUserAddresses(fromDate);

            GetUserAddressesTestResponse resp = new GetUserAddressesTestResponse
            {
                SageResult = a.m_useraddressesResponseType,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };

            return resp;
        }

        /// <summary>
        /// Unlike the by-string variant, this leaves SummaryMessage unset and copies RequestMessage
        /// and ResponseMessage, which hold the message text of the exchange with Sage.
        /// GetFreeStockLevelAsValue depends on this method for its rows.
        /// </summary>
        public GetFreeStockLevelResponse GetFreeStockLevel(string product, string warehouse)
        {

            StockManagementSagev1000v3 c = new StockManagementSagev1000v3(ECommerceConnectionString);
            var g = c.GetFreeStock( product,  warehouse);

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

        /// <summary>
        /// Customer, contact code and noOfMonths are all passed as strings unchanged. This class
        /// does no numeric check on noOfMonths.
        /// </summary>
        public GetSalesOrderHeaderResponse GetSalesOrderHeader(string customer, string contactcode, string noOfMonths)
        {
            // SageResult comes from m_getSOrderHeadersResponseType after GetSalesOrderHeader
            // returns.
            SalesOrderHeaderManagementSagev1000v3 c = new SalesOrderHeaderManagementSagev1000v3(ECommerceConnectionString);
            var g = c.GetSalesOrderHeader(customer, contactcode, noOfMonths);

            GetSalesOrderHeaderResponse resp = new GetSalesOrderHeaderResponse
            {
                SageResult = c.m_getSOrderHeadersResponseType,
                Message = g.Message,
                SummaryMessage = g.SummaryMessage
            };
            return resp;
        }

        /// <summary>
        /// docEntry is forwarded unchanged to the line manager. The rows are read from its
        /// m_getSOrderLinesResponseType field.
        /// </summary>
        public GetSalesOrderLinesResponse GetSalesOrderLines(string docEntry)
        {
            SalesOrderLineManagementSagev1000v3 c = new SalesOrderLineManagementSagev1000v3(ECommerceConnectionString);
            var g = c.GetSalesOrderLine(docEntry);

            GetSalesOrderLinesResponse resp = new GetSalesOrderLinesResponse
            {
                SageResult = c.m_getSOrderLinesResponseType,
                Message = g.Message,
                SummaryMessage = g.SummaryMessage
            };
            return resp;
        }


        /// <summary>
        /// Looks up the document image list for docNum. The rows come from the manager's field
        /// after the call.
        /// </summary>
        public GetDocumentImageListResponseTypeResponse GetDocumentImageList(string docNum)
        {
            GetDocumentImageListManagementSagev1000v3 c = new GetDocumentImageListManagementSagev1000v3(ECommerceConnectionString);
            var g = c.GetDocumentImageList(docNum);

            GetDocumentImageListResponseTypeResponse resp = new GetDocumentImageListResponseTypeResponse
            {
                SageResult = c.m_GetDocumentImageListResponseType,
                Message = g.Message,
                SummaryMessage = g.SummaryMessage
            };
            return resp;
        }

        /// <summary>
        /// date is a non-nullable DateTime here, unlike the fromDate parameters elsewhere, so the
        /// caller must always supply it. It is passed to ImportCustomerMedia together with the
        /// customer.
        /// </summary>
        public GetCustomerMediaListResponseTypeResponse GetCustomerMediaList(DateTime date, string customer)
        {
            CustomerMediaManagementSagev1000v3 c = new CustomerMediaManagementSagev1000v3(ECommerceConnectionString);
            var g = c.ImportCustomerMedia(date, customer);

            GetCustomerMediaListResponseTypeResponse resp = new GetCustomerMediaListResponseTypeResponse
            {
                SageResult = c.m_customerMediaResponseType,
                Message = g.Message,
                SummaryMessage = g.SummaryMessage
            };
            return resp;
        }

        /// <summary>
        /// Runs as the third step of ImportFromSage, with a null fromDate. The rows are read from
        /// m_getPriceListsResult.
        /// </summary>
        public GetPriceListsResponse ImportPriceLists(DateTime? fromDate)
        {
            ProductPriceManagementSagev1000v3 c = new ProductPriceManagementSagev1000v3(ECommerceConnectionString);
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
        /// Execute does not call this. It copies m_PricePointersResult and the messages after
        /// ImportPricePointers returns.
        /// </summary>
        public GetPricePointersResponse ImportPricePointers(DateTime? fromDate)
        {
            PricePointersManagementSagev1000v3 c = new PricePointersManagementSagev1000v3(ECommerceConnectionString);
            var g = c.ImportPricePointers(fromDate);

            GetPricePointersResponse response = new GetPricePointersResponse
            {
                SageResult = c.m_PricePointersResult,
                Message = g.Message,
                SummaryMessage = g.SummaryMessage
            };
            return response;
        }

        /// <summary>
        /// Uses the same three string arguments as GetSalesOrderHeader, but returns sales
        /// transaction rows instead of order headers.
        /// </summary>
        public GetSalesTransactionsResponse GetSalesTransactions(string customer, string contactcode, string noOfMonths)
        {
            SalesTransactionManagementSagev1000v3 c = new SalesTransactionManagementSagev1000v3(ECommerceConnectionString);
            var g = c.GetSalesTransactions(customer, contactcode, noOfMonths);

            GetSalesTransactionsResponse resp = new GetSalesTransactionsResponse
            {
                SageResult = c.m_getSalesTransactionsResponseType,
                Message = g.Message,
                SummaryMessage = g.SummaryMessage
            };
            return resp;
        }

        /// <summary>
        /// ImportFromSage calls this last, with a null fromDate. The rows come from
        /// m_DespatchResponseType after GetSalesOrderDespatches returns.
        /// </summary>
        public GetSalesOrderDespatchesResponse GetSalesOrderDespatch(DateTime? fromDate)
        {
            SalesOrderDespatchesManagementSagev1000v3 c = new SalesOrderDespatchesManagementSagev1000v3(ECommerceConnectionString);
            var g = c.GetSalesOrderDespatches(fromDate);

            GetSalesOrderDespatchesResponse resp = new GetSalesOrderDespatchesResponse
            {
                SageResult = c.m_DespatchResponseType,
                Message = g.Message,
                SummaryMessage = g.SummaryMessage
            };
            return resp;
        }

        /// <summary>
        /// The stock-flag rows are read from a field named m_productResponseType on this manager.
        /// It is not the product manager's field.
        /// </summary>
        public GetInStockFlagCommonResponse GetInStockFlag(string warehousecode)
        {
            GetInStockFlagManagementSagev1000v3 c = new GetInStockFlagManagementSagev1000v3(ECommerceConnectionString);
            NORDEMEX.eCommerce.Integration.Services.Helpers.Response response = c.ImportInStockFlag(warehousecode);

            GetInStockFlagCommonResponse resp = new GetInStockFlagCommonResponse
            {
                SageResult = c.m_productResponseType,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };

            return resp;
        }

        /// <summary>
        /// Runs first in ImportFromSage. The user rows are read from m_usersResponseType after
        /// ImportUsers returns.
        /// </summary>
        public ImportUsersTestResponse ImportUsers(DateTime? fromDate)
        {
            UserManagementSagev1000v3 c = new UserManagementSagev1000v3(ECommerceConnectionString);
            NORDEMEX.eCommerce.Integration.Services.Helpers.Response response = c.ImportUsers(fromDate);

            ImportUsersTestResponse resp = new ImportUsersTestResponse
            {
                SageResult = c.m_usersResponseType,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };

            return resp;
        }

        /// <summary>
        /// Execute does not call this. It copies the manager's m_sageKits object, not a row array,
        /// together with the messages.
        /// </summary>
        public ImportKitsResponse ImportKits(DateTime? fromDate)
        {
            KitsManagementSagev1000v3 c = new KitsManagementSagev1000v3(ECommerceConnectionString);
            NORDEMEX.eCommerce.Integration.Services.Helpers.Response response = c.ImportKits(fromDate);

            ImportKitsResponse resp = new ImportKitsResponse
            {
                SageResult = c.m_sageKits,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };

            return resp;
        }

        /// <summary>
        /// Returns the purge manager's response unchanged. PurgeLogData discards it and keeps only
        /// exceptions.
        /// </summary>
        public Helpers.Response PurgeDataExchangeLogs_SAGE_v3()
        {
            PurgeManagement c = new PurgeManagement(ECommerceConnectionString);
            Helpers.Response response = c.PurgeDataExchangeLogsForSAGE_v3();
            return response;
        }

        /// <summary>
        /// The response is passed through without wrapping, so no Sage rows are returned to the
        /// caller. ExportToSage logs only its Message.
        /// </summary>
        public Helpers.Response GetSOInbound()
        {
            SOInBoundManagementSagev1000v3 c = new SOInBoundManagementSagev1000v3(ECommerceConnectionString);
            Helpers.Response response = c.GetSOInbound();

            return response;
        }

        #endregion
    }
}
