/*
 * Gives one facade over a set of management classes, each built fresh per call from the single
 * e-commerce connection string held by the instance. Execute runs a fixed batch: it imports users,
 * products, in-stock flags and price lists, logs each step's message, and then purges
 * data-exchange logs. The other public methods are on-demand calls. Each one constructs its
 * management object, invokes one method, and repackages the result into a nested response class.
 * That class pairs a row array, read from a public field on the management object, with the
 * messages the call returned.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.Management;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;

namespace NORDEMEX.eCommerce.Integration.Services
{
    /// <summary>
    /// Holds no per-call state beyond the connection string and logger, so one instance can serve
    /// repeated calls. Every method that reaches the data layer does so through a management object
    /// created locally and dropped on return.
    /// </summary>
    public class NORDEMEXSapB1v1Integration
    {
        /// <summary>
        /// Get logging instance
        /// </summary>
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Set once by the constructor and handed unchanged to every management constructor below.
        /// Nothing in this class checks it for null or empty, so any problem with it is left to the
        /// management classes.
        /// </summary>
        private string ECommerceConnectionString;

        /// <summary>
        /// Does no work beyond storing the string; all data access happens later through the
        /// methods.
        /// </summary>
        public NORDEMEXSapB1v1Integration(string eCommerceConnectionString)
        {
            this.ECommerceConnectionString = eCommerceConnectionString;
        }

        /// <summary>
        /// Batch entry point. The purge runs after the import whatever the import's outcome,
        /// because ImportFromSapB1 catches and logs its own exceptions instead of letting them
        /// reach this method.
        /// </summary>
        public void Execute()
        {
            ImportFromSapB1();

            // Runs second. Its own try block means a purge failure is logged under a separate
            // message and cannot undo or interrupt the import that already finished.
            PurgeLogData();
        }

        /// <summary>
        /// Runs four imports in a fixed order inside one try block: users, products, in-stock
        /// flags, then price lists. Because the block is shared, an exception in any step skips
        /// every later step. For example, if the product import throws, neither the in-stock flag
        /// import nor the price list import runs in that pass, and only the error is logged.
        /// </summary>
        private void ImportFromSapB1()
        {
            try
            {
                // Passes a null fromDate and no XML request. Both are forwarded unchanged to the
                // management class, which decides what a null date means for the range imported.
                var ImportUsersV3ResultGetUsersISESResponse = ImportUsersV3(null);
                // Only Message is logged; the batch does not use SummaryMessage or the row array
                // in the response.
                logger.Info(ImportUsersV3ResultGetUsersISESResponse.Message);
                
                var ImportProductsV2ResultGetProductsV2Response = ImportProductsV2(null);
                logger.Info(ImportProductsV2ResultGetProductsV2Response.Message);

                // The in-stock flag import takes no date, unlike the other three steps.
                var ImportInStockFlagResultGetInStockFlagResponseTypeRowResponse = ImportInStockFlag();
                logger.Info(ImportInStockFlagResultGetInStockFlagResponseTypeRowResponse.Message);
                
                var ImportPriceListsV4ResultGetPriceListsResponseTypeRowResponse = ImportPriceListsV4(null);
                logger.Info(ImportPriceListsV4ResultGetPriceListsResponseTypeRowResponse.Message);
            }
            catch (Exception ex)
            {
                // Catching here keeps Execute moving on to the purge. The exception object is
                // passed to log4net so it is logged together with the message.
                logger.Error("Error Importing from Sap B1", ex);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Wraps the purge call so that a failure is logged rather than thrown out of Execute.
        /// </summary>
        private void PurgeLogData()
        {
            try
            {
                // The batch does not inspect the returned Response; only exceptions from the purge
                // reach the log.
                var PurgeDataExchangeLogs_SAPResponse = PurgeDataExchangeLogs_SAP();
            }
            catch (Exception ex)
            {
                logger.Error("Error when purging log data from Ecom", ex);
            }
        }

        /// <summary>
        /// Nested result classes, one per query, mostly sharing one shape. SapResult holds the rows
        /// taken from the management object's field, and Message and SummaryMessage hold the texts
        /// returned by the management call. Nothing initialises them, so an unassigned array stays
        /// null.
        /// </summary>
        public class GetSalesAnalysis3Response
        {
            public GetSalesAnalysis3ResponseTypeRow[] SapResult { get; set; }
            public string Message { get; set; }
            public string SummaryMessage { get; set; }
        }

        public class GetSalesTransResponse
        {
            public GetSalesTransResponseTypeRow[] SapResult { get; set; }
            public string Message { get; set; }
            public string SummaryMessage { get; set; }
        }

        public class GetDocLinksResponse
        {
            public GetDocLinksResponseTypeRow[] SapResult { get; set; }
            public string Message { get; set; }
            public string SummaryMessage { get; set; }
        }

        /// <summary>
        /// Differs from the others: it carries Success plus RequestMessage and ResponseMessage
        /// copied from the management response, and it has no SummaryMessage.
        /// </summary>
        public class GetFreeStockResponseTypeRowResponse
        {
            public GetFreeStockResponseTypeRow[] SapResult { get; set; }
            public string RequestMessage { get; set; }
            public string ResponseMessage { get; set; }
            public string Message { get; set; }
            public bool Success { get; set; }
        }

        /// <summary>
        /// Like the all-warehouse result below, this adds a Success flag to the usual three
        /// members, copied from the management response.
        /// </summary>
        public class GetStockByStringResponseTypeRowResponse
        {
            public GetStockByStringResponseTypeRow[] SapResult { get; set; }
            public string Message { get; set; }
            public string SummaryMessage { get; set; }
            public bool Success { get; set; }
        }

        public class GetStockAllWhsResponseTypeRowResponse
        {
            public GetStockAllWhsResponseTypeRow[] SapResult { get; set; }
            public string Message { get; set; }
            public string SummaryMessage { get; set; }
            public bool Success { get; set; }
        }

        public class GetPricePointersResponseTypeRowResponse
        {
            public GetPricePointersResponseTypeRow[] SapResult { get; set; }
            public string Message { get; set; }
            public string SummaryMessage { get; set; }
        }

        public class GetSalesOrderLineResponse
        {
            public GetSalesLines3ResponseTypeRow[] SapResult { get; set; }
            public string Message { get; set; }
            public string SummaryMessage { get; set; }
        }

        public class GetSalesOrderHead3ResponseResponse
        {
            public GetSalesOrderHead3ResponseTypeRow[] SapResult { get; set; }
            public string Message { get; set; }
            public string SummaryMessage { get; set; }
        }

        public class GetDeliveriesResponse
        {
            public GetDeliveriesResponseTypeRow[] SapResult { get; set; }
            public string Message { get; set; }
            public string SummaryMessage { get; set; }
        }

        public class GetTrackingIDResponse
        {
            public GetTrackingIDResponseTypeRow[] SapResult { get; set; }
            public string Message { get; set; }
            public string SummaryMessage { get; set; }
        }

        public class GetInvoiceLinesPromoResponse
        {
            public GetInvoiceLinesResponseTypeRow[] SapResult { get; set; }
            public string Message { get; set; }
            public string SummaryMessage { get; set; }
        }

        public class GetSalesOrdersHeadPromoResponse
        {
            public GetOrderHeadPromoResponseTypeRow[] SapResult { get; set; }
            public string Message { get; set; }
            public string SummaryMessage { get; set; }
        }

        public class GetOrderShipmentsPromoResponse
        {
            public GetOrderShipPromoResponseTypeRow[] SapResult { get; set; }
            public string Message { get; set; }
            public string SummaryMessage { get; set; }
        }

        /// <summary>
        /// Returned by ImportUsersV3; the batch logs its Message.
        /// </summary>
        public class GetUsersISESResponse
        {
            public GetUsersISESResponseTypeRow[] SapResult { get; set; }
            public string Message { get; set; }
            public string SummaryMessage { get; set; }
        }

        public class ImportUserAddressV2Response
        {
            public GetAddresses2ResponseTypeRow[] SapResult { get; set; }
            public string Message { get; set; }
            public string SummaryMessage { get; set; }
        }

        /// <summary>
        /// Returned by ImportPriceListsV4, the last step of the batch.
        /// </summary>
        public class GetPriceListsResponseTypeRowResponseV4
        {
            public GetPriceListsResponseTypeV4Row[] SapResult { get; set; }
            public string Message { get; set; }
            public string SummaryMessage { get; set; }
        }

        public class GetProductsV2Response
        {
            public GetProductsResponseTypeRow[] SapResult { get; set; }
            public string Message { get; set; }
            public string SummaryMessage { get; set; }
        }

        public class GetInStockFlagResponseTypeRowResponse
        {
            public GetInStockFlagResponseTypeRow[] SapResult { get; set; }
            public string Message { get; set; }
            public string SummaryMessage { get; set; }
        }

        public class GetItemAttributesResponse
        {
            public GetItemAttributesResponseTypeRow[] SapResult { get; set; }
            public string Message { get; set; }
            public string SummaryMessage { get; set; }
        }

        /// <summary>
        /// Returned by ImportProductBuilds, so build data travels in a type named for product
        /// options.
        /// </summary>
        public class GetProductOptionsResponse
        {
            public GetProductOptionsResponseTypeRow[] SapResult { get; set; }
            public string Message { get; set; }
            public string SummaryMessage { get; set; }
        }

        public class GetProductUOMResponse
        {
            public GetProductUOMResponseTypeRow[] SapResult { get; set; }
            public string Message { get; set; }
            public string SummaryMessage { get; set; }
        }

        public class GetCustPartNosResponse
        {
            public GetCustPartNosResponseTypeRow[] SapResult { get; set; }
            public string Message { get; set; }
            public string SummaryMessage { get; set; }
        }

        /// <summary>
        /// Returns only the row array from GetFreeStockByString, so the caller receives either the
        /// rows or null. Success, Message and SummaryMessage are not passed on; a caller that needs
        /// them should call GetFreeStockByString directly.
        /// </summary>
        public GetStockByStringResponseTypeRow[] GetFreeStockLevelAsSearchByString(string Product, string warehouse)
        {
            NORDEMEXSapB1v1Integration.GetStockByStringResponseTypeRowResponse GetFreeStockByStringResponse = this.GetFreeStockByString(Product, warehouse);
            
            NORDEMEXSapB1v1Integration.GetStockByStringResponseTypeRowResponse response = new GetStockByStringResponseTypeRowResponse()
            {
                Success = GetFreeStockByStringResponse.Success,
                SapResult = GetFreeStockByStringResponse.SapResult,
                Message = GetFreeStockByStringResponse.Message,
                SummaryMessage = GetFreeStockByStringResponse.SummaryMessage
            };
            return GetFreeStockByStringResponse.SapResult;
        }

        /// <summary>
        /// Imports user addresses. fromDate and xmlRequest go straight to ImportUserAddressesV3,
        /// and the rows come from the management object's m_useraddressesResponseType field rather
        /// than from the returned response.
        /// </summary>
        public ImportUserAddressISESResponse ImportUserAddressV3(DateTime? fromDate, XDocument xmlRequest = null)
        {
            var management = new UserAddressManagementNORDEMEXSapB1v3(ECommerceConnectionString);
            
            var response = management.ImportUserAddressesV3(fromDate, xmlRequest);

            // The field is read only after the import call returns, so it holds whatever that call
            // left there. Every method below follows the same order.
            NORDEMEXSapB1v1Integration.ImportUserAddressISESResponse result = new ImportUserAddressISESResponse()
            {
                SapResult = management.m_useraddressesResponseType,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };

            return result;
        }

        /// <summary>
        /// Returns the full free-stock result, which GetFreeStockLevelAsValue builds on. No
        /// SummaryMessage is copied because this response type has none.
        /// </summary>
        public GetFreeStockResponseTypeRowResponse GetFreeStockLevel(string product, string warehouse)
        {
            var management = new StockManagementNORDEMEXSapB1v1(ECommerceConnectionString);
            
            // product and warehouse are forwarded unchanged, including null or empty values.
            var response = management.GetFreeStock(product, warehouse);

            NORDEMEXSapB1v1Integration.GetFreeStockResponseTypeRowResponse result = new NORDEMEXSapB1v1Integration.GetFreeStockResponseTypeRowResponse()
            {
                Success = response.Success,
                Message = response.Message,
                SapResult = management.m_getFreeStockResponseType,
                RequestMessage = response.RequestMessage,
                ResponseMessage = response.ResponseMessage
            };

            return result;
        }

        /// <summary>
        /// Same pattern as GetFreeStockLevel, but it calls GetFreeStockByString. The response
        /// carries Success and SummaryMessage instead of the request and response texts.
        /// </summary>
        public GetStockByStringResponseTypeRowResponse GetFreeStockByString(string product, string warehouse)
        {
            var management = new StockManagementNORDEMEXSapB1v1(ECommerceConnectionString);

            var response = management.GetFreeStockByString(product, warehouse);

            NORDEMEXSapB1v1Integration.GetStockByStringResponseTypeRowResponse result = new NORDEMEXSapB1v1Integration.GetStockByStringResponseTypeRowResponse()
            {
                SapResult = management.m_getFreeStockByStringResponseType,
                Success = response.Success,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };

            return result;
        }

        /// <summary>
        /// Uses a management class separate from the single-stock lookups. Both product and
        /// warehouse are forwarded unchanged, and Success is copied along with the messages.
        /// </summary>
        public GetStockAllWhsResponseTypeRowResponse GetStockAllWhs(string product, string warehouse)
        {
            var management = new StockAllWhsManagementNORDEMEXSapB1v1(ECommerceConnectionString);

            var response = management.GetStockAllWhs(product, warehouse);

            NORDEMEXSapB1v1Integration.GetStockAllWhsResponseTypeRowResponse result = new NORDEMEXSapB1v1Integration.GetStockAllWhsResponseTypeRowResponse()
            {
                SapResult = management.m_GetStockAllWhsResponseType,
                Success = response.Success,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };

            return result;
        }

        /// <summary>
        /// noOfMonths is a string passed through without parsing, so any check on it is left to the
        /// management class. email is forwarded as the third argument.
        /// </summary>
        public GetSalesOrderHead3ResponseResponse GetSalesOrderHeader3(string customer, string noOfMonths, string email)
        {
            var management = new SalesOrderHeaderManagementNORDEMEXSapB1v3(ECommerceConnectionString);
            
            var response = management.GetSalesOrderHeader3(customer, noOfMonths, email);

            NORDEMEXSapB1v1Integration.GetSalesOrderHead3ResponseResponse result = new NORDEMEXSapB1v1Integration.GetSalesOrderHead3ResponseResponse()
            {
                SapResult = management.m_getSOrderHeadersResponseType,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };

            return result;
        }

        /// <summary>
        /// docEntry is forwarded as a string. The rows come from getDeliveriesResponseTypeRows, a
        /// field without the m_ prefix most other management classes use.
        /// </summary>
        public GetDeliveriesResponse GetDeliveries(string docEntry)
        {
            var management = new DeliveriesManagementNORDEMEXSapB1v1(ECommerceConnectionString);
            
            var response = management.GetDeliveries(docEntry);

            NORDEMEXSapB1v1Integration.GetDeliveriesResponse result = new NORDEMEXSapB1v1Integration.GetDeliveriesResponse()
            {
                SapResult = management.getDeliveriesResponseTypeRows,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };

            return result;
        }

        /// <summary>
        /// Wraps the tracking query for customerCode the same way, with rows from
        /// getTrackingIDResponseTypeRows.
        /// </summary>
        public GetTrackingIDResponse GetTrackingID(string customerCode)
        {
            var management = new TrackingManagementNORDEMEXSapB1v1(ECommerceConnectionString);
            
            var response = management.GetTrackingID(customerCode);

            NORDEMEXSapB1v1Integration.GetTrackingIDResponse result = new NORDEMEXSapB1v1Integration.GetTrackingIDResponse()
            {
                SapResult = management.getTrackingIDResponseTypeRows,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };

            return result;
        }

        /// <summary>
        /// The three promo queries share their leading arguments: customerCode,
        /// customerOrderReference and noOfMonths, all strings forwarded unchanged.
        /// </summary>
        public GetInvoiceLinesPromoResponse GetInvoiceLinesPromo(string customerCode, string customerOrderReference, string noOfMonths)
        {
            var management = new PromoGetInvoiceLineManagementNORDEMEXSapB1v1(ECommerceConnectionString);

            var response = management.GetInvoiceLinesPromo(customerCode, customerOrderReference, noOfMonths);

            NORDEMEXSapB1v1Integration.GetInvoiceLinesPromoResponse result = new NORDEMEXSapB1v1Integration.GetInvoiceLinesPromoResponse()
            {
                SapResult = management.getInvoiceLinesResponseTypeRows,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };

            return result;
        }

        /// <summary>
        /// Adds email as a fourth argument, the only promo query that takes it.
        /// </summary>
        public GetSalesOrdersHeadPromoResponse GetSalesOrdersHeadPromo(string customerCode, string customerOrderReference, string noOfMonths, string email)
        {
            var management = new PromoGetSalesOrderManagementNORDEMEXSapB1v1(ECommerceConnectionString);

            var response = management.GetSalesOrderHeadPromo(customerCode, customerOrderReference, noOfMonths, email);

            NORDEMEXSapB1v1Integration.GetSalesOrdersHeadPromoResponse result = new NORDEMEXSapB1v1Integration.GetSalesOrdersHeadPromoResponse()
            {
                SapResult = management.getOrderHeadPromoResponseTypeRow,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };

            return result;
        }

        /// <summary>
        /// Uses the same promo filters as the invoice line query, with rows from
        /// getOrderShipPromoResponseTypeRow.
        /// </summary>
        public GetOrderShipmentsPromoResponse GetOrderShipmentsPromo(string customerCode, string customerOrderReference, string noOfMonths)
        {
            var management = new PromoGetOrderShipmentManagementNORDEMEXSapB1v1(ECommerceConnectionString);

            var response = management.GetOrderShipmentsPromo(customerCode, customerOrderReference, noOfMonths);

            NORDEMEXSapB1v1Integration.GetOrderShipmentsPromoResponse result = new NORDEMEXSapB1v1Integration.GetOrderShipmentsPromoResponse()
            {
                SapResult = management.getOrderShipPromoResponseTypeRow,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };

            return result;
        }

        /// <summary>
        /// Uses SalesAnalysisManagementODSSSapB1v1 rather than a NORDEMEX-named class. Argument
        /// forwarding and result wrapping follow the same pattern as the rest.
        /// </summary>
        public GetSalesAnalysis3Response GetSalesAnalysis3(string customer, string noOfMonths)
        {
            var management = new SalesAnalysisManagementODSSSapB1v1(ECommerceConnectionString);

            var response = management.GetSalesAnalysis3(customer, noOfMonths);

            NORDEMEXSapB1v1Integration.GetSalesAnalysis3Response result = new NORDEMEXSapB1v1Integration.GetSalesAnalysis3Response()
            {
                SapResult = management.m_getSalesAnalysisResponseType,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };

            return result;
        }

        /// <summary>
        /// The public name is plural, but it calls the management method GetSalesTransaction with
        /// customer and noOfMonths unchanged.
        /// </summary>
        public GetSalesTransResponse GetSalesTransactions(string customer, string noOfMonths)
        {
            var management = new SalesTransactionManagementNORDEMEXSapB1v1(ECommerceConnectionString);

            var response = management.GetSalesTransaction(customer, noOfMonths);

            NORDEMEXSapB1v1Integration.GetSalesTransResponse result = new NORDEMEXSapB1v1Integration.GetSalesTransResponse()
            {
                SapResult = management.m_getSalesTransactionsResponseType,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };

            return result;
        }

        /// <summary>
        /// docNum is forwarded to GetDocumentImageList, and the image list rows are returned as
        /// GetDocLinksResponse.
        /// </summary>
        public GetDocLinksResponse GetDocLinks(string docNum)
        {
            var management = new DocumentImageListManagementNORDEMEXSapB1v1(ECommerceConnectionString);

            var response = management.GetDocumentImageList(docNum);

            NORDEMEXSapB1v1Integration.GetDocLinksResponse result = new NORDEMEXSapB1v1Integration.GetDocLinksResponse()
            {
                SapResult = management.m_getDocumentImageListResponseTypeRow,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };

            return result;
        }

        /// <summary>
        /// Order lines for one docEntry, read through SalesOrderLineManagementODSSSapB1v3.
        /// </summary>
        public GetSalesOrderLineResponse GetSalesOrderLines(string docEntry)
        {
            var management = new SalesOrderLineManagementODSSSapB1v3(ECommerceConnectionString);
           
            var response = management.GetSalesOrderLine(docEntry);

            NORDEMEXSapB1v1Integration.GetSalesOrderLineResponse result = new NORDEMEXSapB1v1Integration.GetSalesOrderLineResponse()
            {
                SapResult = management.m_getSOrderLinesResponseType,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };

            return result;
        }

        /// <summary>
        /// Reduces the free-stock lookup to one number. It returns -1 when the response or its row
        /// array is null, or when the array is empty. Otherwise it parses only the first row's
        /// FreeStockQuantity and returns at once, ignoring any further rows.
        /// </summary>
        public decimal GetFreeStockLevelAsValue(string Product, string warehouse)
        {
            // -1 is returned unchanged only when no row is reached; a parsed row always overwrites
            // it.
            Decimal fResult = -1;
            GetFreeStockResponseTypeRow[] result = null;
            GetFreeStockResponseTypeRowResponse getFreeStockLevelResult = GetFreeStockLevel(Product, warehouse);
            if (getFreeStockLevelResult != null)
            {
                result = getFreeStockLevelResult.SapResult;
                if (result != null)
                {
                    foreach (GetFreeStockResponseTypeRow row in result)
                    {
                        // Parsed with NumberStyles.Number under the invariant culture, so
                        // "1,234.50" gives 1234.50. When parsing fails, as for "abc", TryParse
                        // sets fResult to 0, so an unreadable quantity returns 0 rather than -1.
                        Decimal.TryParse(row.FreeStockQuantity, NumberStyles.Number, CultureInfo.InvariantCulture, out fResult);
                        return fResult;
                    }
                }
            }
            return fResult;
        }

        /// <summary>
        /// First step of the batch and also callable on demand. fromDate and xmlRequest go straight
        /// to ImportUsersV3, and the rows come from m_usersResponseTypeISES.
        /// </summary>
        public GetUsersISESResponse ImportUsersV3(DateTime? fromDate, XDocument xmlRequest = null)
        {
            UserManagementNORDEMEXSapB1v3 userManagement = new UserManagementNORDEMEXSapB1v3(ECommerceConnectionString);
            
            var response = userManagement.ImportUsersV3(fromDate, xmlRequest);

            NORDEMEXSapB1v1Integration.GetUsersISESResponse importUserV3Response = new GetUsersISESResponse()
            {
                SapResult = userManagement.m_usersResponseTypeISES,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };

            return importUserV3Response;
        }

        /// <summary>
        /// Second step of the batch; rows are read from m_productResponseType after the import
        /// call.
        /// </summary>
        public GetProductsV2Response ImportProductsV2(DateTime? fromDate, XDocument xmlRequest = null)
        {
            ProductManagementNORDEMEXSapB1v2 productManagement = new ProductManagementNORDEMEXSapB1v2(ECommerceConnectionString);
            
            var response = productManagement.ImportProductsV2(fromDate, xmlRequest);

            NORDEMEXSapB1v1Integration.GetProductsV2Response importProductsV2Response = new GetProductsV2Response()
            {
                SapResult = productManagement.m_productResponseType,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };

            return importProductsV2Response;
        }

        /// <summary>
        /// Not part of the batch. runOnDemand, false by default, is the only extra flag among the
        /// import methods and is forwarded as the third argument.
        /// </summary>
        public GetPricePointersResponseTypeRowResponse ImportPricePointers(DateTime? fromDate, XDocument xmlRequest = null, bool runOnDemand = false)
        {
            PricePointersManagementNORDEMEXSapB1v2 pricePointerManagment = new PricePointersManagementNORDEMEXSapB1v2(ECommerceConnectionString);

            var response = pricePointerManagment.ImportPricePointers(fromDate, xmlRequest, runOnDemand);

            NORDEMEXSapB1v1Integration.GetPricePointersResponseTypeRowResponse importModifyPricePointersResponse = new GetPricePointersResponseTypeRowResponse()
            {
                SapResult = pricePointerManagment.m_PricePointersResult,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };

            return importModifyPricePointersResponse;
        }

        /// <summary>
        /// Last step of the batch; rows are read from m_getPriceListsResult.
        /// </summary>
        public GetPriceListsResponseTypeRowResponseV4 ImportPriceListsV4(DateTime? fromDate, XDocument xmlRequest = null)
        {
            ProductPriceManagementNORDEMEXSapB1v4 productPriceManagement = new ProductPriceManagementNORDEMEXSapB1v4(ECommerceConnectionString);
            
            var response = productPriceManagement.ImportPriceListsV4(fromDate, xmlRequest);

            NORDEMEXSapB1v1Integration.GetPriceListsResponseTypeRowResponseV4 getPriceListsV4Response = new GetPriceListsResponseTypeRowResponseV4()
            {
                SapResult = productPriceManagement.m_getPriceListsResult,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };

            return getPriceListsV4Response;
        }

        /// <summary>
        /// Unit-of-measure import, outside the batch, with the same argument forwarding and result
        /// wrapping as the other imports.
        /// </summary>
        public GetProductUOMResponse ImportProductUOM(DateTime? fromDate, XDocument xmlRequest = null)
        {
            ProductUOMManagementNORDEMEXSapB1v1 productUOMManagement = new ProductUOMManagementNORDEMEXSapB1v1(ECommerceConnectionString);

            var response = productUOMManagement.ImportProductUom(fromDate, xmlRequest);

            NORDEMEXSapB1v1Integration.GetProductUOMResponse getProductUOMResponse = new GetProductUOMResponse()
            {
                SapResult = productUOMManagement.m_GetProductUomResult,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };

            return getProductUOMResponse;
        }

        /// <summary>
        /// Customer part number import, outside the batch; rows come from m_GetCustPartNosResult.
        /// </summary>
        public GetCustPartNosResponse ImportProductCustPartNo(DateTime? fromDate, XDocument xmlRequest = null)
        {
            GetCustPartNoManagementNORDEMEXSapB1v1 getCustPartNoManagement = new GetCustPartNoManagementNORDEMEXSapB1v1(ECommerceConnectionString);

            var response = getCustPartNoManagement.ImportProductCustPartNo(fromDate, xmlRequest);

            NORDEMEXSapB1v1Integration.GetCustPartNosResponse getCustPartNosResponse = new GetCustPartNosResponse()
            {
                SapResult = getCustPartNoManagement.m_GetCustPartNosResult,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };

            return getCustPartNosResponse;
        }

        /// <summary>
        /// Rows come from m_GetProductOptionsResult and are returned as GetProductOptionsResponse.
        /// </summary>
        public GetProductOptionsResponse ImportProductBuilds(DateTime? fromDate, XDocument xmlRequest = null)
        {
            ProductBuildManagementNORDEMEXSapB1v1 productBuildManagement = new ProductBuildManagementNORDEMEXSapB1v1(ECommerceConnectionString);
            
            var response = productBuildManagement.ImportProductBuilds(fromDate, xmlRequest);

            NORDEMEXSapB1v1Integration.GetProductOptionsResponse getProductBuildsResponse = new GetProductOptionsResponse()
            {
                SapResult = productBuildManagement.m_GetProductOptionsResult,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };

            return getProductBuildsResponse;
        }

        /// <summary>
        /// Attribute import, outside the batch, wrapped into GetItemAttributesResponse.
        /// </summary>
        public GetItemAttributesResponse ImportProductAttributes(DateTime? fromDate, XDocument xmlRequest = null)
        {
            ProductAttributesManagementNORDEMEXSapB1v1 productAttributesManagement = new ProductAttributesManagementNORDEMEXSapB1v1(ECommerceConnectionString);

            var response = productAttributesManagement.ImportProductAttributes(fromDate, xmlRequest);

            NORDEMEXSapB1v1Integration.GetItemAttributesResponse getProductAttributesResponse = new GetItemAttributesResponse()
            {
                SapResult = productAttributesManagement.m_GetProductAttributesResult,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };

            return getProductAttributesResponse;
        }

        /// <summary>
        /// The only import method without a fromDate; the batch calls it with the default null
        /// xmlRequest.
        /// </summary>
        public GetInStockFlagResponseTypeRowResponse ImportInStockFlag(XDocument xmlRequest = null)
        {
            InStockFlagManagementNORDEMEXSapB1v1 inStockFlagManagement = new InStockFlagManagementNORDEMEXSapB1v1(ECommerceConnectionString);

            var response = inStockFlagManagement.ImportInStockFlag(xmlRequest);

            NORDEMEXSapB1v1Integration.GetInStockFlagResponseTypeRowResponse getInStockFlagResponse = new GetInStockFlagResponseTypeRowResponse()
            {
                SapResult = inStockFlagManagement.m_inStockFlagResponseTypeRow,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };

            return getInStockFlagResponse;
        }

        /// <summary>
        /// Returns the management result string unchanged, with no response wrapper and no
        /// messages.
        /// </summary>
        public string GetEndUserID()
        {
            GetEndUserIDManagementNORDEMEXSapB1v1 getEndUserIDManagement = new GetEndUserIDManagementNORDEMEXSapB1v1(ECommerceConnectionString);

            string result = getEndUserIDManagement.GetEndUserID();

            return result;
        }

        /// <summary>
        /// Returns the management Response as is; PurgeLogData, its batch caller, does not read it.
        /// </summary>
        public Response PurgeDataExchangeLogs_SAP()
        {
            PurgeManagement purgeManagement = new PurgeManagement(ECommerceConnectionString);
            
            var result = purgeManagement.PurgeDataExchangeLogsSAP();

            return result;
        }

        /// <summary>
        /// Pushes the pending web orders to SAP B1. Run by the facade's caller beside Execute; the
        /// enabled "ExportSalesOrderV3" configuration and the licence limit decide what is sent.
        /// </summary>
        public Response ExportSalesOrderV3()
        {
            // Returns the management Response directly; unlike the queries, no row array is taken
            // from the management object.
            SalesOrderManagementNORDEMEXSapB1v3 salesOrderManagement = new SalesOrderManagementNORDEMEXSapB1v3(ECommerceConnectionString);

            var result = salesOrderManagement.ExportSalesOrderV3();

            return result;
        }

        /// <summary>
        /// Forwards orderId and the three collections unchanged. Partners and contact employees are
        /// arrays, while addresses are a List. The management class's confirmation is returned
        /// without wrapping.
        /// </summary>
        public ConfirmationCreateBPType CreateBuissnessPartner(int orderId, CreateBPTypeRow[] businessPartners, CreateBPTypeRow2[] ContactEmployees, List<CreateBPTypeRow1> BPAddresses)
        {
            BuissnessPartnerManagementNORDEMEXSapB1v2 buisnessPartnerManagement = new BuissnessPartnerManagementNORDEMEXSapB1v2(ECommerceConnectionString);
            
            var result = buisnessPartnerManagement.CreateBuissnessPartner(orderId, businessPartners, ContactEmployees, BPAddresses);

            return result;
        }

        /// <summary>
        /// Rows come from getFinancialDataResponseTypeRow, another field without the m_ prefix.
        /// </summary>
        public GetFinancialDataResponse GetFinancialData(string customerCode)
        {
            FinancialDataManagementNORDEMEXSapB1v1 financialDataManagement = new FinancialDataManagementNORDEMEXSapB1v1(ECommerceConnectionString);

            var response = financialDataManagement.GetFinancialData(customerCode);

            NORDEMEXSapB1v1Integration.GetFinancialDataResponse getFinancialDataResponse = new GetFinancialDataResponse()
            {
                SapResult = financialDataManagement.getFinancialDataResponseTypeRow,
                Message = response.Message,
                SummaryMessage = response.SummaryMessage
            };

            return getFinancialDataResponse;
        }

        /// <summary>
        /// Result of ImportUserAddressV3, holding GetAddressesISES rows.
        /// </summary>
        public class ImportUserAddressISESResponse
        {
            public GetAddressesISESResponseTypeRow[] SapResult { get; set; }
            public string Message { get; set; }
            public string SummaryMessage { get; set; }
        }

        /// <summary>
        /// Result of GetFinancialData, with the usual row array and two messages.
        /// </summary>
        public class GetFinancialDataResponse
        {
            public GetFinancialDataResponseTypeRow[] SapResult { get; set; }
            public string Message { get; set; }
            public string SummaryMessage { get; set; }
        }
    }
}
