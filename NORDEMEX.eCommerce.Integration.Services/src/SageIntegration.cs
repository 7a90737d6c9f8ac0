using System;
using System.Globalization;
using System.Web.Services;

using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.Management;
using NORDEMEX.eCommerce.Integration.Services.Sagev1000;
using System.Linq;

using System.Reflection;
using log4net;

namespace NORDEMEX.eCommerce.Integration.Services
{
    /// <summary>
    /// Facade over the Sage managers: each method builds a fresh manager, calls it, then copies the
    /// manager's result field (the m_ members) and its messages into a flat result object.
    /// </summary>
    public class SageIntegration
    {
        #region Private variables

        private string ECommerceConnectionString;

        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Public Methods
        public SageIntegration(string eCommerceConnectionString)
        {
            ECommerceConnectionString = eCommerceConnectionString;
        }

        /// <summary>
        /// Import runs before export, and purge runs last of the three. Each of those catches and
        /// logs its own exceptions, so a failed import does not block the export.
        /// </summary>
        public void Execute()
        {
            // SAGE IMPORT (Single Schedule SAGE- V1)
            ImportFromSage();

            // SAGE EXPORT (Single Schedule SAGE- V1)
            ExportToSage();

            // PURGE OLD LOG EXCHANGE DATA
            PurgeLogData();

            // This call is outside any try block, so an exception here propagates out of Execute.
            // Despatches are also fetched once already inside ImportFromSage, so each run requests
            // them twice.
            GetSalesOrderDespatch(null);
        }

        /// <summary>
        /// A single try wraps all five imports, so an exception in one skips every import after it;
        /// for example, a failure in ImportProducts means price lists, stock flags and despatches
        /// are not fetched in that run.
        /// </summary>
        private void ImportFromSage()
        {
            try
            {
                // A null fromDate is passed to every dated import here; what the managers do with
                // null is decided inside them.
                var usersTestResponse = ImportUsers(null);
                logger.Info(usersTestResponse.Message);

                var productsTestResponse = ImportProducts(null);
                logger.Info(productsTestResponse.Message);

                var priceListsResponse = ImportPriceLists(null);
                logger.Info(priceListsResponse.Message);

                // An empty warehouse code is passed as is; how the manager treats it is not
                // decided here.
                var inStockFlagResponse = GetInStockFlag("");
                logger.Info(inStockFlagResponse.Message);

                var salesOrderDespatchesResponse = GetSalesOrderDespatch(null);
                logger.Info(salesOrderDespatchesResponse.Message);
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

                Response soInboundResponse = GetSOInbound();
                logger.Info(soInboundResponse.Message);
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
                // The purge result is not logged or checked; only exceptions are reported.
                Response purgeResponse = PurgeDataExchangeLogs_SAGE_V1();
            }
            catch (Exception ex)
            {
                logger.Error("Error when purging log data from Ecom", ex);
            }
        }
        /// <summary>
        /// Using this method Free Stock Level for a perticular product will be retrived
        /// </summary>
        public decimal GetFreeStockLevelAsValue(string Product, string warehouse)
        {
            // -1 is the sentinel for "no result": it stays -1 when the response or its rows are
            // null or the row array is empty.
            decimal freeStockLevel = -1;
            var freestock = GetFreeStockLevel(Product, warehouse);
            if (freestock != null)
            {
                if (freestock.SageResult != null)
                {
                    // Only the first row is used; the loop returns on its first pass.
                    foreach (var item in freestock.SageResult)
                    {
                        // If parsing fails, TryParse sets freeStockLevel to 0, so an unparsable
                        // quantity returns 0 rather than -1. The invariant culture means "1,250.5"
                        // parses as 1250.5 whatever the server locale is.
                        decimal.TryParse(item.FreeStockQuantity, NumberStyles.Number, CultureInfo.InvariantCulture, out freeStockLevel);
                        return freeStockLevel;
                    }
                }

            }
            return freeStockLevel;
        }

        #endregion

