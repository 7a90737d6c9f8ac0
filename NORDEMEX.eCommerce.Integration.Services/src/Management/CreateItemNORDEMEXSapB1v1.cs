/*
 * Sends one new item, with its prices per price list, to a remote item-creation service and
 * records the attempt as a data exchange row. CreateItemInSAP drives the flow. It looks up the
 * "ExportItems" service configuration and saves an IN_PROGRESS DataExchange. It then calls
 * CreateItem and CreateItemPrices, which fill private request fields that are combined into one
 * CreateItemType and sent through the service client. The confirmation is kept in
 * m_CreateItemConfirmationResponse and summarised into MessageLog. Once the exchange has been
 * saved, the finally block rebuilds every repository on a fresh context and hands the request,
 * response and outcome to the common utilities for persisting.
 */
using log4net;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using System;
using System.Collections.Generic;
using System.Data.Entity.Core;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// The repositories start on one shared context from the constructor, and CreateItemInSAP
    /// replaces all five with another shared context in its finally block, so any later call on the
    /// same instance works against that newer context.
    /// </summary>
    public class CreateItemNORDEMEXSapB1v1 : ManagementBase
    {
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        private readonly ILog logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Holds the confirmation from the most recent service call; it starts as an empty
        /// instance, so reading it before any call gives a non-null object.
        /// </summary>
        public ConfirmationCreateItemType m_CreateItemConfirmationResponse { get; set; }

        /// <summary>
        /// These request parts are instance state written by CreateItem and CreateItemPrices and
        /// read back in CreateItemInSAP, so two interleaved calls on one instance would overwrite
        /// each other's request.
        /// </summary>
        private CreateItemTypeItem createItemTypeItemRequest = null;
        private CreateItemType createItemTypeRequest = null;
        private CreateItemTypeRow[] createitemPriceRowsRequest = null;

        /// <summary>
        /// The repositories are all built over the single context obtained from the base class
        /// here.
        /// </summary>
        public CreateItemNORDEMEXSapB1v1(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            m_CreateItemConfirmationResponse = new ConfirmationCreateItemType();
            var nordemexDbContext = GetNORDEMEXDbContext();
            serviceConfigurationRepository = new ServiceConfigurationRepository(nordemexDbContext);
            dataExchangeRepository = new DataExchangeRepository(nordemexDbContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(nordemexDbContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(nordemexDbContext);
            systemConfigurationRepository = new SystemConfigurationRepository(nordemexDbContext);
        }

        /// <summary>
        /// Returns Success true only when the service confirms with a non-empty success value, or
        /// when the configuration exists but is disabled and nothing is sent. Only the first
        /// element of itemDetailRow is read, and an orderId of zero or less is stored as no order.
        /// </summary>
        public Response CreateItemInSAP(string ConfiguredPartNo, string ForeignName, GetItemDetailsResponseTypeRow[] itemDetailRow, GetItemPricesResponseTypeRow[] optionItemPriceRows, int orderId)
        {
            Response CreateItemResponse = new Response { Success = false };
            DateTime lastUpdateDatePrevious = new DateTime(1900, 1, 1);
            DataExchange dataExchange = null;
            string request = string.Empty;
            string response = string.Empty;

            // ServiceType is compared after upper-casing, so "sapb1" also matches, while
            // ServiceName must match exactly; the first matching row is used.
            var serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.ServiceType.ToUpper() == "SAPB1" && sc.ServiceName == "ExportItems");
            if (serviceConfiguration == null)
            {
                CreateItemResponse.Message = "No Service Configuration for ImportItems. Please check service configuration.";
                return CreateItemResponse;
            }
            else if (!serviceConfiguration.Enabled)
            {
                // A disabled configuration counts as success, but no exchange row is written and
                // the service is never called.
                CreateItemResponse.Success = true;
                return CreateItemResponse;
            }

            try
            {
                var commonUtils = GetCommonUtils();
                lastUpdateDatePrevious = serviceConfiguration.LatestServiceUpdateDateTimeStamp;
                // An empty part number is stored as a null SkuCode, and a non-positive orderId is
                // stored as a null OrderId.
                dataExchange = new DataExchange
                {
                    Status = Domain.Enums.DataExchangeStatusType.IN_PROGRESS,
                    FailedAttempts = 0,
                    DateTimeStamp = DateTime.Now,
                    LastUpdateTimeStamp = commonUtils.GetLastUpdateDateServiceConfiguration("ExportItems", "SAPB1"),
                    ServiceConfigurationId = serviceConfiguration.Id,
                    SkuCode = (!string.IsNullOrEmpty(ConfiguredPartNo)) ? ConfiguredPartNo : null,
                    OrderId = (orderId > 0) ? orderId : (int?)null,
                };
                // The exchange is saved before any remote work, so a row exists even if the call
                // later throws; the finally block then updates that same entity.
                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();

                var serviceIntegration = GetSapServiceIntegration();
                // A one-element array holds the client, and only index 0 is ever used.
                ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient[] client = new ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient[1];
                client[0] = serviceIntegration.GetNORDEMEXServiceReference();

                // When no client is returned, nothing is sent and control falls to the finally
                // block with Success still false and no message set.
                if (client[0] != null)
                {
                    Response response1 = new Response { Success = false };
                    // Returning here still runs the finally block, so the exchange is persisted
                    // with Success false and the helper's error text in ResponseMessage.
                    response1 = CreateItem(ConfiguredPartNo, ForeignName, itemDetailRow);
                    if (!response1.Success)
                    {
                        return response1;
                    }
                    
                    response1 = CreateItemPrices(optionItemPriceRows);
                    if (!response1.Success)
                    {
                        return response1;
                    }

                    // The item built by CreateItem and the price rows built by CreateItemPrices
                    // are joined here, with the company code taken from system configuration
                    // through the base class.
                    createItemTypeRequest = new CreateItemType()
                    {
                        Item = createItemTypeItemRequest,
                        ItemPrices = createitemPriceRowsRequest,
                        Company = base.GetCompanyCode(systemConfigurationRepository)
                    };
                    commonUtils = GetCommonUtils();
                    // The request is serialised before the remote call, so the finally block can
                    // still persist the request XML when the call raises a fault.
                    request = commonUtils.ObjectToXmlString(createItemTypeRequest);

                    m_CreateItemConfirmationResponse = client[0].ODSUKCreateItem(createItemTypeRequest);
                    response = commonUtils.ObjectToXmlString(m_CreateItemConfirmationResponse);

                    MessageLog.AppendLine("------ Summary -------" + "</br>");
                    // Success is set only in this branch; a confirmation whose success value is
                    // null or empty leaves the result false even if an item code is logged below.
                    if (m_CreateItemConfirmationResponse.success != null && m_CreateItemConfirmationResponse.success.Any())
                    {
                        MessageLog.AppendLine("Success code :" + m_CreateItemConfirmationResponse.success + "</br>");
                        logger.Info("Success code :" + m_CreateItemConfirmationResponse.success);
                        CreateItemResponse.Success = true;
                    }
                    if (m_CreateItemConfirmationResponse.ItemCode != null && m_CreateItemConfirmationResponse.ItemCode.Any())
                    {
                        MessageLog.AppendLine("Item Code Created :" + m_CreateItemConfirmationResponse.ItemCode + "</br>");
                        logger.Info("Item Code Created ::" + m_CreateItemConfirmationResponse.ItemCode);
                    }
                }
            }
            catch (FaultException ex)
            {
                // Clearing the message first means a fault without a "reason" element returns an
                // empty message.
                CreateItemResponse.Message = "";
                MessageFault mf = ex.CreateMessageFault();
                if (mf.HasDetail == true)
                {
                    using (System.Xml.XmlDictionaryReader dictReader = mf.GetReaderAtDetailContents())
                    {
                        // The scan walks the fault detail node by node. At the first element named
                        // "reason" it reads that element's text, records it and stops. Any other
                        // node is skipped with Read, and end elements are consumed with
                        // ReadEndElement so the loop keeps moving until EOF.
                        while (!dictReader.EOF)
                        {
                            if (dictReader.NodeType != System.Xml.XmlNodeType.EndElement)
                            {
                                string ElementName = dictReader.LocalName;
                                if (!string.IsNullOrEmpty(ElementName) && ElementName == "reason")
                                {
                                    string readString = dictReader.ReadElementString();
                                    logger.Error("Error : " + readString + "");
                                    CreateItemResponse.Message = "Error on Creating Item : " + ConfiguredPartNo + "  : " + readString + "";
                                    MessageLog.AppendLine("<b style='color: red;'>Error on Creating Item : " + ConfiguredPartNo + " : " + readString + "</b></br>");
                                    // The FAILED status is set only on this path, when the fault
                                    // carries a reason.
                                    dataExchange.Status = Domain.Enums.DataExchangeStatusType.FAILED;
                                    break;
                                }
                                dictReader.Read();
                            }
                            else
                            {
                                dictReader.ReadEndElement();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Other exceptions put their text in ResponseMessage rather than Message and leave
                // the exchange status as it was.
                CreateItemResponse.ResponseMessage = "System Error at CreateItem Method " + ex.ToString();
            }
            finally
            {
                //Initiate with new data context
                var nordemexDbContext = GetNORDEMEXDbContext();
                dataExchangeRepository = new DataExchangeRepository(nordemexDbContext);
                dataExchangeAuditRepository = new DataExchangeAuditRepository(nordemexDbContext);
                serviceConfigurationRepository = new ServiceConfigurationRepository(nordemexDbContext);
                dataExchangeMessageRepository = new DataExchangeMessageRepository(nordemexDbContext);
                systemConfigurationRepository = new SystemConfigurationRepository(nordemexDbContext);

                try
                {
                    // The added, updated, deleted and failed counters are all written as zero for
                    // this exchange.
                    dataExchange.Added = 0;
                    dataExchange.Updated = 0;
                    dataExchange.Deleted = 0;
                    dataExchange.Failed = 0;

                    string msgLog = MessageLog.ToString();
                    // The log text is passed by reference, so the utility can change it. The
                    // outcome, both XML strings and a time window ending now are stored against
                    // the exchange through the fresh repositories.
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(CreateItemResponse.Success, serviceConfiguration, request, response, startDate, DateTime.Now, dataExchange, ref msgLog, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, null, true);
                    // After Clear the builder is empty, so the check below is true whenever msgLog
                    // is non-empty, and the builder is refilled with the possibly modified log
                    // text.
                    MessageLog.Clear();
                    if (MessageLog.ToString() != msgLog)
                        MessageLog.AppendLine(msgLog);

                }
                catch (EntityException exEntityException)
                {
                    // A database failure while persisting turns even a confirmed creation into
                    // Success false, and the exception is logged and appended to MessageLog.
                    logger.Error("Database operation failed : " + exEntityException);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + exEntityException + "</b></br>");
                    CreateItemResponse.Success = false;
                }
            }

            return CreateItemResponse;
        }

        /// <summary>
        /// Builds the item part of the request only; no remote call is made. Every descriptive
        /// field is copied from the first detail row, and the flags written as literals are fixed
        /// whatever that row holds. An empty or null array throws when indexed, which is caught and
        /// returned as Success false with the exception text.
        /// </summary>
        private Response CreateItem(string ConfiguredPartNo, string ForeignName, GetItemDetailsResponseTypeRow[] itemDetailRow)
        {
            Response Response = new Response { Success = false };
            try
            {
                createItemTypeItemRequest = new CreateItemTypeItem()
                {
                    ItemCode = ConfiguredPartNo,
                    ItemName = itemDetailRow[0].ItemName,
                    ForeignName = ForeignName,
                    ItmsGrpCod = itemDetailRow[0].ItemsGroupCode,
                    VatGourpSa = itemDetailRow[0].SalesVatGroup,
                    VATLiable = itemDetailRow[0].VatLiable,
                    PrchseItem = "Y",
                    SellItem = "Y",
                    InvntItem = "Y",
                    SWght1Unit = itemDetailRow[0].SalesUnitWeight,
                    CardCode = itemDetailRow[0].MainSupplier,
                    TreeType = itemDetailRow[0].TreeType,
                    AssetItem = itemDetailRow[0].AssetItem,
                    FirmCode = itemDetailRow[0].Manufacturer,
                    ManSerNum = itemDetailRow[0].ManageSerialNumbers,
                    ManBtchNum = itemDetailRow[0].ManageBatchNumbers,
                    validFor = "Y",
                    frozenFor = itemDetailRow[0].Frozen,
                    VatGroupPu = itemDetailRow[0].PurchaseVATGroup,
                    GLMethod = itemDetailRow[0].GLMethod,
                    TaxType = itemDetailRow[0].TaxType,
                    ByWh = "Y",
                    BlockOut = itemDetailRow[0].ForceSelectionOfSerialNumber,
                    ManOutOnly = itemDetailRow[0].ManageSerialNumbersOnReleaseOnly,
                    WTLiable = itemDetailRow[0].WTLiable,
                    EvalSystem = itemDetailRow[0].CostAccountingMethod,
                    IndirctTax = itemDetailRow[0].IndirectTax,
                    IssueMthd = itemDetailRow[0].IssueMethod,
                    MngMethod = itemDetailRow[0].SRIAndBatchManageMethod,
                    Phantom = itemDetailRow[0].IsPhantom,
                    PlaningSys = itemDetailRow[0].PlanningSystem,
                    PrcrmntMtd = itemDetailRow[0].ProcurementMethod,
                    ItemType = itemDetailRow[0].ItemType,
                    ItemClass = itemDetailRow[0].ItemClass,
                    ProductSrc = itemDetailRow[0].ProductSource,
                    ManOutOnly1 = itemDetailRow[0].AutoCreateSerialNumbersOnRelease,
                    Series = itemDetailRow[0].Series,
                    U_ODSUK_CanBeSold = "N",
                    U_ODSUK_GenericYesNo = "N",
                    U_ODSUK_ItemActive = "N",
                    U_ODSUK_SendToEcom = "N"
                };

                Response.Success = true;
            }
            catch (Exception ex)
            {
                Response.ResponseMessage = "System Error at CreateItem Method " + ex.ToString();
            }
            return Response;
        }

        /// <summary>
        /// Collapses the price rows into one entry per price list by summing their prices, then
        /// copies the entries into createitemPriceRowsRequest in first-seen order. For example,
        /// rows (list "1", 10), (list "2", 5), (list "1", 2.5) give two rows: list 1 at 12.5, then
        /// list 2 at 5.
        /// </summary>
        private Response CreateItemPrices(GetItemPricesResponseTypeRow[] optionItemPriceRows)
        {
            List<CommonClasses.ProductBuildPriceList> itemPriceList = new List<CommonClasses.ProductBuildPriceList>();
            Response Response = new Response { Success = false };
            try
            {
                // A null array makes this loop throw, which the catch below turns into Success
                // false.
                foreach (var prices in optionItemPriceRows)
                {
                    // The price-list text is converted on each comparison; a non-numeric value
                    // throws a FormatException, which is caught below, and CreateItemInSAP then
                    // stops before sending.
                    var itemprice = itemPriceList.FirstOrDefault(bp => bp.PriceList == Convert.ToInt32(prices.PriceList));
                    if (itemprice == null)
                    {
                        var priceListItem = new CommonClasses.ProductBuildPriceList
                        {
                            PriceList = Convert.ToInt32(prices.PriceList),
                            Price = Convert.ToDecimal(prices.Price)
                        };
                        itemPriceList.Add(priceListItem);
                    }
                    else
                    {
                        itemprice.Price = itemprice.Price + Convert.ToDecimal(prices.Price);
                    }
                }

                int i = 0;
                // The array is sized to the number of distinct price lists, so an empty input
                // gives an empty array and still reports success.
                createitemPriceRowsRequest = new CreateItemTypeRow[itemPriceList.Count()];
                foreach (var prices in itemPriceList)
                {
                    createitemPriceRowsRequest[i] = new CreateItemTypeRow();
                    createitemPriceRowsRequest[i].Price = prices.Price;
                    createitemPriceRowsRequest[i].PriceList = prices.PriceList;
                    i++;
                }

                Response.Success = true;
            }
            catch (Exception ex)
            {
                Response.ResponseMessage = "System Error at CreateItemPrices Method " + ex.ToString();
            }
            return Response;
        }
    }
}
