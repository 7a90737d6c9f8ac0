/*
 * Reads order, invoice, delivery, document and finance data for a shop user from the back-office
 * ERP named in the management settings, and maps each reply row into the site's view models.
 * Public readers lower-case ERPCredentials.BOSystemId from one shared ManagementBase and switch on
 * it, sending "sapb1v1" to a SAP Business One reader and "sagev1000" to "sagev1000v4" to the
 * matching Sage 1000 reader; an id with no case mostly yields an empty result. Each private reader
 * builds a fresh integration client from the shared connection string, calls one service operation
 * and converts the string fields it returns. Other methods read orders held in the site's own
 * order-history tables, and a static check probes the ERP endpoint.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Integration.Services.Models;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
using System.Linq.Expressions;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Utils;
using System.Globalization;
using System.Net;
using NORDEMEX.eCommerce.Integration.Services.Management;
using NORDEMEX.eCommerce.Integration.Services.Sagev1000;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v2;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v3;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v4;
using Newtonsoft.Json;

namespace NORDEMEX.eCommerce.Integration.Services.Common
{
    /// <summary>
    /// Holds no per-instance state: everything a method needs comes from its parameters or the two
    /// static fields, so separate instances behave the same. The three virtual readers (sales
    /// orders, invoices, order details) are the points a subclass can override; the other public
    /// methods cannot be replaced that way.
    /// </summary>
    public class GetServiceOrders
    {        
        /// <summary>
        /// Read once, when the type is first used. The "NORDEMEXDbContext" entry must exist in the
        /// configuration; without it the static initialiser throws and every use of this type fails
        /// until the AppDomain restarts. Every integration object below is built from this same
        /// string.
        /// </summary>
        public static string con = System.Configuration.ConfigurationManager.ConnectionStrings["NORDEMEXDbContext"].ConnectionString;
        /// <summary>
        /// Built once, when the type is first used, from the same connection string as every
        /// integration client. All dispatch switches and the endpoint probe read ERPCredentials
        /// from this single shared object, so each call picks its ERP branch from whatever
        /// BOSystemId this object reports at that moment.
        /// </summary>
        private static ManagementBase managementBase = new ManagementBase(con);

        /// <summary>
        /// Returns order headers for the ERP in use. nodeKey is accepted but not read here. The
        /// user repository is needed only on the SAP branch, which looks the user up again by name;
        /// the order-history repository is needed only on the Sage branches, which use it to link
        /// ERP orders back to website orders.
        /// </summary>
        public virtual IList<SpecialOrderHistory> GetSalesOrders(User user,string noOfMonths,string nodeKey, IUserOrderHistoryHeaderRepository userOrderHistoryHeaderRepository,IUserRepository userRepository, bool isCallFromPromo = false, string customerAccount = "")
        {
            // A caller-supplied account always wins. When none is given and this is not a promo
            // call, the user's own account code is used, or "" when the user has no account. On a
            // promo call an empty account is passed on unchanged, so the ERP sees "".
            if (!isCallFromPromo && string.IsNullOrEmpty(customerAccount))
                customerAccount = user.Account != null ? user.Account.AccountCode : "";

                IList<SpecialOrderHistory> salesOrders = new List<SpecialOrderHistory>();
            
            // BOSystemId is lower-cased before matching, so "SAPB1V1" and "sapb1v1" pick the same
            // branch. An id matching no case leaves the empty list created above, so callers get
            // an empty list rather than null from this switch.
            switch (managementBase.ERPCredentials.BOSystemId.ToLower())
            {
                case "sapb1v1":
                    salesOrders = GetSapB1SalesOrders(user.UserName, customerAccount, user.UserEmailAddress, noOfMonths, userRepository);
                    break;
                case "sagev1000":
                    salesOrders = GetSageSalesOrdersV1(user.UserName, customerAccount, noOfMonths, userOrderHistoryHeaderRepository);
                    break;
                case "sagev1000v2":
                    salesOrders = GetSageSalesOrdersV2(user.UserName, customerAccount, noOfMonths, userOrderHistoryHeaderRepository);
                    break;
                case "sagev1000v3":
                    salesOrders = GetSageSalesOrdersV3(user.UserName, customerAccount, noOfMonths, userOrderHistoryHeaderRepository);
                    break;
                case "sagev1000v4":
                    salesOrders = GetSageSalesOrdersV4(user.UserName, customerAccount, noOfMonths, userOrderHistoryHeaderRepository);
                    break;
            }

            return salesOrders;
        }

        /// <summary>
        /// Lists scanned document links for one order. The SAP branch keys on the numeric
        /// transaction number, turned into text, while the Sage branches key on the order number
        /// text; only one of the two arguments is used per call.
        /// </summary>
        public IList<DocumentImageLinks> GetDocumentImages(string orderNumber, int transactionNo)
        {
            IList<DocumentImageLinks> documentImages = new List<DocumentImageLinks>();
            // There is no "sagev1000" case here, unlike the order and invoice switches, so on that
            // ERP, as on any unknown id, the result is an empty list.
            switch (managementBase.ERPCredentials.BOSystemId.ToLower())
            {
                case "sapb1v1":
                    documentImages = GetSapB1DocumentImageLinksV2(transactionNo.ToString());
                    break;
                case "sagev1000v2":
                    documentImages = GetSageDocumentImageLinksV2(orderNumber.ToString());
                    break;
                case "sagev1000v3":
                    documentImages = GetSageDocumentImageLinksV3(orderNumber.ToString());
                    break;
                case "sagev1000v4":
                    documentImages = GetSageDocumentImageLinksV4(orderNumber.ToString());
                    break;
            }

            return documentImages;
        }
        /// <summary>
        /// Returns invoice and payment rows for the account, over the month window passed as text.
        /// The SAP branch does not use the user name; the Sage branches pass it to the service. The
        /// SAP and Sage readers can return null when the service reply itself is null, so callers
        /// should allow for null as well as an empty list.
        /// </summary>
        public virtual IList<InvoiceSummaryItem> GetInvoices(User user, string noOfMonths, string nodeKey, bool isCallFromPromo = false, string customerAccount = "")
        {
            if (!isCallFromPromo && string.IsNullOrEmpty(customerAccount))
                customerAccount = user.Account != null ? user.Account.AccountCode : "";

            string currencyCode = user.Currency != null ? user.Currency.ISOCurrencyCode : "";

            IList<InvoiceSummaryItem> invoices = new List<InvoiceSummaryItem>();
            switch (managementBase.ERPCredentials.BOSystemId.ToLower())
            {
                case "sapb1v1":
                    invoices = GetSapB1InvoiceSummary(customerAccount, noOfMonths);
                    break;
                case "sagev1000":
                    invoices = GetSageInvoiceSummaryV1(user.UserName, customerAccount, noOfMonths);
                    break;
                case "sagev1000v2":
                    invoices = GetSageInvoiceSummaryV2(user.UserName, customerAccount, noOfMonths);
                    break;
                case "sagev1000v3":
                    invoices = GetSageInvoiceSummaryV3(user.UserName, customerAccount, noOfMonths);
                    break;
                case "sagev1000v4":
                    invoices = GetSageInvoiceSummaryV4(user.UserName, customerAccount, noOfMonths);
                    break;
            }

            return invoices;
        }
        /// <summary>
        /// Returns the lines of one order. orderIdERPSystem is the ERP's own order key, while Id is
        /// the website order id; which one is used depends on webSales and the ERP in use. The
        /// repositories for order-history headers and lines are read only when the call falls
        /// through to the website-order reader.
        /// </summary>
        public virtual IList<SpecialOrderHistoryLine> GetSalesOrderDetails(User user, string nodeKey, string orderIdentity, string orderIdERPSystem, int Id, IProductDetailRepository productDetailRepository, IUserOrderHistoryHeaderRepository userOrderHistoryHeaderRepository, IUserOrderHistoryLineRepository userOrderHistoryLineRepository, bool webSales = false)
        {
            IList<SpecialOrderHistoryLine> detailOrders = new List<SpecialOrderHistoryLine>();
            // When webSales is true the ERP is skipped entirely and the lines come from the site's
            // stored order, keyed by Id and the user's id.
            if (!webSales)
            {
                switch (managementBase.ERPCredentials.BOSystemId.ToLower())
                {
                    case "sapb1v1":
                        // SAP order keys must be numeric text: Convert.ToInt32 throws a
                        // FormatException for text such as "SO-12" and returns 0 for a null
                        // string.
                        int orderNumber = Convert.ToInt32(orderIdERPSystem);
                        detailOrders = GetSapB1SalesOrderDetails(orderNumber,  productDetailRepository);
                        break;
                    case "sagev1000":
                        detailOrders = GetSageSalesOrderDetailsV1(orderIdERPSystem.ToString(),  productDetailRepository);
                        break;
                    case "sagev1000v2":
                        detailOrders = GetSageSalesOrderDetailsV2(orderIdERPSystem.ToString(),  productDetailRepository);
                        break;
                    case "sagev1000v3":
                        detailOrders = GetSageSalesOrderDetailsV3(orderIdERPSystem.ToString(),  productDetailRepository);
                        break;
                    case "sagev1000v4":
                        detailOrders = GetSageSalesOrderDetailsV4(orderIdERPSystem.ToString(),  productDetailRepository);
                        break;
                    // Unlike the other switches, an unknown ERP id does not give an empty result
                    // here; it falls back to the stored website order, so the page still shows
                    // lines for orders placed through the site.
                    default:
                        detailOrders = GetWebSalesOrderDetails(Id, user.Id, userOrderHistoryHeaderRepository, userOrderHistoryLineRepository);
                        break;
                }
            }
            else
                detailOrders = GetWebSalesOrderDetails(Id, user.Id, userOrderHistoryHeaderRepository, userOrderHistoryLineRepository);

            return detailOrders;
        }
        /// <summary>
        /// Returns product-level sales lines for the user's own account. Only the SAP ERP has an
        /// implementation; every other id returns an empty list. The month argument is passed
        /// straight through as the SAP call's month-count text.
        /// </summary>
        public IList<SpecialOrderHistoryLine> GetSpecialSalesAnalysis(User user, IProductDetailRepository productDetailRepository, string month = "")
        {
            string customer = user.Account != null ? user.Account.AccountCode : "";
            IList<SpecialOrderHistoryLine> salesAnalysis = new List<SpecialOrderHistoryLine>();
            if (managementBase.ERPCredentials.BOSystemId.ToLower() == "sapb1v1")
                salesAnalysis = GetSapB1SalesAnalysis(customer, month, productDetailRepository);

            return salesAnalysis;
        }
        /// <summary>
        /// Returns the delivery rows for one SAP document entry; on any non-SAP ERP the result is
        /// an empty list. The reader's IList result is copied into a List so the declared local
        /// type matches.
        /// </summary>
        public IList<OrderDeliveryDetails> GetOrderDeliveries(IProductDetailRepository productDetailRepository, string docEntry)
        {
            var orders = new List<OrderDeliveryDetails>();
            switch (managementBase.ERPCredentials.BOSystemId.ToLower())
            {
                case "sapb1v1":
                    orders = GetSapB1GetDeliveries(productDetailRepository, docEntry).ToList();
                    break;               
            }
            return orders;
        }
        /// <summary>
        /// Asks the SAP integration for an end-user id without checking BOSystemId, so the SAP
        /// client is built and called even when another ERP is configured.
        /// </summary>
        public string GetEndUserID()
        {
            var integration = GetSapB1Integration();
            if (integration == null)
                return "";
            var result = integration.GetEndUserID();
            return result;
        }
        /// <summary>
        /// Returns delivery and tracking rows for a customer code, with address and quantity fields
        /// filled in, only on the SAP ERP; others get an empty list.
        /// </summary>
        public  IList<OrderDeliveryDetails> GetTrackingId(IProductDetailRepository productDetailRepository, string customerCode)
        {
            var orders = new List<OrderDeliveryDetails>();
            switch (managementBase.ERPCredentials.BOSystemId.ToLower())
            {
                case "sapb1v1":
                    orders = GetSapB1GetTrackingId(productDetailRepository, customerCode).ToList();
                    break;
            }
            return orders;
        }

        /// <summary>
        /// Promo form of the order-header read: filtered by customer code, customer order reference
        /// and month window. SAP only; other ids yield an empty list. The user's name is used to
        /// reload the user record and decide whether the email filter applies.
        /// </summary>
        public IList<SpecialOrderHistory> PromoGetSalesOrders(User user, string customerCode, string customerOrderReference, string noOfMonths, IUserRepository userRepository)
        {
            IList<SpecialOrderHistory> salesOrderHeadPromo = new List<SpecialOrderHistory>();
            switch (managementBase.ERPCredentials.BOSystemId.ToLower())
            {
                case "sapb1v1":
                    salesOrderHeadPromo = GetSapB1SalesOrderHeadPromo(user.UserName, customerCode, customerOrderReference, noOfMonths, user.UserEmailAddress, userRepository);
                    break;
            }
            return salesOrderHeadPromo;
        }

       
        /// <summary>
        /// Promo shipment read for one customer order reference, with package sizes and promo part
        /// and product ids; SAP only, empty elsewhere.
        /// </summary>
        public IList<OrderDeliveryDetails> PromoGetOrderShipment(string customerCode, string customerOrderReference, string noOfMonths, IProductDetailRepository productDetailRepository)
        {
            var orderShipments = new List<OrderDeliveryDetails>();
            switch (managementBase.ERPCredentials.BOSystemId.ToLower())
            {
                case "sapb1v1":
                    orderShipments = GetSapB1OrderShipmentsPromo(customerCode, customerOrderReference, noOfMonths, productDetailRepository).ToList();
                    break;
            }
            return orderShipments;
        }

            /// <summary>
            /// Promo invoice-line read, SAP only. The SAP reader returns null when the service
            /// reply is null, and ToList on null throws an ArgumentNullException here, so that case
            /// surfaces as an exception from this method rather than as an empty list.
            /// </summary>
            public IList<PromoInvoiceLines> PromoGetInvoiceLines(string customerCode, string customerOrderReference, string noOfMonths)
        {
            var invoices = new List<PromoInvoiceLines>();
            switch (managementBase.ERPCredentials.BOSystemId.ToLower())
            {
                case "sapb1v1":
                    invoices = GetSapB1InvoiceLinesPromo(customerCode,customerOrderReference, noOfMonths).ToList();
                    break;
            }
            return invoices;
        }
        /// <summary>
        /// Returns balance, sales-to-date and last invoice, payment and order summaries for a
        /// customer. currencySymbol is only used to prefix the amounts in the summary text. On
        /// non-SAP ids an empty FinancialDataDetails is returned, never null.
        /// </summary>
        public FinancialDataDetails GetFinancialData(string customerCode, string currencySymbol)
        {
            var financialData = new FinancialDataDetails();
            switch (managementBase.ERPCredentials.BOSystemId.ToLower())
            {
                case "sapb1v1":
                    financialData = GetSapB1GetFinancialData(customerCode, currencySymbol);
                    break;
            }
            return financialData;
        }
        #region Get Orders

        #region Sap Business One

        /// <summary>
        /// Reads SAP order headers for an account and maps each to a SpecialOrderHistory. The user
        /// is reloaded by name so its type flag can decide whether any orders are shown and whether
        /// the query is narrowed to the user's email.
        /// </summary>
        private IList<SpecialOrderHistory> GetSapB1SalesOrders(string userName, string customerAccount, string email, string month, IUserRepository userRepository)
        {
            var orders = new List<SpecialOrderHistory>();
            // The name is expected to match a stored user; the flag checks below dereference the
            // result directly.
            User user = userRepository.Query.FirstOrDefault(u => u.UserName == userName);

            // Users with any of these six type flags get an empty list without the ERP being
            // called.
            if (user.UserTypeFlag == "?" || user.UserTypeFlag == "N" || user.UserTypeFlag == "M" || user.UserTypeFlag == "G" || user.UserTypeFlag == "Z" || user.UserTypeFlag == "E") return orders;

            var integration = GetSapB1Integration();
            if (integration == null)
                return orders;

            var sapSalesOrders = new GetSalesOrderHead3ResponseTypeRow[] { };
            
            NORDEMEXSapB1v1Integration.GetSalesOrderHead3ResponseResponse getSalesOrderHeadRp = new NORDEMEXSapB1v1Integration.GetSalesOrderHead3ResponseResponse();
            // Only flag "R" passes the user's email, narrowing the SAP query to that address;
            // every other allowed flag passes "" so the whole account's orders come back.
            if (user.UserTypeFlag == "R")
            {
                getSalesOrderHeadRp = integration.GetSalesOrderHeader3(customerAccount, month, email);
            }
            else
            {
                getSalesOrderHeadRp = integration.GetSalesOrderHeader3(customerAccount, month,"");
            }

            // A null reply or a null SapResult both end in an empty list. The empty array set
            // above only matters when the reply is null, so the null check after this block then
            // sees a non-null empty array and the loop adds nothing.
            if (getSalesOrderHeadRp != null)
            {
                sapSalesOrders = getSalesOrderHeadRp.SapResult;
            }
            if (sapSalesOrders == null)
                return orders;

            sapSalesOrders.ToList().ForEach(sapOrder =>
            {
                int websiteSalesOrderId = 0;
                decimal orderTotal;
                // WebOrderId links the SAP document to a website order. TryParse leaves 0 for
                // empty or non-numeric text, and 0 means no link.
                int.TryParse(sapOrder.WebOrderId, out websiteSalesOrderId);
                decimal.TryParse(sapOrder.DocTotal, out orderTotal);
                bool genuineCopyFromWebsiteOrder = false;
                bool amendOrder = false;

                // A linked order can be copied and has amend history: WebOrderId "1057" gives Id
                // 1057 with CanCopy and AmendHistory both true, while "" gives Id 0 with both
                // false.
                if (websiteSalesOrderId > 0)
                {
                    genuineCopyFromWebsiteOrder = true;
                    amendOrder = true;
                }

                // OrderNumber joins type and number, so DocType "SO" and DocNum "345" show as "SO
                // - 345". OrderTotal and TotalValue both hold the parsed DocTotal (0 if it does
                // not parse). ServiceOrderDate, ServiceInvoiceDate and ExpectedDeliveryDate parse
                // with the current culture while OrderDate uses the invariant culture. Commission
                // is rounded to two places, and 0 when empty.
                SpecialOrderHistory order = new SpecialOrderHistory
                {
                    Id = websiteSalesOrderId,
                    AmendHistory = amendOrder,
                    OrderId = sapOrder.DocEntry.ToString() ,
                    OrderIdentity = sapOrder.DocType,
                    OrderDocNumber = sapOrder.DocNum,
                    OrderNumber = sapOrder.DocType + " - " + sapOrder.DocNum,
                    OrderTotal = orderTotal,
                    ServiceOrderDate = Convert.ToDateTime(sapOrder.DocDate),
                    ServiceInvoiceDate = Convert.ToDateTime(sapOrder.DocDate),
                    OrderStatusNumber = sapOrder.DocStatus,
                    OrderDate = Convert.ToDateTime(sapOrder.DocDate, CultureInfo.InvariantCulture),
                    CustomerCode = sapOrder.NumAtCard,
                    OrderReference = sapOrder.WebOrderId,
                    DeliveryName = sapOrder.CntctCode,
                    TotalValue = orderTotal,
                    CanCopy = genuineCopyFromWebsiteOrder,
                    OrderStatusDesc = sapOrder.StatusDescription,
                    NORDEMEXCustomerReference = sapOrder.NumAtCard,
                    Commission= !String.IsNullOrEmpty(sapOrder.Commission) ? Decimal.Round(Convert.ToDecimal(sapOrder.Commission), 2) : 0,
                    ExpectedDeliveryDate = Convert.ToDateTime(sapOrder.ExpectedDeliveryDate),
                    ShipToContact = sapOrder.ShipToContact,
                    Phone = sapOrder.Phone
                };

                orders.Add(order);
            });

            return orders;
        }        

        /// <summary>
        /// Maps SAP document-link rows for one transaction into DocumentImageLinks. Any of a null
        /// reply, null SapResult or no rows returns an empty list; the second list built below is
        /// the one filled and returned.
        /// </summary>
        private IList<DocumentImageLinks> GetSapB1DocumentImageLinksV2(string docNum)
        {
            var documentlinks = new List<DocumentImageLinks>();
            var integration = GetSapB1Integration();
            if (integration == null)
                return documentlinks;

            var sapDocuments = integration.GetDocLinks(docNum);
            

            List<DocumentImageLinks> bodocumentlinks = new List<DocumentImageLinks>();

            if (sapDocuments != null)
            {
                if (sapDocuments.SapResult != null)
                {
                    if (sapDocuments.SapResult.Any())
                    {
                        foreach (GetDocLinksResponseTypeRow item in sapDocuments.SapResult)
                        {
                            int docNo = 0;
                            // ADLDocNo is the linked website order id; empty or non-numeric
                            // WebOrderId gives 0.
                            int.TryParse(item.WebOrderId, out docNo);
                            string docType = "";
                            // Only TransType "I" is labelled an invoice; every other type,
                            // whatever its code, is labelled "Credit".
                            if (item.TransType == "I")
                            {
                                docType = "Invoice";
                            }
                            else
                            {
                                docType = "Credit";
                            }
                            DocumentImageLinks bodocumentLink = new DocumentImageLinks()
                            {
                                ADLRef = item.TranCustOrderRef,
                                ASDIdentityThisDoc = docType,
                                ADDDateCreated = Convert.ToDateTime(item.TransDate, CultureInfo.InvariantCulture),
                                ASNBitmap = item.AssociateDocument,
                                ADLDocNoThisDoc = item.TransNumber,
                                ADLDocNo = docNo

                            };

                            bodocumentlinks.Add(bodocumentLink);
                        }
                    }
                }
            }
            return bodocumentlinks;
        }

        /// <summary>
        /// Builds the account's transaction list from SAP sales transactions, working out the
        /// document amount and what is still owed. A null service reply returns null, not an empty
        /// list, while a null or empty SapResult returns an empty list.
        /// </summary>
        private IList<InvoiceSummaryItem> GetSapB1InvoiceSummary(string customerAccount, string noOfMonthsHistory)
        {
            IList<InvoiceSummaryItem> invoices = new List<InvoiceSummaryItem>();
            var integration = GetSapB1Integration();
            if (integration == null)
                return invoices;

            var sapSalesTrans = integration.GetSalesTransactions(customerAccount, noOfMonthsHistory);
            if (sapSalesTrans == null) return null;

            GetSalesTransResponseTypeRow[] osSalesTrans = sapSalesTrans.SapResult;

            if (osSalesTrans != null)
            {
                if (osSalesTrans.Any())
                {
                    foreach (GetSalesTransResponseTypeRow sapTrans in osSalesTrans)
                    {
                        decimal orderTotal = 0;
                        decimal outstanding = 0;
                        decimal amountPaid = 0;
                        decimal docTotal = 0;
                        String transType = sapTrans.TransType;
                        String docNo = sapTrans.SapDocId;
                        // PaidToDate and DocTotal that fail to parse count as 0, so an unparsable
                        // paid amount shows the whole total as outstanding.
                        decimal.TryParse(sapTrans.PaidToDate, out amountPaid);
                        decimal.TryParse(sapTrans.DocTotal, out docTotal);

                        // Type "P" is shown as "Cash" with total and outstanding filled. Type "C"
                        // passes this test and the next one, so the second block relabels it
                        // "Credit"; the amounts come out the same either way. Example: DocTotal
                        // 250 with PaidToDate 100 gives amount 250 and outstanding 150.
                        if (sapTrans.TransType == "C" || sapTrans.TransType == "P")
                        {
                            orderTotal = docTotal;
                            outstanding = docTotal - amountPaid;
                            transType = "Cash";
                        }
                        // Types other than "I", "C" and "P" keep their raw code as the label and
                        // report 0 for both amount and outstanding.
                        if (sapTrans.TransType == "I" || sapTrans.TransType == "C")
                        {
                            orderTotal = docTotal;
                            outstanding = docTotal - amountPaid;
                            if (sapTrans.TransType == "I")
                            {
                                transType = "Invoice";
                            }
                            if (sapTrans.TransType == "C")
                            {
                                transType = "Credit";
                            }
                        }
                        // SapDocId and WebOrderId go through Convert.ToInt32, so a non-numeric
                        // value throws a FormatException and stops the whole list, while a null
                        // value becomes 0. Both dates are parsed with the invariant culture.
                        InvoiceSummaryItem invoice = new InvoiceSummaryItem
                        {
                            ADLOrderNo = sapTrans.TransNumber,
                            ADLDate = Convert.ToDateTime(sapTrans.TransDate, CultureInfo.InvariantCulture),
                            ASDType = transType,
                            ASDIdentity = sapTrans.TransNumber,
                            ADLDocNo = Convert.ToInt32(docNo),
                            ADLDueDate = Convert.ToDateTime(sapTrans.DocDueDate, CultureInfo.InvariantCulture),
                            ADCAmountCur = orderTotal,
                            ADCOutstanding = outstanding,
                            ADLRef = sapTrans.TranCustOrderRef,
                            DocumentImage = sapTrans.AssociateDocument,
                            ADLWebOrderId = Convert.ToInt32(sapTrans.WebOrderId)

                        };
                        invoices.Add(invoice);
                    }
                }
            }
            return invoices;
        }

        /// <summary>
        /// Reads the lines of one SAP order and maps each to a SpecialOrderHistoryLine tied to a
        /// catalogue product where one exists. A null reply or null SapResult yields an empty list.
        /// </summary>
        private IList<SpecialOrderHistoryLine> GetSapB1SalesOrderDetails(int orderNumber, IProductDetailRepository productDetailRepository)
        {
            var orderLines = new List<SpecialOrderHistoryLine>();
            var integration = GetSapB1Integration();
            if (integration == null)
                return orderLines;

            var sapOrderLines = new GetSalesLines3ResponseTypeRow[] { };

            NORDEMEXSapB1v1Integration.GetSalesOrderLineResponse getSalesOrderLineRp = new NORDEMEXSapB1v1Integration.GetSalesOrderLineResponse();
            // The order number goes back to text for the service; the same text is stored as
            // BODocNumber on every line so the lines can be traced to their order.
            getSalesOrderLineRp = integration.GetSalesOrderLines(orderNumber.ToString());

            if (getSalesOrderLineRp != null)
            {
                sapOrderLines = getSalesOrderLineRp.SapResult;
            }

            if (sapOrderLines == null)
                return orderLines;

            sapOrderLines.ToList().ForEach(sapOrderLine =>
            {
                decimal lineTotal, price, quantity;
                quantity = 0;
                decimal.TryParse(sapOrderLine.LineTotal, out lineTotal);
                decimal.TryParse(sapOrderLine.Price, out price);
                decimal.TryParse(sapOrderLine.Quantity, out quantity);

                int boDocLine = 0;
                int.TryParse(sapOrderLine.LineNum, out boDocLine);

                // One repository query runs per line, matching the SAP item code to a product's
                // back-office code. Quantity, price and line total that fail to parse become 0;
                // the line total is rounded to two places. UOMQuantity uses Convert.ToDecimal,
                // which gives 0 for null but throws for empty or non-numeric text.
                SpecialOrderHistoryLine orderLine = new SpecialOrderHistoryLine
                {
                    ProductDetail = productDetailRepository.Query.FirstOrDefault(p => p.ProductBO.ProductBOCode == sapOrderLine.ItemCode),
                    Quantity = quantity,
                    Price = price,
                    OrderLineValue = Decimal.Round(lineTotal, 2),
                    OrderStatusDesc = sapOrderLine.LineStatusDescription,
                    BODocLine = boDocLine,
                    BODocNumber = orderNumber.ToString(),
                    Commission = !String.IsNullOrEmpty(sapOrderLine.Commission) ? Decimal.Round(Convert.ToDecimal(sapOrderLine.Commission), 2) : 0,
                    UOMCode = sapOrderLine.MeasureUnit,
                    UOMQuantity = Decimal.Round(Convert.ToDecimal(sapOrderLine.UnitsOfMeasurment), 2)
                };
                // Items not found in the catalogue still get a ProductDetail carrying the SAP code
                // and description, so the line can be shown; this object is created here only and
                // not added to the repository.
                if (orderLine.ProductDetail == null)
                {
                    orderLine.ProductDetail = new ProductDetail
                    {
                        ProductDetailCode = sapOrderLine.ItemCode,
                        ProductDetailName = sapOrderLine.Dscription
                    };
                }
                orderLines.Add(orderLine);
            });
            return orderLines;
        }
        /// <summary>
        /// Reads SAP sales-analysis lines for a customer over a month window, mapping each to a
        /// line with its order date. Parsing and product lookup follow the order-detail reader: one
        /// query per line, unparsable amounts as 0, totals rounded to two places.
        /// </summary>
        private IList<SpecialOrderHistoryLine> GetSapB1SalesAnalysis(string customer, string noOfMonths, IProductDetailRepository productDetailRepository)
        {
            var salesAnalysis = new List<SpecialOrderHistoryLine>();
            var integration = GetSapB1Integration();
            if (integration == null)
                return salesAnalysis;

            var sapOrderLines = new GetSalesAnalysis3ResponseTypeRow[] { };
            NORDEMEXSapB1v1Integration.GetSalesAnalysis3Response getSalesAnalysisRp = new NORDEMEXSapB1v1Integration.GetSalesAnalysis3Response();
            getSalesAnalysisRp = integration.GetSalesAnalysis3(customer, noOfMonths);
            if (getSalesAnalysisRp != null)
            {
                sapOrderLines = getSalesAnalysisRp.SapResult;
            }
            if (sapOrderLines == null)
                return salesAnalysis;

            sapOrderLines.ToList().ForEach(sapSalesAnalysisLine =>
            {
                decimal lineTotal, price, quantity;
                quantity = 0;
                decimal.TryParse(sapSalesAnalysisLine.LineTotal, out lineTotal);
                decimal.TryParse(sapSalesAnalysisLine.ItemPrice, out price);
                decimal.TryParse(sapSalesAnalysisLine.Quantity, out quantity);

                SpecialOrderHistoryLine orderLine = new SpecialOrderHistoryLine
                {
                    ProductDetail = productDetailRepository.Query.FirstOrDefault(p => p.ProductBO.ProductBOCode == sapSalesAnalysisLine.ItemCode),
                    Quantity = quantity,
                    Price = price,
                    OrderLineValue = Decimal.Round(lineTotal, 2),
                    OrderStatusDesc = sapSalesAnalysisLine.LineStatusDescription,
                    OrderDate = Convert.ToDateTime(sapSalesAnalysisLine.OrderDate),
                    UOMCode = sapSalesAnalysisLine.MeasureUnit,
                    UOMQuantity = Decimal.Round(Convert.ToDecimal(sapSalesAnalysisLine.UnitsOfMeasurment), 2)
                };
                // Unmatched items get an in-memory ProductDetail from the SAP code and
                // description. For matched items the product's links are read, the one flagged "Y"
                // as primary being looked up first and the first link otherwise.
                if (orderLine.ProductDetail == null)
                {
                    orderLine.ProductDetail = new ProductDetail
                    {
                        ProductDetailCode = sapSalesAnalysisLine.ItemCode,
                        ProductDetailName = sapSalesAnalysisLine.ItemDescription
                    };
                }
                else
                {
                    ProductLink productLink = orderLine.ProductDetail.ProductLinks.Where(x => x.ProductLinkPrimaryRecordFlag == "Y").FirstOrDefault();
                    if (productLink == null)
                    {
                        productLink = new ProductLink();
                        productLink = orderLine.ProductDetail.ProductLinks.FirstOrDefault();
                    }
                }

                salesAnalysis.Add(orderLine);
            });
            return salesAnalysis;
        }
        /// <summary>
        /// Maps SAP delivery rows for one document entry into OrderDeliveryDetails. Null reply,
        /// null SapResult or no rows all give an empty list.
        /// </summary>
        private IList<OrderDeliveryDetails> GetSapB1GetDeliveries(IProductDetailRepository productDetailRepository, string docEntry)
        {
            var orderDelivery = new List<OrderDeliveryDetails>();
            var integration = GetSapB1Integration();
            if (integration == null)
                return orderDelivery;

          
            var sapOrderDeliveries = integration.GetDeliveries(docEntry);

            if (sapOrderDeliveries != null)
            {
                if (sapOrderDeliveries.SapResult != null)
                {
                    if (sapOrderDeliveries.SapResult.Any())
                    {
                        sapOrderDeliveries.SapResult.ToList().ForEach(item =>
                        {
                            // Each row costs one catalogue query. An unknown item gets an
                            // in-memory product holding the code and the description, put in
                            // ProductDetailDescription here rather than the name field the order
                            // readers fill.
                            var productDetail = productDetailRepository.Query.FirstOrDefault(p => p.ProductBO.ProductBOCode == item.ItemCode);
                            if (productDetail == null)
                            {
                                productDetail = new ProductDetail();
                                productDetail.ProductDetailCode = item.ItemCode;
                                productDetail.ProductDetailDescription = item.ItemDescription;
                            }
                            // DeliveryDate is parsed with the invariant culture; a value in
                            // another format throws and ends the whole read.
                            orderDelivery.Add(new OrderDeliveryDetails
                            {
                                ProductDetail = productDetail,
                                DeliveryNumber = item.DeliveryNumber,
                                Carrier = item.Carrier,
                                DeliveryDate = Convert.ToDateTime(item.DeliveryDate, CultureInfo.InvariantCulture),
                                Reference = item.Reference,
                                TrackingID = item.TrackingID,
                                WebOrderId = item.WebOrderId,
                                Website = item.Website,
                                OrderNumber = item.OrderNumber
                            });
                        });

                    }
                }
            }

            return orderDelivery;
        }

        /// <summary>
        /// Same shape as the delivery reader, but keyed on a customer code and also copying the
        /// shipping address and item quantity. ItemQuantity uses Convert.ToDecimal, so null gives 0
        /// and non-numeric text throws.
        /// </summary>
        private IList<OrderDeliveryDetails> GetSapB1GetTrackingId(IProductDetailRepository productDetailRepository, string customerCode)
        {
            var orderTracking = new List<OrderDeliveryDetails>();
            var integration = GetSapB1Integration();
            if (integration == null)
                return orderTracking;


            var sapOrderTracking = integration.GetTrackingID(customerCode);

            if (sapOrderTracking != null)
            {
                if (sapOrderTracking.SapResult != null)
                {
                    if (sapOrderTracking.SapResult.Any())
                    {
                        sapOrderTracking.SapResult.ToList().ForEach(item =>
                        {
                            var productDetail = productDetailRepository.Query.FirstOrDefault(p => p.ProductBO.ProductBOCode == item.ItemCode);
                            if (productDetail == null)
                            {
                                productDetail = new ProductDetail();
                                productDetail.ProductDetailCode = item.ItemCode;
                                productDetail.ProductDetailDescription = item.ItemDescription;
                            }
                            orderTracking.Add(new OrderDeliveryDetails
                            {
                                ProductDetail = productDetail,
                                DeliveryNumber = item.DeliveryNumber,
                                Carrier = item.Carrier,
                                DeliveryDate = Convert.ToDateTime(item.DeliveryDate, CultureInfo.InvariantCulture),
                                Reference = item.Reference,
                                TrackingID = item.TrackingID,
                                WebOrderId = item.WebOrderId,
                                Website = item.Website,
                                OrderNumber = item.OrderNumber,
                                Quantity = Convert.ToDecimal(item.ItemQuantity),
                                Address1 = item.Address1,
                                Address2 = item.Address2,
                                Address3 = item.Address3,
                                City = item.City,
                                PostalCode = item.PostalCode,
                                CountryCode = item.CountryCode
                            });
                        });

                    }
                }
            }

            return orderTracking;
        }

        /// <summary>
        /// Promo order-header read. It applies the same user-type rules as GetSapB1SalesOrders: the
        /// six excluded flags get an empty list without calling SAP, and only flag "R" narrows by
        /// email. The mapped rows carry reference, status, contact and date fields only, with no
        /// totals or order ids.
        /// </summary>
        private IList<SpecialOrderHistory> GetSapB1SalesOrderHeadPromo(string userName, string customerCode, string customerOrderReference, string noOfMonths, string email, IUserRepository userRepository)
        {
            var salesOrderHeadPromo = new List<SpecialOrderHistory>();
            User user = userRepository.Query.FirstOrDefault(u => u.UserName == userName);

            if (user.UserTypeFlag == "?" || user.UserTypeFlag == "N" || user.UserTypeFlag == "M" || user.UserTypeFlag == "G" || user.UserTypeFlag == "Z" || user.UserTypeFlag == "E") return salesOrderHeadPromo;

            var integration = GetSapB1Integration();
            if (integration == null)
                return salesOrderHeadPromo;

            var sapSalesOrders = new GetOrderHeadPromoResponseTypeRow[] { };

            NORDEMEXSapB1v1Integration.GetSalesOrdersHeadPromoResponse getSalesOrderIntegrationRp = new NORDEMEXSapB1v1Integration.GetSalesOrdersHeadPromoResponse();
            if (user.UserTypeFlag == "R")
                getSalesOrderIntegrationRp = integration.GetSalesOrdersHeadPromo(customerCode, customerOrderReference, noOfMonths, email);
            else
                getSalesOrderIntegrationRp = integration.GetSalesOrdersHeadPromo(customerCode, customerOrderReference, noOfMonths, "");

            // A null reply keeps the empty array, so the loop adds nothing; a null SapResult
            // returns the empty list at the next check.
            if (getSalesOrderIntegrationRp != null)
                sapSalesOrders = getSalesOrderIntegrationRp.SapResult;

            if (sapSalesOrders == null)
                return salesOrderHeadPromo;

            sapSalesOrders.ToList().ForEach(sapOrder =>
            {
                // ExpectedDeliveryDate and OrderDate use the current culture, and
                // Convert.ToDateTime on a null string gives DateTime.MinValue rather than
                // throwing.
                SpecialOrderHistory order = new SpecialOrderHistory
                {
                    CustomerOrderReference = sapOrder.CustomerOrderReference,
                    OrderStatusDesc = sapOrder.StatusDescription,
                    ExpectedDeliveryDate = Convert.ToDateTime(sapOrder.ExpectedDeliveryDate),
                    ShipToContact = sapOrder.ShipToContact,
                    Email = sapOrder.Email,
                    Phone = sapOrder.Phone,
                    Reference1 = sapOrder.Reference1,
                    Reference2 = sapOrder.Reference2,
                    Reference3 = sapOrder.Reference3,
                    OrderDate = Convert.ToDateTime(sapOrder.DocDate)
                };

                salesOrderHeadPromo.Add(order);
            });

            return salesOrderHeadPromo;
        }

        /// <summary>
        /// Promo shipment read: one row per shipped item, with sizes, weight, address and status,
        /// plus promo part and product ids resolved from the catalogue.
        /// </summary>
        private IList<OrderDeliveryDetails> GetSapB1OrderShipmentsPromo(string customerCode, string customerOrderReference, string noOfMonths, IProductDetailRepository productDetailRepository)
        {
            var orderShipmentsPromo = new List<OrderDeliveryDetails>();
            var integration = GetSapB1Integration();
            if (integration == null)
                return orderShipmentsPromo;

            var sapOrderDeliveries = integration.GetOrderShipmentsPromo(customerCode, customerOrderReference, noOfMonths);

            if (sapOrderDeliveries != null)
            {
                if (sapOrderDeliveries.SapResult != null)
                {
                    if (sapOrderDeliveries.SapResult.Any())
                    {
                        sapOrderDeliveries.SapResult.ToList().ForEach(item =>
                        {
                            // Both promo ids start as the SAP item code. Only when the item is in
                            // the catalogue and has a generic product does the product id become
                            // the generic code and the part id the SKU; e.g. an item with generic
                            // "G100" and SKU "G100-RED" gives product "G100" and part "G100-RED".
                            string partId = item.ItemCode;
                            string productId = item.ItemCode;
                            var productDetail = productDetailRepository.Query.FirstOrDefault(p => p.ProductBO.ProductBOCode == item.ItemCode);
                            if (productDetail != null)
                            {
                                if (productDetail.ProductGeneric != null)
                                {
                                    productId = productDetail.ProductGeneric.ProductGenericCode;
                                    partId = productDetail.ProductDetailSKUCode;
                                }
                            }
                            // Every numeric field treats null or empty text as 0 and otherwise
                            // uses Convert.ToDecimal, which throws on non-numeric text. Quantity
                            // and ItemQuantity both come from ItemQuantity. DeliveryDate uses the
                            // invariant culture.
                            orderShipmentsPromo.Add(new OrderDeliveryDetails
                            {
                                OrderNumber=item.OrderNumber,
                                DeliveryNumber= item.DeliveryNumber,
                                DeliveryDate = Convert.ToDateTime(item.DeliveryDate, CultureInfo.InvariantCulture),
                                WebOrderId= item.WebOrderId,
                                TrackingID= item.TrackingID,
                                CustomerOrderReference= item.CustomerOrderReference,
                                ItemCode= item.ItemCode,
                                ItemDescription= item.ItemDescription,
                                ItemQuantity= !String.IsNullOrEmpty(item.ItemQuantity)? Convert.ToDecimal(item.ItemQuantity):0,
                                Lenght= !String.IsNullOrEmpty(item.Lenght) ? Convert.ToDecimal(item.Lenght) : 0,
                                Width = !String.IsNullOrEmpty(item.Width) ? Convert.ToDecimal(item.Width) : 0,
                                Height = !String.IsNullOrEmpty(item.Height) ? Convert.ToDecimal(item.Height) : 0,
                                Weight = !String.IsNullOrEmpty(item.Weight) ? Convert.ToDecimal(item.Weight) : 0,
                                Carrier= item.Carrier,
                                Website= item.Website,
                                Address1= item.Address1,
                                Address2= item.Address2,
                                Address3= item.Address3,
                                City= item.City,
                                Region= item.Region,
                                PostalCode= item.PostalCode,
                                CountryCode = item.CountryCode,
                                ShipmentMethod= item.ShipmentMethod,
                                DeliveryStatus= item.DeliveryStatus,
                                Quantity= !String.IsNullOrEmpty(item.ItemQuantity) ? Convert.ToDecimal(item.ItemQuantity) : 0,
                                PromoPartId = partId,
                                PromoProductId= productId
                            });
                        });

                    }
                }
            }

            return orderShipmentsPromo;
        }
        /// <summary>
        /// Maps SAP promo invoice lines, one per invoiced item, with full bill-to and ship-to
        /// blocks, amounts and tax. A null service reply returns null; a null or empty SapResult
        /// returns an empty list.
        /// </summary>
        private IList<PromoInvoiceLines> GetSapB1InvoiceLinesPromo(string customerCode, string customerOrderReference, string noOfMonths)
        {
            IList<PromoInvoiceLines> invoices = new List<PromoInvoiceLines>();
            var integration = GetSapB1Integration();
            if (integration == null)
                return invoices;

            NORDEMEXSapB1v1Integration.GetInvoiceLinesPromoResponse getInvoicesResponse = integration.GetInvoiceLinesPromo(customerCode, customerOrderReference, noOfMonths);
            if (getInvoicesResponse == null) return null;

            GetInvoiceLinesResponseTypeRow[] promoInvoices = getInvoicesResponse.SapResult;

            if (promoInvoices != null)
            {
                if (promoInvoices.Any())
                {
                    foreach (GetInvoiceLinesResponseTypeRow invoiceLine in promoInvoices)
                    {
                        // "I" becomes "Invoice" and "C" becomes "Credit"; any other code is passed
                        // on unchanged.
                        string invoiceType = invoiceLine.InvoiceType;
                        if (invoiceLine.InvoiceType == "I")
                            invoiceType = "Invoice";
                        if (invoiceLine.InvoiceType == "C")
                            invoiceType = "Credit";

                        // InvoiceNumber has no empty check, so Convert.ToInt32 throws on empty
                        // text and gives 0 for null; the guarded numeric fields give 0 when null
                        // or empty. InvoiceDate and PaymentDueDate use the current culture.
                        // Amounts are copied as sent, with no rounding.
                        PromoInvoiceLines invoice = new PromoInvoiceLines
                        {
                            InvoiceNumber = Convert.ToInt32(invoiceLine.InvoiceNumber),
                            InvoiceType = invoiceType,
                            InvoiceDate = Convert.ToDateTime(invoiceLine.InvoiceDate),
                            PurchaseOrderNumber = !String.IsNullOrEmpty(invoiceLine.PurchaseOrderNumber) ? Convert.ToInt32(invoiceLine.PurchaseOrderNumber) : 0,
                            BillToAccountName = invoiceLine.BillToAccountName,
                            BillToAccountNumber = invoiceLine.BillToAccountNumber,
                            BillToAttentionTo = invoiceLine.BillToAttentionTo,
                            BillToAddress1 = invoiceLine.BillToAddress1,
                            BillToAddress2 = invoiceLine.BillToAddress2,
                            BillToAddress3 = invoiceLine.BillToAddress3,
                            BillToCity = invoiceLine.BillToCity,
                            BillToRegion = invoiceLine.BillToRegion,
                            BillToPostalCode= invoiceLine.BillToPostalCode,
                            BillToPhone= invoiceLine.BillToPhone,
                            BillToCountry= invoiceLine.BillToCountry,
                            ShipToAccountName = invoiceLine.ShipToAccountName,
                            ShipToAccountNumber = invoiceLine.ShipToAccountNumber,
                            ShipToAttentionTo = invoiceLine.ShipToAttentionTo,
                            ShipToAddress1 = invoiceLine.ShipToAddress1,
                            ShipToAddress2 = invoiceLine.ShipToAddress2,
                            ShipToAddress3 = invoiceLine.ShipToAddress3,
                            ShipToCity = invoiceLine.ShipToCity,
                            ShipToRegion = invoiceLine.ShipToRegion,
                            ShipToPostalCode = invoiceLine.ShipToPostalCode,
                            ShipToPhone = invoiceLine.ShipToPhone,
                            ShipToCountry = invoiceLine.ShipToCountry,
                            Email= invoiceLine.Email,
                            CustomerOrderReference = invoiceLine.CustomerOrderReference,
                            PaymentDueDate = Convert.ToDateTime(invoiceLine.PaymentDueDate),
                            Currency = invoiceLine.Currency,
                            Fob= invoiceLine.Fob,
                            InvoiceAmount = !String.IsNullOrEmpty(invoiceLine.InvoiceAmount) ? Convert.ToDecimal(invoiceLine.InvoiceAmount) : 0,
                            SalesAmount = !String.IsNullOrEmpty(invoiceLine.SalesAmount) ? Convert.ToDecimal(invoiceLine.SalesAmount) : 0,
                            ShippingAmount = !String.IsNullOrEmpty(invoiceLine.ShippingAmount) ? Convert.ToDecimal(invoiceLine.ShippingAmount) : 0,
                            HandlingAmount = !String.IsNullOrEmpty(invoiceLine.HandlingAmount) ? Convert.ToDecimal(invoiceLine.HandlingAmount) : 0,
                            AdvancePaymentAmount = !String.IsNullOrEmpty(invoiceLine.AdvancePaymentAmount) ? Convert.ToDecimal(invoiceLine.AdvancePaymentAmount) : 0,
                            AssociatedDocument= invoiceLine.AssociatedDocument,
                            ProductID = invoiceLine.ProductID,
                            PartId = invoiceLine.PartId,
                            ChargeID= invoiceLine.ChargeID,
                            OrderedQuantity = !String.IsNullOrEmpty(invoiceLine.OrderedQuantity) ? Convert.ToDecimal(invoiceLine.OrderedQuantity) : 0,
                            InvoiceQuantity = !String.IsNullOrEmpty(invoiceLine.InvoiceQuantity) ? Convert.ToDecimal(invoiceLine.InvoiceQuantity) : 0,
                            QuantityUOM = invoiceLine.QuantityUOM,
                            LineDescription= invoiceLine.LineDescription,
                            UnitPrice = !String.IsNullOrEmpty(invoiceLine.UnitPrice) ? Convert.ToDecimal(invoiceLine.UnitPrice) : 0,
                            ExtendedPrice = !String.IsNullOrEmpty(invoiceLine.ExtendedPrice) ? Convert.ToDecimal(invoiceLine.ExtendedPrice) : 0,
                            SalesOrderNumber = !String.IsNullOrEmpty(invoiceLine.SalesOrderNumber) ? Convert.ToInt32(invoiceLine.SalesOrderNumber) : 0,
                            TaxType =  invoiceLine.TaxType,
                            TaxJurisdiction = invoiceLine.TaxJurisdiction,
                            TaxAmount = !String.IsNullOrEmpty(invoiceLine.TaxAmount) ? Convert.ToDecimal(invoiceLine.TaxAmount) : 0

                        };
                        invoices.Add(invoice);
                    }
                }
            }
            return invoices;
        }

        #endregion

        #region Common Functions Sap Business One
        /// <summary>
        /// Builds a new SAP client from the shared connection string on every call; none is cached,
        /// so each reader works with its own client.
        /// </summary>
        private NORDEMEXSapB1v1Integration GetSapB1Integration()
        {
            NORDEMEXSapB1v1Integration integration = new NORDEMEXSapB1v1Integration(con);
            return integration;
        }

        /// <summary>
        /// Builds the customer's finance summary from the first row SAP returns; any further rows
        /// are ignored. Balance, overdue and terms are copied as text, sales figures are parsed,
        /// and the three "last" summaries are assembled as display strings.
        /// </summary>
        private FinancialDataDetails GetSapB1GetFinancialData(string customerCode, string currencySymbol)
        {
            var financialData = new FinancialDataDetails();
            var integration = GetSapB1Integration();
            if (integration == null)
                return financialData;
           
            NORDEMEXSapB1v1Integration.GetFinancialDataResponse getFinancialDataRp = integration.GetFinancialData(customerCode);

            if (getFinancialDataRp != null)
            {
                if (getFinancialDataRp.SapResult != null)
                {
                    if (getFinancialDataRp.SapResult.Any())
                    {
                        // The Any check above means FirstOrDefault here finds a row, so item is
                        // set.
                        GetFinancialDataResponseTypeRow item = getFinancialDataRp.SapResult.FirstOrDefault();

                        financialData = new FinancialDataDetails
                        {
                            BPCode = item.BPCode,
                            Balance = item.Balance,
                            Overdue = item.Overdue,
                            PaymentTerms =item.PaymentTerms
                        };
                        decimal YTDSales, LastYTDSales, YTDChange;
                        YTDChange = 0;
                        // Sales figures that fail to parse count as 0.
                        decimal.TryParse(item.YTDSales, out YTDSales);
                        decimal.TryParse(item.LastYTDSales, out LastYTDSales);
                        financialData.YTDSales = YTDSales;
                        financialData.LastYTDSales = LastYTDSales;
                        // Percentage change against last year, rounded to two places: 1200 this
                        // year against 1000 last gives (200 / 1000) × 100 = 20.00, and 800 against
                        // 1000 gives -20.00. When last year's figure is 0 or negative the change
                        // stays 0, which also avoids dividing by zero.
                        if (LastYTDSales > 0)
                            YTDChange = Convert.ToDecimal(Math.Round(((YTDSales - LastYTDSales) / LastYTDSales) * 100, 2));

                        financialData.YTDChange = YTDChange;

                        // Each summary is built from up to three optional parts, each skipped when
                        // empty: with "$" as symbol, reference "INV123", total "450.00" and a
                        // date, the result is "INV123, $ 450.00 (05/03/2024)". If every part is
                        // empty the property keeps its initial value.
                        if (!String.IsNullOrEmpty(item.LastInvoiceReference))
                            financialData.LastInvoiceDetails += item.LastInvoiceReference + ", ";                                                
                        if (!String.IsNullOrEmpty(item.LastInvoiceTotal))
                            financialData.LastInvoiceDetails += currencySymbol + " " + item.LastInvoiceTotal + " ";
                        if (!String.IsNullOrEmpty(item.LastInvoiceDate))
                        {
                            // An unparsable date prints as "(01/01/0001)", since TryParse leaves
                            // DateTime.MinValue. The "/" in the format is replaced by the current
                            // culture's date separator.
                            DateTime dateValue = DateTime.MinValue;
                            DateTime.TryParse(item.LastInvoiceDate, out dateValue);
                            financialData.LastInvoiceDetails += "(" + dateValue.ToString("dd/MM/yyyy") + ")";
                        }

                        if (!String.IsNullOrEmpty(item.LastPaymentReference))
                            financialData.LastPaymentDetails += item.LastPaymentReference + ", ";
                        if (!String.IsNullOrEmpty(item.LastPaymentTotal))
                            financialData.LastPaymentDetails += currencySymbol + " " + item.LastPaymentTotal + " ";
                        if (!String.IsNullOrEmpty(item.LastPaymentDate))
                        {
                            DateTime dateValue = DateTime.MinValue;
                            DateTime.TryParse(item.LastPaymentDate, out dateValue);
                            financialData.LastPaymentDetails += "(" + dateValue.ToString("dd/MM/yyyy") + ")";
                        }

                        if (!String.IsNullOrEmpty(item.LastOrderReference))
                            financialData.LastOrderDetails += item.LastOrderReference + ", ";
                        if (!String.IsNullOrEmpty(item.LastOrderTotal))
                            financialData.LastOrderDetails += currencySymbol + " " + item.LastOrderTotal + " ";
                        if (!String.IsNullOrEmpty(item.LastOrderDate))
                        {
                            DateTime dateValue = DateTime.MinValue;
                            DateTime.TryParse(item.LastOrderDate, out dateValue);
                            financialData.LastOrderDetails += "(" + dateValue.ToString("dd/MM/yyyy") + ")";
                        }
                       
                        

                        }
                }
            }

            return financialData;
        }
        #endregion

        #region Sage 1000 v1.01
        /// <summary>
        /// Reads Sage 1000 v1 order headers for the account and user and links each to a stored
        /// website order, which sets whether it can be copied and whether it has amend history. A
        /// null reply, null SageResult or no rows give an empty list.
        /// </summary>
        private IList<SpecialOrderHistory> GetSageSalesOrdersV1(string userName, string customerAccount, string month, IUserOrderHistoryHeaderRepository userOrderHistoryHeaderRepository)
        {
            IList<SpecialOrderHistory> orders = new List<SpecialOrderHistory>();
            SageIntegration integration = GetSage();
            if (integration == null)
                return orders;

            var getSalesOrderHeaderResponse = integration.GetSalesOrderHeader(customerAccount, userName, month);
            if (getSalesOrderHeaderResponse == null) return orders;

            NORDEMEX.eCommerce.Integration.Services.Sagev1000.ArrayOfGetSalesOrderHeadersResponseTypeRowRow[] sageOrders = getSalesOrderHeaderResponse.SageResult;
            if (sageOrders != null)
            {
                if (sageOrders.Any())
                {
                    sageOrders.ToList().ForEach(sageOrder =>
                    {
                        bool genuineCopyFromWebsiteOrder = true;
                        int ecommerceOrderId = 0;
                        decimal orderTotal;
                        orderTotal = 0;
                        // TotalValue uses this parsed total, 0 on failure, while OrderTotal below
                        // uses Convert.ToDecimal, which throws on non-numeric text.
                        decimal.TryParse(sageOrder.OrderTotal, out orderTotal);
                        // The website order id is read from CustomerCode; non-numeric codes give
                        // 0.
                        int.TryParse(sageOrder.CustomerCode, out ecommerceOrderId);
                        // Counts as a copyable website order only if a stored header has that id
                        // and belongs to the same user, with names compared trimmed and
                        // case-insensitively. Runs one query per Sage row.
                        var linkedWebsiteOrder = userOrderHistoryHeaderRepository.Query.Where(s => s.Id == ecommerceOrderId && s.User != null && s.User.UserName.ToLower().Trim() == userName.ToLower().Trim()).FirstOrDefault();
                        if (linkedWebsiteOrder == null)
                            genuineCopyFromWebsiteOrder = false;

                        // AmendHistory is true when any stored header for this user has an
                        // OrderReference equal to the website order id as text;
                        // GetAmendOrderHistory lists those same headers.
                        bool amendOrder = userOrderHistoryHeaderRepository
                            .Query
                            .Any(uobh => !string.IsNullOrEmpty(uobh.OrderReference)
                                && uobh.OrderReference.Trim().ToString() == ecommerceOrderId.ToString().Trim()
                                && uobh.User.UserName.ToLower().Trim() == userName.ToLower().Trim());


                        // OrderStatus is copied raw here; the v2 to v4 readers instead store a
                        // parsed number in OrderStatusNumber. This version sets no
                        // IsCreditCardPayment or CustomerCode.
                        SpecialOrderHistory order = new SpecialOrderHistory
                        {
                            OrderId = sageOrder.OrderNumber,
                            Id = ecommerceOrderId,
                            OrderIdentity = sageOrder.OrderType,
                            OrderNumber = sageOrder.OrderType + " - " + sageOrder.OrderNumber,
                            UserCode = sageOrder.UserCode,
                            OrderTotal = Convert.ToDecimal(sageOrder.OrderTotal),
                            ServiceOrderDate = Convert.ToDateTime(sageOrder.OrderDate),
                            ServiceCustomerCode = sageOrder.CustomerCode,
                            OrderDate = Convert.ToDateTime(sageOrder.OrderDate, CultureInfo.InvariantCulture),
                            OrderReference = sageOrder.CustomerCode,
                            DeliveryName = sageOrder.Shipper,
                            TotalValue = orderTotal,
                            CanCopy = genuineCopyFromWebsiteOrder,
                            OrderStatusDesc = sageOrder.StatusDescription,
                            OrderStatus = sageOrder.OrderStatus,
                            NORDEMEXCustomerReference = sageOrder.CustomerCode,
                            AmendHistory = amendOrder
                        };

                        orders.Add(order);
                    });
                }
            }

            return orders;
        }
        /// <summary>
        /// Sage 1000 v2 order-header read. It links orders like v1 and also marks orders paid
        /// through a payment gateway, and turns the Sage status into a numeric string.
        /// </summary>
        private IList<SpecialOrderHistory> GetSageSalesOrdersV2(string userName, string customerAccount, string month, IUserOrderHistoryHeaderRepository userOrderHistoryHeaderRepository)
        {
            // A null month becomes "" before it is passed to the service.
            if (String.IsNullOrEmpty(month))
                month = "";

            IList<SpecialOrderHistory> orders = new List<SpecialOrderHistory>();
            Sagev1000v2Integration integration = GetSageV2();
            if (integration == null)
                return orders;

            var getSalesOrderHeaderResponse = integration.GetSalesOrderHeader(customerAccount, userName, month);
            if (getSalesOrderHeaderResponse == null) return orders;

            NORDEMEX.eCommerce.Integration.Services.Sage1000v2.ArrayOfGetSalesOrderHeadersResponseTypeRowRow[] sageOrders = getSalesOrderHeaderResponse.SageResult;
            if (sageOrders != null)
            {
                if (sageOrders.Any())
                {
                    sageOrders.ToList().ForEach(sageOrder =>
                    {
                        bool genuineCopyFromWebsiteOrder = true;
                        bool isCreditCardPayment = false;
                        int ecommerceOrderId = 0;
                        decimal orderTotal;
                        int.TryParse(sageOrder.CustomerCode, out ecommerceOrderId);
                        decimal.TryParse(sageOrder.OrderTotal, out orderTotal);
                        var linkedWebsiteOrder = userOrderHistoryHeaderRepository.Query.Where(s => s.Id == ecommerceOrderId && s.User != null && s.User.UserName.ToLower().Trim() == userName.ToLower().Trim()).FirstOrDefault();
                        if (linkedWebsiteOrder == null)
                            genuineCopyFromWebsiteOrder = false;
                        else
                        {
                            // IsCreditCardPayment is set only when the linked website order's
                            // payment method exists and its PaymentGateway flag is "Y".
                            if (linkedWebsiteOrder.AllPaymentMethod != null)
                                if (linkedWebsiteOrder.AllPaymentMethod.PaymentGateway == "Y")
                                    isCreditCardPayment = true;
                        }
                        bool amendOrder = userOrderHistoryHeaderRepository
                            .Query
                            .Any(uobh => !string.IsNullOrEmpty(uobh.OrderReference)
                                && uobh.OrderReference.Trim().ToString() == ecommerceOrderId.ToString().Trim()
                                && uobh.User.UserName.ToLower().Trim() == userName.ToLower().Trim());

                        // Non-numeric status text becomes "0": "3" stays "3", while "Open" gives
                        // "0".
                        int sageOrderStatus = 0;
                        int.TryParse(sageOrder.OrderStatus, out sageOrderStatus);
                        
                        SpecialOrderHistory order = new SpecialOrderHistory
                        {
                            AmendHistory = amendOrder,
                            OrderId = sageOrder.OrderNumber,
                            Id = ecommerceOrderId,
                            OrderIdentity = sageOrder.OrderType,
                            UserCode = sageOrder.UserCode,
                            OrderNumber = sageOrder.OrderType + " - " + sageOrder.OrderNumber,
                            ServiceCustomerCode = sageOrder.CustomerCode,
                            ServiceOrderDate = Convert.ToDateTime(sageOrder.OrderDate),
                            OrderTotal = Convert.ToDecimal(sageOrder.OrderTotal),
                            OrderDate = Convert.ToDateTime(sageOrder.OrderDate, CultureInfo.InvariantCulture),
                            OrderReference = sageOrder.CustomerCode,
                            DeliveryName = sageOrder.Shipper,
                            TotalValue = orderTotal,
                            CanCopy = genuineCopyFromWebsiteOrder,
                            OrderStatusDesc = sageOrder.StatusDescription,
                            OrderStatusNumber = sageOrderStatus.ToString(),
                            CustomerCode = sageOrder.CustomerCode,
                            IsCreditCardPayment = isCreditCardPayment,
                            NORDEMEXCustomerReference = sageOrder.CustomerCode
                        };

                        orders.Add(order);
                    });
                }
            }

            return orders;
        }
        /// <summary>
        /// Sage 1000 v3 order-header read. Unlike v1, v2 and v4 it links to the website order by
        /// OrderReference text rather than by id, and it also fills ServiceInvoiceDate.
        /// </summary>
        private IList<SpecialOrderHistory> GetSageSalesOrdersV3(string userName, string customerAccount, string month, IUserOrderHistoryHeaderRepository userOrderHistoryHeaderRepository)
        {
            IList<SpecialOrderHistory> orders = new List<SpecialOrderHistory>();
            Sagev1000v3Integration integration = GetSageV3();
            if (integration == null)
                return orders;

            var getSalesOrderHeaderResponse = integration.GetSalesOrderHeader(customerAccount, userName, month);
            if (getSalesOrderHeaderResponse == null) return orders;

            NORDEMEX.eCommerce.Integration.Services.Sage1000v3.ArrayOfGetSalesOrderHeadersResponseTypeRowRow[] sageOrders = getSalesOrderHeaderResponse.SageResult;
            if (sageOrders != null)
            {
                if (sageOrders.Any())
                {
                    sageOrders.ToList().ForEach(sageOrder =>
                    {
                        bool genuineCopyFromWebsiteOrder = true;
                        bool isCreditCardPayment = false;
                        int ecommerceOrderId = 0;
                        decimal orderTotal;
                        decimal.TryParse(sageOrder.OrderTotal, out orderTotal);
                        int.TryParse(sageOrder.CustomerCode, out ecommerceOrderId);
                        // Empty CustomerCode means no link: not copyable and no card payment.
                        // Otherwise the stored header must have the same reference, compared
                        // trimmed and case-insensitively, and the same user.
                        string orderReferance = sageOrder.CustomerCode;
                        if (!String.IsNullOrEmpty(orderReferance))
                        {
                            UserOrderHistoryHeaderDetail linkedWebsiteOrder = userOrderHistoryHeaderRepository.Query.Where(s => s.OrderReference.ToLower().Trim() == orderReferance.ToLower().Trim() && s.User != null && s.User.UserName.ToLower().Trim() == userName.ToLower().Trim()).FirstOrDefault();
                            if (linkedWebsiteOrder == null)
                                genuineCopyFromWebsiteOrder = false;
                            else
                            {
                                if (linkedWebsiteOrder.AllPaymentMethod != null)
                                    if (linkedWebsiteOrder.AllPaymentMethod.PaymentGateway == "Y")
                                        isCreditCardPayment = true;
                            }
                        }
                        else
                            genuineCopyFromWebsiteOrder = false;

                        int sageOrderStatus = 0;
                        int.TryParse(sageOrder.OrderStatus, out sageOrderStatus);
                        bool amendOrder = userOrderHistoryHeaderRepository
                            .Query
                            .Any(uobh => !string.IsNullOrEmpty(uobh.OrderReference)
                                && uobh.OrderReference.Trim().ToString() == ecommerceOrderId.ToString().Trim()
                                && uobh.User.UserName.ToLower().Trim() == userName.ToLower().Trim());

                        SpecialOrderHistory order = new SpecialOrderHistory
                        {
                            AmendHistory = amendOrder,
                            OrderId = sageOrder.OrderNumber,
                            Id = ecommerceOrderId,
                            OrderIdentity = sageOrder.OrderType,
                            UserCode = sageOrder.UserCode,
                            OrderNumber = sageOrder.OrderType + " - " + sageOrder.OrderNumber,
                            ServiceCustomerCode = sageOrder.CustomerCode,
                            ServiceOrderDate = Convert.ToDateTime(sageOrder.OrderDate),
                            OrderTotal = Convert.ToDecimal(sageOrder.OrderTotal),
                            OrderDate = Convert.ToDateTime(sageOrder.OrderDate, CultureInfo.InvariantCulture),
                            OrderReference = sageOrder.CustomerCode,
                            DeliveryName = sageOrder.Shipper,
                            TotalValue = orderTotal,
                            CanCopy = genuineCopyFromWebsiteOrder,
                            OrderStatusDesc = sageOrder.StatusDescription,
                            OrderStatusNumber = sageOrderStatus.ToString(),
                            CustomerCode = sageOrder.CustomerCode,
                            IsCreditCardPayment = isCreditCardPayment,
                            NORDEMEXCustomerReference = sageOrder.CustomerCode
                        };
                        // Orders with no invoice date yet use the order date as their invoice
                        // date; both are parsed with the current culture.
                        if(String.IsNullOrEmpty(sageOrder.InvoiceDate))
                            order.ServiceInvoiceDate = Convert.ToDateTime(sageOrder.OrderDate);
                        else
                            order.ServiceInvoiceDate = Convert.ToDateTime(sageOrder.InvoiceDate);

                        orders.Add(order);
                    });
                }
            }

            return orders;
        }
        /// <summary>
        /// Sage 1000 v4 order-header read. Linking, card-payment and status handling match v2, and
        /// the invoice-date fallback matches v3.
        /// </summary>
        private IList<SpecialOrderHistory> GetSageSalesOrdersV4(string userName, string customerAccount, string month, IUserOrderHistoryHeaderRepository userOrderHistoryHeaderRepository)
        {
            IList<SpecialOrderHistory> orders = new List<SpecialOrderHistory>();
            Sagev1000v4Integration integration = GetSageV4();
            if (integration == null)
                return orders;

            var getSalesOrderHeaderResponse = integration.GetSalesOrderHeader(customerAccount, userName, month);
            if (getSalesOrderHeaderResponse == null) return orders;

            NORDEMEX.eCommerce.Integration.Services.Sage1000v4.ArrayOfGetSalesOrderHeadersResponseTypeRowRow[] sageOrders = getSalesOrderHeaderResponse.SageResult;
            if (sageOrders != null)
            {
                if (sageOrders.Any())
                {
                    sageOrders.ToList().ForEach(sageOrder =>
                    {
                        bool genuineCopyFromWebsiteOrder = true;
                        bool isCreditCardPayment = false;
                        int ecommerceOrderId = 0;
                        decimal orderTotal;
                        decimal.TryParse(sageOrder.OrderTotal, out orderTotal);
                        int.TryParse(sageOrder.CustomerCode, out ecommerceOrderId); 
                        // Links by numeric id like v1 and v2: CustomerCode "1057" finds the stored
                        // header with Id 1057 for this user, if any.
                        UserOrderHistoryHeaderDetail linkedWebsiteOrder = userOrderHistoryHeaderRepository.Query.Where(s => s.Id == ecommerceOrderId && s.User != null && s.User.UserName.ToLower().Trim() == userName.ToLower().Trim()).FirstOrDefault();
                        if (linkedWebsiteOrder == null)
                            genuineCopyFromWebsiteOrder = false;
                        else
                        {
                            if(linkedWebsiteOrder.AllPaymentMethod != null)
                                if (linkedWebsiteOrder.AllPaymentMethod.PaymentGateway == "Y")
                                    isCreditCardPayment = true;
                        }
                        int sageOrderStatus = 0;
                        int.TryParse(sageOrder.OrderStatus, out sageOrderStatus);
                        bool amendOrder = userOrderHistoryHeaderRepository
                            .Query
                            .Any(uobh => !string.IsNullOrEmpty(uobh.OrderReference)
                                && uobh.OrderReference.Trim().ToString() == ecommerceOrderId.ToString().Trim()
                                && uobh.User.UserName.ToLower().Trim() == userName.ToLower().Trim());

                        // NORDEMEXCustomerReference comes from CustomerOrderRef in this version,
                        // while the v1 to v3 readers reuse CustomerCode.
                        SpecialOrderHistory order = new SpecialOrderHistory
                        {
                            AmendHistory = amendOrder,
                            OrderId = sageOrder.OrderNumber,
                            Id = ecommerceOrderId,
                            OrderIdentity = sageOrder.OrderType,
                            UserCode = sageOrder.UserCode,
                            ServiceCustomerCode = sageOrder.CustomerCode,
                            ServiceOrderDate = Convert.ToDateTime(sageOrder.OrderDate),
                            OrderTotal = Convert.ToDecimal(sageOrder.OrderTotal),
                            OrderDate = Convert.ToDateTime(sageOrder.OrderDate, CultureInfo.InvariantCulture),
                            DeliveryName = sageOrder.Shipper,
                            TotalValue = orderTotal,
                            CanCopy = genuineCopyFromWebsiteOrder,
                            OrderStatusDesc = sageOrder.StatusDescription,
                            OrderStatusNumber = sageOrderStatus.ToString(),
                            CustomerCode = sageOrder.CustomerCode,
                            IsCreditCardPayment = isCreditCardPayment,
                            OrderNumber = sageOrder.OrderType + " - " + sageOrder.OrderNumber,
                            OrderReference = sageOrder.CustomerCode,
                            NORDEMEXCustomerReference = sageOrder.CustomerOrderRef
                        };
                        // No invoice date yet means the order date stands in as the invoice date.
                        if (String.IsNullOrEmpty(sageOrder.InvoiceDate))
                            order.ServiceInvoiceDate = Convert.ToDateTime(sageOrder.OrderDate);
                        else
                            order.ServiceInvoiceDate = Convert.ToDateTime(sageOrder.InvoiceDate);

                        orders.Add(order);
                    });
                }
            }

            return orders;
        }
        /// <summary>
        /// Reads Sage 1000 v1 order lines for one order and maps each to a line with its catalogue
        /// product. A null reply, null SageResult or no rows give an empty list.
        /// </summary>
        private IList<SpecialOrderHistoryLine> GetSageSalesOrderDetailsV1(string orderNumber, IProductDetailRepository productDetailRepository)
        {
            var orderLines = new List<SpecialOrderHistoryLine>();
            SageIntegration integration = GetSage();
            if (integration == null)
                return orderLines;

            var getSalesOrderLinesResponse = integration.GetSalesOrderLines(orderNumber.ToString());
            if (getSalesOrderLinesResponse == null) return orderLines;

            NORDEMEX.eCommerce.Integration.Services.Sagev1000.ArrayOfGetSalesOrderLinesResponseTypeRowRow[] sageOrderLines = getSalesOrderLinesResponse.SageResult;
            if (sageOrderLines != null)
            {
                if (sageOrderLines.Any())
                {
                    sageOrderLines.ToList().ForEach(sageOrderLine =>
                    {
                        decimal lineTotal, price, quantity;
                        lineTotal = 0;
                        price = 0;
                        quantity = 0;
                        // Totals, prices and quantities that fail to parse stay 0; the line total
                        // is rounded to two places with banker's rounding, the default for
                        // Decimal.Round.
                        decimal.TryParse(sageOrderLine.LineTotal, out lineTotal);
                        decimal.TryParse(sageOrderLine.Price, out price);
                        decimal.TryParse(sageOrderLine.Quantity, out quantity);

                        SpecialOrderHistoryLine orderLine = new SpecialOrderHistoryLine
                        {
                            ProductDetail = productDetailRepository.Query.FirstOrDefault(p => p.ProductBO.ProductBOCode == sageOrderLine.ItemCode),
                            Quantity = quantity,
                            Price = price,
                            OrderLineValue = Decimal.Round(lineTotal, 2),
                            OrderStatusDesc = sageOrderLine.LineStatusDescription
                        };
                        // Items missing from the catalogue get an in-memory ProductDetail built
                        // from the Sage code and description.
                        if (orderLine.ProductDetail == null)
                        {
                            orderLine.ProductDetail = new ProductDetail
                            {
                                ProductDetailCode = sageOrderLine.ItemCode,
                                ProductDetailName = sageOrderLine.Dscription
                            };
                        }
                        orderLines.Add(orderLine);
                    });

                }
            }

            return orderLines;
        }
        /// <summary>
        /// Sage 1000 v2 order-line read; as v1, plus the quantity allocated to each line.
        /// </summary>
        private IList<SpecialOrderHistoryLine> GetSageSalesOrderDetailsV2(string orderNumber, IProductDetailRepository productDetailRepository)
        {
            var orderLines = new List<SpecialOrderHistoryLine>();
            Sagev1000v2Integration integration = GetSageV2();
            if (integration == null)
                return orderLines;

            var getSalesOrderLinesResponse = integration.GetSalesOrderLines(orderNumber.ToString());
            if (getSalesOrderLinesResponse == null) return orderLines;

            NORDEMEX.eCommerce.Integration.Services.Sage1000v2.ArrayOfGetSalesOrderLinesResponseTypeRowRow[] sageOrderLines = getSalesOrderLinesResponse.SageResult;
            if (sageOrderLines != null)
            {
                if (sageOrderLines.Any())
                {
                    sageOrderLines.ToList().ForEach(sageOrderLine =>
                    {
                        int allocationQty = 0;
                        // Allocation is parsed as a whole number, so "2.5" or empty text gives 0.
                        int.TryParse(sageOrderLine.AllocationQty, out allocationQty);


                        decimal lineTotal, price, quantity;
                        quantity = 0;
                        decimal.TryParse(sageOrderLine.LineTotal, out lineTotal);
                        decimal.TryParse(sageOrderLine.Price, out price);
                        decimal.TryParse(sageOrderLine.Quantity, out quantity);

                        SpecialOrderHistoryLine orderLine = new SpecialOrderHistoryLine
                        {
                            ProductDetail = productDetailRepository.Query.FirstOrDefault(p => p.ProductBO.ProductBOCode == sageOrderLine.ItemCode),
                            Quantity = quantity,
                            Price = price,
                            OrderLineValue = Decimal.Round(lineTotal, 2),
                            OrderStatusDesc = sageOrderLine.LineStatusDescription,
                            AllocationQty = allocationQty
                        };
                        if (orderLine.ProductDetail == null)
                        {
                            orderLine.ProductDetail = new ProductDetail
                            {
                                ProductDetailCode = sageOrderLine.ItemCode,
                                ProductDetailName = sageOrderLine.Dscription
                            };
                        }
                        orderLines.Add(orderLine);
                    });

                }
            }

            return orderLines;
        }
        /// <summary>
        /// Sage 1000 v3 order-line read; as v2, plus the Sage order number kept on each line.
        /// </summary>
        private IList<SpecialOrderHistoryLine> GetSageSalesOrderDetailsV3(string orderNumber, IProductDetailRepository productDetailRepository)
        {
            var orderLines = new List<SpecialOrderHistoryLine>();
            Sagev1000v3Integration integration = GetSageV3();
            if (integration == null)
                return orderLines;

            var getSalesOrderLinesResponse = integration.GetSalesOrderLines(orderNumber.ToString());
            if (getSalesOrderLinesResponse == null) return orderLines;

            NORDEMEX.eCommerce.Integration.Services.Sage1000v3.ArrayOfGetSalesOrderLinesResponseTypeRowRow[] sageOrderLines = getSalesOrderLinesResponse.SageResult;
            if (sageOrderLines != null)
            {
                if (sageOrderLines.Any())
                {
                    sageOrderLines.ToList().ForEach(sageOrderLine =>
                    {
                        int allocationQty = 0;
                        int.TryParse(sageOrderLine.AllocationQty, out allocationQty);

                        decimal lineTotal, price, quantity;
                        quantity = 0;
                        decimal.TryParse(sageOrderLine.LineTotal, out lineTotal);
                        decimal.TryParse(sageOrderLine.Price, out price);
                        decimal.TryParse(sageOrderLine.Quantity, out quantity);

                        SpecialOrderHistoryLine orderLine = new SpecialOrderHistoryLine
                        {
                            ProductDetail = productDetailRepository.Query.FirstOrDefault(p => p.ProductBO.ProductBOCode == sageOrderLine.ItemCode),
                            Quantity = quantity,
                            Price = price,
                            OrderLineValue = Decimal.Round(lineTotal, 2),
                            OrderStatusDesc = sageOrderLine.LineStatusDescription,
                            AllocationQty = allocationQty
                        };
                        if (orderLine.ProductDetail == null)
                        {
                            orderLine.ProductDetail = new ProductDetail
                            {
                                ProductDetailCode = sageOrderLine.ItemCode,
                                ProductDetailName = sageOrderLine.Dscription
                            };
                        }
                        // Each line keeps the Sage order number it came from.
                        orderLine.ServiceOrderId = sageOrderLine.SageOrderNumber;
                        orderLines.Add(orderLine);
                    });

                }
            }

            return orderLines;
        }
        /// <summary>
        /// Sage 1000 v4 order-line read, mapped the same way as v3.
        /// </summary>
        private IList<SpecialOrderHistoryLine> GetSageSalesOrderDetailsV4(string orderNumber, IProductDetailRepository productDetailRepository)
        {
            var orderLines = new List<SpecialOrderHistoryLine>();
            Sagev1000v4Integration integration = GetSageV4();
            if (integration == null)
                return orderLines;

            var getSalesOrderLinesResponse = integration.GetSalesOrderLines(orderNumber.ToString());
            if (getSalesOrderLinesResponse == null) return orderLines;

            NORDEMEX.eCommerce.Integration.Services.Sage1000v4.ArrayOfGetSalesOrderLinesResponseTypeRowRow[] sageOrderLines = getSalesOrderLinesResponse.SageResult;
            if (sageOrderLines != null)
            {
                if (sageOrderLines.Any())
                {
                    sageOrderLines.ToList().ForEach(sageOrderLine =>
                    {
                        int allocationQty = 0;
                        int.TryParse(sageOrderLine.AllocationQty, out allocationQty);

                        decimal lineTotal, price, quantity;
                        quantity = 0;
                        decimal.TryParse(sageOrderLine.LineTotal, out lineTotal);
                        decimal.TryParse(sageOrderLine.Price, out price);
                        decimal.TryParse(sageOrderLine.Quantity, out quantity);

                        SpecialOrderHistoryLine orderLine = new SpecialOrderHistoryLine
                        {
                            ProductDetail = productDetailRepository.Query.FirstOrDefault(p => p.ProductBO.ProductBOCode == sageOrderLine.ItemCode),
                            Quantity = quantity,
                            Price = price,
                            OrderLineValue = Decimal.Round(lineTotal, 2),
                            OrderStatusDesc = sageOrderLine.LineStatusDescription,
                            AllocationQty = allocationQty
                        };
                        if (orderLine.ProductDetail == null)
                        {
                            orderLine.ProductDetail = new ProductDetail
                            {
                                ProductDetailCode = sageOrderLine.ItemCode,
                                ProductDetailName = sageOrderLine.Dscription
                            };
                        }
                        orderLine.ServiceOrderId = sageOrderLine.SageOrderNumber;
                        orderLines.Add(orderLine);
                    });

                }
            }

            return orderLines;
        }

        /// <summary>
        /// Reads Sage 1000 v1 sales transactions and works out the amount and outstanding balance
        /// for each. A null reply returns null; a null SageResult or no rows return an empty list.
        /// </summary>
        private IList<InvoiceSummaryItem> GetSageInvoiceSummaryV1(string userName, string customerAccount, string month)
        {
            IList<InvoiceSummaryItem> ecommerceDocCurrencies = new List<InvoiceSummaryItem>();
            SageIntegration integration = GetSage();
            if (integration == null)
                return ecommerceDocCurrencies;

            var transactionResponse = integration.GetSalesTransactions(customerAccount, userName, month);
            if (transactionResponse == null) return null;

            NORDEMEX.eCommerce.Integration.Services.Sagev1000.ArrayOfGetSalesTransactionsResponseTypeRowRow[] sageResponse = transactionResponse.SageResult;

            if (sageResponse != null)
            {
                if (sageResponse.Any())
                {
                    sageResponse.ToList().ForEach(sageInvoice =>
                    {
                        decimal orderTotal = 0;
                        decimal outstanding = 0;
                        decimal amountPaid = 0;
                        decimal docTotal = 0;
                        int transNo = 0;
                        String transType = sageInvoice.TransactionType;
                        String docEntryType = "";

                        decimal.TryParse(sageInvoice.AmountPaidToDate, out amountPaid);
                        decimal.TryParse(sageInvoice.TransactionTotal, out docTotal);
                        int.TryParse(sageInvoice.TransactionNumber, out transNo);

                        // Codes "I" and "S" are both labelled "Invoice", told apart by ASDIdentity
                        // "Inventory" or "Service"; other codes keep their raw text as the label
                        // and an empty identity.
                        switch (sageInvoice.TransactionType)
                        {
                            case "I":
                                transType = "Invoice";
                                docEntryType = "Inventory";
                                break;
                            case "S":
                                transType = "Invoice";
                                docEntryType = "Service";
                                break;
                        }

                        // Credits, cash and "PayPreList" rows are shown negated: total 100 with 30
                        // paid gives amount -100 and outstanding -100 - (-30) = -70.
                        if (sageInvoice.TransactionType == "Credit" || sageInvoice.TransactionType == "Cash" || sageInvoice.TransactionType == "PayPreList")                        
                        {
                            orderTotal = docTotal * -1;
                            outstanding = (docTotal * -1) - (amountPaid * -1);
                        }
                        // Invoices show total minus paid: 500 with 200 paid gives amount 500 and
                        // outstanding 300. Any code not named in either test reports 0 for both.
                        if (sageInvoice.TransactionType == "I" || sageInvoice.TransactionType == "S")
                        {
                            orderTotal = docTotal;
                            outstanding = docTotal - amountPaid;
                        }

                        // ADLDocNo is the transaction number parsed as a whole number, 0 when not
                        // numeric, while ADLRef keeps the original text. Both dates use the
                        // invariant culture and throw on other formats.
                        InvoiceSummaryItem invoice = new InvoiceSummaryItem
                        {
                            ADLDate = Convert.ToDateTime(sageInvoice.TransactionDate, CultureInfo.InvariantCulture),
                            ASDType = transType,
                            ASDIdentity = docEntryType,
                            ADLDocNo = transNo,
                            ADLDueDate = Convert.ToDateTime(sageInvoice.InvoiceDueDate, CultureInfo.InvariantCulture),
                            ADCAmountCur = orderTotal,
                            ADCOutstanding = outstanding,
                            ADLRef = sageInvoice.TransactionNumber,
                            DocumentImage = sageInvoice.AssociatedDocuments
                        };

                        ecommerceDocCurrencies.Add(invoice);
                    });
                }
            }
            return ecommerceDocCurrencies;
        }
        /// <summary>
        /// Sage 1000 v2 transaction read. Here types arrive as words, "Invoice", "Credit", "Cash"
        /// or "PayPreList", and the word itself is the label. A null reply returns null.
        /// </summary>
        private IList<InvoiceSummaryItem> GetSageInvoiceSummaryV2(string userName, string customerAccount, string month)
        {
            IList<InvoiceSummaryItem> ecommerceDocCurrencies = new List<InvoiceSummaryItem>();
            Sagev1000v2Integration integration = GetSageV2();
            if (integration == null)
                return ecommerceDocCurrencies;

            var transactionResponse = integration.GetSalesTransactions(customerAccount, userName, month);
            if (transactionResponse == null) return null;

            NORDEMEX.eCommerce.Integration.Services.Sage1000v2.ArrayOfGetSalesTransactionsResponseTypeRowRow[] sageResponse = transactionResponse.SageResult;

            if (sageResponse != null)
            {
                if (sageResponse.Any())
                {
                    sageResponse.ToList().ForEach(sageInvoice =>
                    {
                        decimal orderTotal = 0;
                        decimal outstanding = 0;
                        decimal amountPaid = 0;
                        decimal docTotal = 0;
                        string transType = sageInvoice.TransactionType;
                        string docEntryType = "";

                        decimal.TryParse(sageInvoice.AmountPaidToDate, out amountPaid);
                        decimal.TryParse(sageInvoice.TransactionTotal, out docTotal);

                        // Only "Invoice" gets an identity ("Inventory"); all other types have an
                        // empty one.
                        switch (sageInvoice.TransactionType)
                        {
                            case "Invoice":
                                docEntryType = "Inventory";
                                break;
                        }

                        // As in v1, credits, cash and "PayPreList" rows are negated, so 100 with
                        // 30 paid shows -100 and -70.
                        if (sageInvoice.TransactionType == "Credit" || sageInvoice.TransactionType == "Cash" || sageInvoice.TransactionType == "PayPreList")
                        {
                            orderTotal = docTotal * -1;
                            outstanding = (docTotal * -1) - (amountPaid * -1);
                        }
                        if (sageInvoice.TransactionType == "Invoice")
                        {
                            orderTotal = docTotal;
                            outstanding = docTotal - amountPaid;
                        }

                        // Unlike v1, ADLDocNo is 0 on every row and the order reference fills
                        // ADLOrderNo.
                        InvoiceSummaryItem invoice = new InvoiceSummaryItem
                        {
                            ADLOrderNo = sageInvoice.OrderReference,
                            ADLDate = Convert.ToDateTime(sageInvoice.TransactionDate, CultureInfo.InvariantCulture),
                            ASDType = transType,
                            ASDIdentity = docEntryType,
                            ADLDocNo = 0,
                            ADLDueDate = Convert.ToDateTime(sageInvoice.InvoiceDueDate, CultureInfo.InvariantCulture),
                            ADCAmountCur = orderTotal,
                            ADCOutstanding = outstanding,
                            ADLRef = sageInvoice.TransactionNumber,
                            DocumentImage = sageInvoice.AssociatedDocuments
                        };

                        ecommerceDocCurrencies.Add(invoice);
                    });
                }
            }
            return ecommerceDocCurrencies;
        }
        /// <summary>
        /// Sage 1000 v3 transaction read. It differs from v2 in that no type is negated: the sign
        /// of each amount is shown as the service sends it.
        /// </summary>
        private IList<InvoiceSummaryItem> GetSageInvoiceSummaryV3(string userName, string customerAccount, string month)
        {
            IList<InvoiceSummaryItem> ecommerceDocCurrencies = new List<InvoiceSummaryItem>();
            Sagev1000v3Integration integration = GetSageV3();
            if (integration == null)
                return ecommerceDocCurrencies;

            var transactionResponse = integration.GetSalesTransactions(customerAccount, userName, month);
            if (transactionResponse == null) return null;          

            var sageResponse = transactionResponse.SageResult;

            if (sageResponse != null)
            {
                if (sageResponse.Any())
                {
                    sageResponse.ToList().ForEach(sageInvoice =>
                    {
                        decimal orderTotal = 0;
                        decimal outstanding = 0;
                        decimal amountPaid = 0;
                        decimal docTotal = 0;
                        string transType = sageInvoice.TransactionType;
                        string docEntryType = "";

                        decimal.TryParse(sageInvoice.AmountPaidToDate, out amountPaid);
                        decimal.TryParse(sageInvoice.TransactionTotal, out docTotal);

                        switch (sageInvoice.TransactionType)
                        {
                            case "Invoice":
                                docEntryType = "Inventory";
                                break;
                        }


                        // Cash, "PayPreList", invoices and credits all use total minus paid, so
                        // 100 with 30 paid gives 100 and 70 whatever the type; other types report
                        // 0.
                        if (sageInvoice.TransactionType == "Cash" || sageInvoice.TransactionType == "PayPreList")
                        {
                            orderTotal = docTotal;
                            outstanding = docTotal - amountPaid; 
                        }
                        if (sageInvoice.TransactionType == "Invoice" || sageInvoice.TransactionType == "Credit")
                        {
                            orderTotal = docTotal;
                            outstanding = docTotal - amountPaid;
                        }

                        InvoiceSummaryItem invoice = new InvoiceSummaryItem
                        {
                            ADLOrderNo = sageInvoice.OrderReference,
                            ADLDate = Convert.ToDateTime(sageInvoice.TransactionDate, CultureInfo.InvariantCulture),
                            ASDType = transType,
                            ASDIdentity = docEntryType,
                            ADLDocNo = 0,
                            ADLDueDate = Convert.ToDateTime(sageInvoice.InvoiceDueDate, CultureInfo.InvariantCulture),
                            ADCAmountCur = orderTotal,
                            ADCOutstanding = outstanding,
                            ADLRef = sageInvoice.TransactionNumber,
                            DocumentImage = sageInvoice.AssociatedDocuments
                        };

                        ecommerceDocCurrencies.Add(invoice);
                    });
                }
            }
            return ecommerceDocCurrencies;
        }
        /// <summary>
        /// Sage 1000 v4 transaction read, with the same amount rules as v3: no negation, and total
        /// minus paid for the four known types.
        /// </summary>
        private IList<InvoiceSummaryItem> GetSageInvoiceSummaryV4(string userName, string customerAccount, string month)
        {
            IList<InvoiceSummaryItem> ecommerceDocCurrencies = new List<InvoiceSummaryItem>();
            Sagev1000v4Integration integration = GetSageV4();
            if (integration == null)
                return ecommerceDocCurrencies;

            var transactionResponse = integration.GetSalesTransactions(customerAccount, userName, month);
            if (transactionResponse == null) return null;
          
            NORDEMEX.eCommerce.Integration.Services.Sage1000v4.ArrayOfGetSalesTransactionsResponseTypeRowRow[] sageResponse = transactionResponse.SageResult;

            if (sageResponse != null)
            {
                if (sageResponse.Any())
                {
                    sageResponse.ToList().ForEach(sageInvoice =>
                    {
                        decimal orderTotal = 0;
                        decimal outstanding = 0;
                        decimal amountPaid = 0;
                        decimal docTotal = 0;
                        String transType = sageInvoice.TransactionType;
                        String docEntryType = "";

                        decimal.TryParse(sageInvoice.AmountPaidToDate, out amountPaid);
                        decimal.TryParse(sageInvoice.TransactionTotal, out docTotal);

                        switch (sageInvoice.TransactionType)
                        {
                            case "Invoice":
                                docEntryType = "Inventory";
                                break;
                        }

                        if (sageInvoice.TransactionType == "Cash" || sageInvoice.TransactionType == "PayPreList")                        
                        {
                            orderTotal = docTotal ;
                            outstanding = docTotal - amountPaid;
                        }
                        if (sageInvoice.TransactionType == "Invoice" || sageInvoice.TransactionType == "Credit")
                        {
                            orderTotal = docTotal;
                            outstanding = docTotal - amountPaid;

                        }

                        InvoiceSummaryItem invoice = new InvoiceSummaryItem
                        {
                            ADLOrderNo = sageInvoice.OrderReference,
                            ADLDate = Convert.ToDateTime(sageInvoice.TransactionDate, CultureInfo.InvariantCulture),
                            ASDType = transType,
                            ASDIdentity = docEntryType,
                            ADLDocNo = 0,
                            ADLDueDate = Convert.ToDateTime(sageInvoice.InvoiceDueDate, CultureInfo.InvariantCulture),
                            ADCAmountCur = orderTotal,
                            ADCOutstanding = outstanding,
                            ADLRef = sageInvoice.TransactionNumber,
                            DocumentImage = sageInvoice.AssociatedDocuments
                        };

                        ecommerceDocCurrencies.Add(invoice);
                    });
                }
            }
            return ecommerceDocCurrencies;
        }
        /// <summary>
        /// Maps Sage 1000 v2 document-image rows for one order into DocumentImageLinks, using the
        /// document type, reference, date and file name the service returns. A null reply, null
        /// SageResult or no rows give an empty list.
        /// </summary>
        private IList<DocumentImageLinks> GetSageDocumentImageLinksV2(string docNum)
        {
            var documentlinks = new List<DocumentImageLinks>();
            Sagev1000v2Integration integration = GetSageV2();
            if (integration == null)
                return documentlinks;

            var sageDocuments = integration.GetDocumentImageList(docNum);

            List<DocumentImageLinks> bodocumentlinks = new List<DocumentImageLinks>();

            if (sageDocuments != null )
            {
                if(sageDocuments.SageResult != null)
                {
                    if (sageDocuments.SageResult.Any())
                    {
                        sageDocuments.SageResult.ToList().ForEach(item =>
                        {
                            int docNo = 0;
                            // The order number is parsed as a whole number for ADLDocNo;
                            // non-numeric text gives 0. DocDate uses the invariant culture.
                            int.TryParse(item.OrderNumber, out docNo);
                            DocumentImageLinks bodocumentLink = new DocumentImageLinks()
                            {
                                ADLRef = item.Reference,
                                ASDIdentityThisDoc = item.DocumentType,
                                ADDDateCreated = Convert.ToDateTime(item.DocDate, CultureInfo.InvariantCulture),
                                ASNBitmap = item.FileName,
                                ADLDocNoThisDoc = item.DocNum,
                                ADLDocNo = docNo

                            };

                            bodocumentlinks.Add(bodocumentLink);
                        });

                    }
                }
            }
            return bodocumentlinks;
        }
        /// <summary>
        /// Sage 1000 v3 document-image read, mapped field for field the same as v2.
        /// </summary>
        private IList<DocumentImageLinks> GetSageDocumentImageLinksV3(string docNum)
        {
            var documentlinks = new List<DocumentImageLinks>();
            Sagev1000v3Integration integration = GetSageV3();
            if (integration == null)
                return documentlinks;

            var sageDocuments = integration.GetDocumentImageList(docNum);

            List<DocumentImageLinks> bodocumentlinks = new List<DocumentImageLinks>();

            if (sageDocuments != null)
            {
                if (sageDocuments.SageResult != null)
                {
                    if (sageDocuments.SageResult.Any())
                    {
                        sageDocuments.SageResult.ToList().ForEach(item =>
                        {
                            int docNo = 0;
                            int.TryParse(item.OrderNumber, out docNo);
                            DocumentImageLinks bodocumentLink = new DocumentImageLinks()
                            {
                                ADLRef = item.Reference,
                                ASDIdentityThisDoc = item.DocumentType,
                                ADDDateCreated = Convert.ToDateTime(item.DocDate, CultureInfo.InvariantCulture),
                                ASNBitmap = item.FileName,
                                ADLDocNoThisDoc = item.DocNum,
                                ADLDocNo = docNo

                            };

                            bodocumentlinks.Add(bodocumentLink);
                        });

                    }
                }
            }
            return bodocumentlinks;
        }
        /// <summary>
        /// Sage 1000 v4 document-image read, mapped field for field the same as v2.
        /// </summary>
        private IList<DocumentImageLinks> GetSageDocumentImageLinksV4(string docNum)
        {
            var documentlinks = new List<DocumentImageLinks>();
            Sagev1000v4Integration integration = GetSageV4();
            if (integration == null)
                return documentlinks;

            var sageDocuments = integration.GetDocumentImageList(docNum);

            List<DocumentImageLinks> bodocumentlinks = new List<DocumentImageLinks>();

            if (sageDocuments != null)
            {
                if (sageDocuments.SageResult != null)
                {
                    if (sageDocuments.SageResult.Any())
                    {
                        sageDocuments.SageResult.ToList().ForEach(item =>
                        {
                            int docNo = 0;
                            int.TryParse(item.OrderNumber, out docNo);
                            DocumentImageLinks bodocumentLink = new DocumentImageLinks()
                            {
                                ADLRef = item.Reference,
                                ASDIdentityThisDoc = item.DocumentType,
                                ADDDateCreated = Convert.ToDateTime(item.DocDate, CultureInfo.InvariantCulture),
                                ASNBitmap = item.FileName,
                                ADLDocNoThisDoc = item.DocNum,
                                ADLDocNo = docNo

                            };

                            bodocumentlinks.Add(bodocumentLink);
                        });

                    }
                }
            }
            return bodocumentlinks;
        }

        #endregion

        #region Common Functions Sage 1000 v1.01

        /// <summary>
        /// Builds a new Sage 1000 v1 client from the shared connection string on each call.
        /// </summary>
        private SageIntegration GetSage()
        {
            SageIntegration integration = new SageIntegration(con);
            return integration;
        }
        #endregion

        #region Common Functions Sage 1000 v2.0

        /// <summary>
        /// Builds a new Sage 1000 v2 client from the shared connection string on each call.
        /// </summary>
        private Sagev1000v2Integration GetSageV2()
        {
            Sagev1000v2Integration integration = new Sagev1000v2Integration(con);
            return integration;
        }
        #endregion

        #region Common Functions Sage 1000 v3.0

        /// <summary>
        /// Builds a new Sage 1000 v3 client from the shared connection string on each call.
        /// </summary>
        private Sagev1000v3Integration GetSageV3()
        {
            Sagev1000v3Integration integration = new Sagev1000v3Integration(con);
            return integration;
        }
        #endregion

        #region Common Functions Sage 1000 v4.0

        /// <summary>
        /// Builds a new Sage 1000 v4 client from the shared connection string on each call.
        /// </summary>
        private Sagev1000v4Integration GetSageV4()
        {
            Sagev1000v4Integration integration = new Sagev1000v4Integration(con);
            return integration;
        }
        #endregion


        #region Web Orders

        /// <summary>
        /// Lists website orders stored for a customer account and ledger, newest first, without
        /// calling the ERP. A pageSize of 0 or less returns every match; a positive value keeps
        /// only that many of the newest.
        /// </summary>
        public IList<SpecialOrderHistory> GetWebSalesOrders(string customerLedger, string customerAccount, IUserOrderHistoryHeaderRepository userOrderHistoryHeaderRepository, int pageSize = 0)
        {
            var orders = new List<SpecialOrderHistory>();

            List<UserOrderHistoryHeaderDetail> webOrders = new List<UserOrderHistoryHeaderDetail>();
            // Rows with TransferFlag "S" are left out here; GetSavedOrders returns exactly those
            // rows.
            var query = userOrderHistoryHeaderRepository.Query.Where(uo => uo.BOCustomerAccountCode == customerAccount && uo.BOCustomerLedger == customerLedger && uo.TransferFlag != "S");
            // The newest pageSize ids are taken first, and the result is then ordered newest first
            // again below.
            if (pageSize > 0)
                query = query.OrderByDescending(s => s.Id).Take(pageSize);

            webOrders = query.OrderByDescending(s => s.Id).ToList();

            webOrders.ForEach(webOrder =>
            {
                // The leading " - " fills the same "type - number" shape as ERP orders with an
                // empty type, so id 42 shows as " - 42". Each order reads its User and its line
                // count, so both must be loadable for every row.
                SpecialOrderHistory order = new SpecialOrderHistory
                {
                    Id = webOrder.Id,
                    OrderId = webOrder.Id.ToString(),
                    OrderIdentity = "",
                    OrderNumber = " - " + webOrder.Id.ToString(),
                    UserCode = webOrder.User.UserFullName,
                    OrderTotal = Convert.ToDecimal(webOrder.TotalValue),
                    ServiceCustomerCode = webOrder.Id.ToString(),
                    OrderDate = webOrder.OrderDate,
                    ServiceOrderDate = Convert.ToDateTime(webOrder.OrderDate),
                    OrderReference = webOrder.OrderReference,
                    DeliveryName = webOrder.DeliveryName,
                    TotalValue = webOrder.TotalValue,
                    CanCopy = true,
                    OrderStatusDesc = "",
                    TransferFlag = webOrder.TransferFlag,
                    NORDEMEXCustomerReference = webOrder.OrderReference,
                    NoOfItems = webOrder.UserOrderHistoryLines.Count
                };

                orders.Add(order);
            });

            return orders;
        }

        /// <summary>
        /// Lists a user's saved orders, those stored with TransferFlag "S", labelled "Quote" and
        /// carrying VAT and goods values.
        /// </summary>
        public IList<SpecialOrderHistory> GetSavedOrders(int userId, IUserOrderHistoryHeaderRepository userOrderHistoryHeaderRepository, int pageSize = 0)
        {
            var orders = new List<SpecialOrderHistory>();
            List<UserOrderHistoryHeaderDetail> webOrders = new List<UserOrderHistoryHeaderDetail>();
            var query = userOrderHistoryHeaderRepository.Query.Where(s => s.UserId == userId && s.TransferFlag == "S");

            // With a positive pageSize the newest pageSize ids are taken in descending order; with
            // no page size the query has no ordering, so the list comes in whatever order the
            // store returns.
            if (pageSize > 0)
                query = query.OrderByDescending(s => s.Id).Take(pageSize);
          
            webOrders = query.ToList();

            webOrders.ForEach(webOrder =>
            {
                SpecialOrderHistory order = new SpecialOrderHistory
                {
                    Id = webOrder.Id,
                    OrderId = webOrder.Id.ToString(),
                    OrderIdentity = "",
                    OrderNumber = webOrder.Id.ToString(),
                    UserCode = webOrder.User.UserFullName,
                    OrderTotal = Convert.ToDecimal(webOrder.TotalValue),
                    ServiceCustomerCode = webOrder.Id.ToString(),
                    OrderDate = webOrder.OrderDate,
                    ServiceOrderDate = Convert.ToDateTime(webOrder.OrderDate),
                    OrderReference = webOrder.OrderReference,
                    DeliveryName = webOrder.DeliveryName,
                    TotalValue = webOrder.TotalValue,
                    VatValue = webOrder.VatValue,
                    GoodsValue = webOrder.GoodsValue,
                    TransferFlag = webOrder.TransferFlag,
                    OrderStatusDesc = "Quote",
                    NoOfItems = webOrder.UserOrderHistoryLines.Count
                };

                orders.Add(order);
            });

            return orders;
        }

        /// <summary>
        /// Lists the stored orders whose OrderReference equals the given order id as text, for the
        /// same user, newest first. These are the rows whose existence sets AmendHistory in the ERP
        /// order readers.
        /// </summary>
        public IList<SpecialOrderHistory> GetAmendOrderHistory(int orderId, User user, IUserOrderHistoryHeaderRepository userOrderHistoryHeaderRepository)
        {
            var orders = new List<SpecialOrderHistory>();
            List<UserOrderHistoryHeaderDetail> webOrders = new List<UserOrderHistoryHeaderDetail>();
            // References are trimmed before comparing, so a stored " 1057 " matches order id 1057;
            // empty references never match.
            var query = userOrderHistoryHeaderRepository.Query.Where(uobh => !string.IsNullOrEmpty(uobh.OrderReference)
                                && uobh.OrderReference.Trim().ToString() == orderId.ToString().Trim()
                                && uobh.User.Id == user.Id);

            webOrders = query.OrderByDescending(s => s.Id).ToList();

            webOrders.ForEach(webOrder =>
            {
                SpecialOrderHistory order = new SpecialOrderHistory
                {
                    Id = webOrder.Id,
                    OrderId = webOrder.Id.ToString(),
                    OrderIdentity = "",
                    OrderNumber = webOrder.Id.ToString(),
                    UserCode = webOrder.User.UserFullName,
                    OrderTotal = Convert.ToDecimal(webOrder.TotalValue),
                    ServiceCustomerCode = webOrder.Id.ToString(),
                    OrderDate = webOrder.OrderDate,
                    ServiceOrderDate = Convert.ToDateTime(webOrder.OrderDate),
                    OrderReference = webOrder.OrderReference,
                    DeliveryName = webOrder.DeliveryName,
                    TotalValue = webOrder.TotalValue,
                    CanCopy = true,
                    OrderStatusDesc = "",
                    TransferFlag = webOrder.TransferFlag,
                    NORDEMEXCustomerReference = webOrder.OrderReference,
                    NoOfItems = webOrder.UserOrderHistoryLines.Count,
                    VatValue = webOrder.VatValue,
                    GoodsValue = webOrder.GoodsValue
                };

                orders.Add(order);
            });
            return orders;
        }
        /// <summary>
        /// Returns the stored lines of one website order, but only when that order belongs to the
        /// given user; otherwise the list is empty.
        /// </summary>
        public IList<SpecialOrderHistoryLine> GetWebSalesOrderDetails(int orderId, int userId, IUserOrderHistoryHeaderRepository userOrderHistoryHeaderRepository, IUserOrderHistoryLineRepository userOrderHistoryLineRepository)
        {
            var orderLines = new List<SpecialOrderHistoryLine>();
            // SingleOrDefault throws if more than one header matches the id and user, and gives
            // null, and so an empty result, when none does.
            UserOrderHistoryHeaderDetail webSalesOrder = userOrderHistoryHeaderRepository.Query.SingleOrDefault(uo => uo.Id == orderId && uo.User.Id == userId);
            if (webSalesOrder == null)
                return orderLines;

            // Lines are loaded by header id alone; ownership was already checked through the
            // header.
            List<UserOrderHistoryLineDetail> webOrderLines = userOrderHistoryLineRepository.Query.Where(uo => uo.UserOrderHistoryHeaderDetail.Id == orderId).ToList();

            webOrderLines.ForEach(webOrderLine =>
            {
                // The line value is price times quantity with missing values as 0, rounded to two
                // places with banker's rounding: 3 × 4.995 = 14.985 becomes 14.98.
                SpecialOrderHistoryLine orderLine = new SpecialOrderHistoryLine
                {
                    UserOrderHistoryHeaderDetail = webOrderLine.UserOrderHistoryHeaderDetail,
                    OrderLineNo = webOrderLine.Id,
                    ProductDetail = webOrderLine.ProductDetail,
                    Quantity = webOrderLine.Quantity,
                    Price = webOrderLine.Price,
                    OrderLineValue = Decimal.Round(webOrderLine.Price.GetValueOrDefault() * webOrderLine.Quantity.GetValueOrDefault(), 2),
                    OrderStatusDesc = "",
                    Notes = webOrderLine.Notes,
                    ConfigurationHistory =webOrderLine.ConfigurationHistory
                };

                orderLines.Add(orderLine);
            });

            return orderLines;
        }
        #endregion
        #endregion

        /// <summary>
        /// Tells whether a link or the ERP service can be used. Given a link, it only checks the
        /// text without any network call; given none, it sends a HEAD request to the configured ERP
        /// endpoint. Any exception, from a bad endpoint to a timeout, gives false.
        /// </summary>
        public static bool BOServiceEndPointExists(string pageLink = "")
        {
            try
            {
                Uri pageUri;
                if (!string.IsNullOrEmpty(pageLink))  //server housed PageLink
                {
                    return Uri.TryCreate(pageLink, UriKind.Absolute, out pageUri)
                        && (pageUri.Scheme == Uri.UriSchemeHttp
                        || pageUri.Scheme == Uri.UriSchemeHttps);
                }
                else
                {
                    // With a 15-second timeout, a slow endpoint makes this call block for up to
                    // that long before returning false.
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(managementBase.ERPCredentials.EndPoint);
                    request.Timeout = 15000; //15sec
                    request.Method = "HEAD";
                    // Only a 200 response counts; GetResponse throws for error statuses, and the
                    // catch below turns that into false.
                    using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    {
                        if (response.StatusCode == HttpStatusCode.OK)
                            return true;
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                // Every failure, including a missing or malformed endpoint, is reported as false
                // rather than thrown, so callers cannot tell the causes apart.
                return false;
            }
        }        
    }
}