        #region Sage Import Region
        /// <summary>
        /// Import Products from Sage and store it in the local database.
        /// </summary> 
        /// <returns>Returns the raw product rows from Sage</returns>
        public ImportProductsTestResponse ImportProducts(DateTime? fromDate)
        {
            // The raw rows are read from m_productResponseType after ImportProducts, so this must
            // come after the import call on the same instance.
            var productManagement = new ProductManagementSage(ECommerceConnectionString);
            var response = productManagement.ImportProducts(fromDate);
            var result = new ImportProductsTestResponse
            {
                SageResult = productManagement.m_productResponseType,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };
            return result;
        }

        /// <summary>
        /// Get the free stock level from Sage for the given product and warehouse
        /// </summary>
        /// <returns>Returns the free stock rows from Sage</returns>
        public GetFreeStockLevelResponse GetFreeStockLevel(string product, string warehouse)
        {
            // Unlike the other wrappers, this one also passes on Success and the raw request and
            // response messages, which GetFreeStockLevelAsValue does not inspect.
            var stockManagement = new StockManagementSage(ECommerceConnectionString);
            var response = stockManagement.GetFreeStock(product, warehouse);
            var result = new GetFreeStockLevelResponse
            {
                SageResult = stockManagement.m_getFreeStockResponseType,
                Message = response.Message,
                Success = response.Success,
                RequestMessage = response.RequestMessage,
                ResponseMessage = response.ResponseMessage
            };
            return result;
        }
        #endregion


        #region Sage Integration Get Sales Order
        /// <summary>
        /// Get the sales order Header from sage back office for the given customer code and contact code.
        /// </summary>
        /// <param name="customer">Pass valid sage back office customer code.</param>
        /// <param name="contactcode">Pass valid sage back office contact code.</param>
        /// <param name="noOfMonths">type number of months to filter only the recent sales order.</param>
        /// <returns>Returns GetSalesOrderHeader|Status,String|Document Entry,Int64|Document Number,String|Customer Code,String|Contact Code,String|Number of Lines,Int32|Order Source Type,Int32|Customer Name,String|Customer Email address,String|Customer Address 1,String|Customer Address 2,String|Customer Address 3,String|Customer Address 4,String|Customer Address 5,String|Customer Address 6,String|Delivery Address 1,String|Delivery Address 2,String|Delivery Address 3,String|Delivery Address 4,String|Delivery Address 5,String|Delivery Address 6,String|Customer Commments,String|Document Date,DateTime|Taxable Total,Double|Order Source Id,Int32|Order Source Code,String|Document Currency Code,String|Payment Status,String|Fullfilment Status,String|Order BackOrder,String|Cancelled Status,String</returns>
        public GetSalesOrderHeaderResponse GetSalesOrderHeader(string customer, string contactcode, string noOfMonths)
        {
            var salesOrderHeaderManagement = new SalesOrderHeaderManagementSage(ECommerceConnectionString);
            // noOfMonths is passed through as a string and is not checked here.
            var response = salesOrderHeaderManagement.GetSalesOrderHeader(customer, contactcode, noOfMonths);

            var result = new GetSalesOrderHeaderResponse
            {
                SageResult = salesOrderHeaderManagement.m_getSOrderHeadersResponseType,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };
            return result;
        }
        /// <summary>
        /// Get the sales order Line from sage back office for the given sales order document entry.
        /// </summary>
        /// <param name="docEntry">Pass valid sales order document entry</param>
        /// <returns>Returns GetSalesOrderLines|Document Entry,Int64|SO Line Item Number,Int32|Product Code,String|Product Name,String|Unit Cost,Double|Line Sub Total,Double|Unit Price,Double|Quantity,Double|Line Taxable,Double|Line Tax,Double|Line Total,Double|VAT Rate,Double|FulFillment Status,Boolean|Back Order Item,Boolean|Cancelled Flag,Boolean|Despatch Status,String</returns>
        public GetSalesOrderLinesResponse GetSalesOrderLines(string docEntry)
        {
            var salesOrderLineManagement = new SalesOrderLineManagementSage(ECommerceConnectionString);
            var response = salesOrderLineManagement.GetSalesOrderLine(docEntry);
            var result = new GetSalesOrderLinesResponse
            {
                SageResult = salesOrderLineManagement.m_getSOrderLinesResponseType,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };
            return result;
        }

        #endregion

        #region Pricing

        /// <summary>
        /// Import Products price lists from Sage general ledger and store it in the product price schedule.
        /// </summary>
        /// <returns>Returns GetPriceListsResult|Product Code,String|Product Description,String|Quantity_1,String|Price_1,String|Product Tax Status,String|Avg Cost,String|Last Cost</returns>
        public GetPriceListsResponse ImportPriceLists(DateTime? fromDate)
        {
            var productPriceManagement = new ProductPriceManagementSage(ECommerceConnectionString);
            var response = productPriceManagement.ImportPriceLists(fromDate);
            var result = new GetPriceListsResponse
            {
                SageResult = productPriceManagement.m_getPriceListsResult,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };
            return result;
        }

        /// <summary>
        /// Not called from Execute; price pointers are only imported when this is invoked directly.
        /// </summary>
        public GetPricePointersResponse ImportPricePointers(DateTime? fromDate)
        {
            var productPriceManagement = new PricePointersManagementSage(ECommerceConnectionString);
            var response = productPriceManagement.ImportPricePointers(fromDate);
            var result = new GetPricePointersResponse
            {
                SageResult = productPriceManagement.m_PricePointersResult,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };
            return result;
        }
        #endregion

        #region Sales Transaction
        /// <summary>
        /// Get the sales transaction from sage General Ledger for the given customer and contact code </summary>
        /// <param name="customer">Pass valid sage general ledger customer code.</param>
        /// <param name="contactcode">Pass valid sage general ledger contact code.</param>
        /// <param name="noOfMonths">Enter the number of months to filter only the recent transactions</param>
        /// <returns>Returns GetSalesTransactions|Debit or Credit,String|Transaction Date,DateTime|Transaction Number,String|Transaction Ref,String|Transaction Total,Double|Transaction Value,Double|PaidAmount,Double</returns>
        public GetSalesTransactionsResponse GetSalesTransactions(string customer, string contactcode, string noOfMonths)
        {
            var salesTransactionManagement = new SalesTransactionManagementSage(ECommerceConnectionString);
            var response = salesTransactionManagement.GetSalesTransactions(customer, contactcode, noOfMonths);

            var result = new GetSalesTransactionsResponse
            {
                SageResult = salesTransactionManagement.m_getSalesTransactionsResponseType,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };
            return result;
        }
        #endregion

        #region Despatch Notes

        /// <summary>
        /// Also called by Execute and ImportFromSage with a null fromDate.
        /// </summary>
        public GetSalesOrderDespatchesResponse GetSalesOrderDespatch(DateTime? fromDate)
        {
            var salesOrderDespatchesManagement = new SalesOrderDespatchesManagementSage(ECommerceConnectionString);
            var response = salesOrderDespatchesManagement.GetSalesOrderDespatches(fromDate);
            var result = new GetSalesOrderDespatchesResponse
            {
                SageResult = salesOrderDespatchesManagement.m_DespatchResponseType,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };
            return result;
        }
        #endregion

        #region In Stock Flag

        /// <summary>
        /// The local variable starts with a capital, like a type, but it is a fresh instance; the
        /// rows are taken from its m_productResponseType.
        /// </summary>
        public GetInStockFlagCommonResponse GetInStockFlag(string warehousecode)
        {
            var GetInStockFlagManagement = new GetInStockFlagManagementSage(ECommerceConnectionString);
            var response = GetInStockFlagManagement.ImportInStockFlag(warehousecode);
            var result = new GetInStockFlagCommonResponse
            {
                SageResult = GetInStockFlagManagement.m_productResponseType,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };
            return result;
        }
        #endregion

        #region Import Users
        /// <summary>
        /// Import Customers From Sage and store it in the local database         
        /// </summary>
        /// <returns>Returns Customer|Customer Name|Buying Department|Invoice Address Country|Import Users Tax Code|Invoice Address Town/City|Buying Group|Skip reason|Email Address|Invoice Address Post Code|Contact 1 Name|Invoice Address Address1|Invoice Address Address2|Fax Number|Invoice Address Address3|Invoice Address Address4|Invoice Address Address5|Is Prospect Customer Invoice Address Address6|Invoice Address State Province|Default Web Password|Invoice Address Phone Number</returns>
        public ImportUsersTestResponse ImportUsers(DateTime? fromDate)
        {
            var usersManagement = new UserManagementSage(ECommerceConnectionString);
            var response = usersManagement.ImportUsers(fromDate);
            var result = new ImportUsersTestResponse
            {
                SageResult = usersManagement.m_usersResponseType,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };
            return result;
        }
        #endregion

        #region Import Kits
        /// <summary>
        /// Import Kits From Sage and store it in the local database         
        /// </summary>
        /// <returns>Returns the kits received from Sage</returns>
        public ImportKitsResponse ImportKits(DateTime? fromDate)
        {
            var kitsManagement = new KitsManagementSage(ECommerceConnectionString);
            var response = kitsManagement.ImportKits(fromDate);
            var result = new ImportKitsResponse
            {
                SageResult = kitsManagement.m_sageKits,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };
            return result;
        }
        #endregion

        #region Purge Data Exchange Logs
        /// <summary>
        /// Purge the DataExchange messages archive for Sage V1. </summary>        
        /// <returns>Returns the purge response.</returns>
        public Response PurgeDataExchangeLogs_SAGE_V1()
        {
            // The purge manager's Response is returned without any change.
            var purgeManagement = new PurgeManagement(ECommerceConnectionString);
            var response = purgeManagement.PurgeDataExchangeLogsForSAGE_V1();
            return response;
        }
        #endregion

        #region GetSOInBound BY Customer Reference

        /// <summary>
        /// Exports the sales orders from eCommerce to Sage
        /// </summary>
        public Response GetSOInbound()
        {
            var Inbound = new SOInBoundManagementSage(ECommerceConnectionString);
            var response = Inbound.GetSOInbound();
            return response;
        }
        #endregion

        #region Result Objects

        /// <summary>
        /// The result classes below carry the Sage row arrays alongside the manager's messages;
        /// SageResult can be null when the manager set nothing.
        /// </summary>
        public class ImportUsersTestResponse
        {
            public ArrayOfGetUsersResponseTypeRowRow[] SageResult { get; set; }

            public string Message { get; set; }

            public string SummaryMessage { get; set; }
        }

        public class ImportProductsTestResponse
        {
            public ArrayOfGetProductsResponseTypeRowRow[] SageResult { get; set; }

            public string Message { get; set; }

            public string SummaryMessage { get; set; }
        }

        public class GetPricePointersResponse
        {
            public ArrayOfGetPricePointersResponseTypeRowRow[] SageResult { get; set; }

            public string Message { get; set; }

            public string SummaryMessage { get; set; }
        }

        public class GetPriceListsResponse
        {
            public ArrayOfGetPriceListsResponseTypeRowRow[] SageResult { get; set; }

            public string SummaryMessage { get; set; }

            public string Message { get; set; }
        }

        public class GetFreeStockLevelResponse
        {
            public ArrayOfGetFreeStockResponseTypeRowRow[] SageResult { get; set; }

            public string RequestMessage { get; set; }

            public string ResponseMessage { get; set; }

            public string Message { get; set; }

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

        public class GetSOInboundResponse
        {
            public string SummaryMessage { get; set; }

            public ConformationType SageResult { get; set; }

            public string Message { get; set; }
        }

        public class GetSalesTransactionsResponse
        {
            public string SummaryMessage { get; set; }

            public ArrayOfGetSalesTransactionsResponseTypeRowRow[] SageResult { get; set; }

            public string Message { get; set; }
        }

        public class GetInStockFlagCommonResponse
        {
            public string SummaryMessage { get; set; }

            public ArrayOfGetInStockFlagResponseTypeRowRow[] SageResult { get; set; }

            public string Message { get; set; }
        }

        public class GetSalesOrderDespatchesResponse
        {
            public string SummaryMessage { get; set; }

            public ArrayOfGetSalesOrderDespatchesResponseTypeRowRow[] SageResult { get; set; }

            public string Message { get; set; }
        }
        public class ImportKitsResponse
        {
            public string SummaryMessage { get; set; }

            public GetKitsResponseType SageResult { get; set; }

            public string Message { get; set; }
        }
        #endregion
    }

}
