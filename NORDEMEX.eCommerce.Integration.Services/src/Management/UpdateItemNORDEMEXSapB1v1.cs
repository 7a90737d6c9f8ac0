/*
 * Pushes an item, built from an existing item's details and a set of option prices, to the remote
 * ERP UpdateItem operation and records the attempt as a data-exchange entry. UpdateItemInSAP first
 * checks the "UpdateItems" service configuration and inserts an in-progress DataExchange row. It
 * then calls UpdateItem and UpdateItemPrices, which fill instance fields for the item header and
 * price rows. Those fields are combined into one request with the company code read in the
 * constructor. After the call, the finally block hands the request and reply XML, the success flag
 * and the MessageLog text to CommonUtils to update the exchange record and the configuration. The
 * two builders must run before the request is assembled, since they share state only through those
 * fields.
 */
using NORDEMEX.eCommerce.Domain;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Utils;
using System;
using System.Collections.Generic;
using System.Data.Entity.Core;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Xml;
using log4net;
using System.ServiceModel.Channels;
using static NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    class UpdateItemNORDEMEXSapB1v1 : ManagementBase
    {
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        /// <summary>
        /// Starts as an empty object and is replaced by the service reply, so it is not null before
        /// the first call, though the service can still return null.
        /// </summary>
        public ConfirmationUpdateItemType m_UpdateItemConfirmationResponse { get; set; }
        private readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Filled by UpdateItem and UpdateItemPrices and read when the request is assembled; they
        /// stay on the instance between calls.
        /// </summary>
        UpdateItemTypeItem updateItemTypeItemRequest = null;
        UpdateItemType updateItemTypeRequest = null;
        UpdateItemTypeRow[] createitemPriceRowsRequest = null;
        string companyCode = "";

        #region Constructor
        public UpdateItemNORDEMEXSapB1v1(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            m_UpdateItemConfirmationResponse = new ConfirmationUpdateItemType();

            // All five repositories share this one context, so the DataExchange row added here and
            // the later audit and configuration updates go through the same context.
            var context = GetNORDEMEXDbContext();
            serviceConfigurationRepository = new ServiceConfigurationRepository(context);
            dataExchangeRepository = new DataExchangeRepository(context);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(context);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(context);
            systemConfigurationRepository = new SystemConfigurationRepository(context);
            // The company code is read once, so a configuration change after construction is not
            // seen by this instance.
            companyCode = GetCompanyCode(systemConfigurationRepository);
        }
        #endregion

        #region UpdateItemInSAP
        /// <summary>
        /// Returns failure with a message when no UpdateItems configuration exists, and success
        /// without any remote call or exchange record when it is disabled; otherwise it records the
        /// attempt and sends one combined item-and-prices request.
        /// </summary>
        public Response UpdateItemInSAP(string ConfiguredPartNo, string ForeignName, GetItemDetailsResponseTypeRow[] itemDetailRow, GetItemPricesResponseTypeRow[] optionItemPriceRows, int orderId)
        {
            var response = new Response();

            response.Success = false;
            // This value reaches the finally block only if the try block throws before the
            // configuration's last update time is read.
            var startDate = new DateTime(1900, 1, 1);
            DataExchange dataExchange = null;
            string requestText = string.Empty;
            string responseText = string.Empty;

            // ServiceType is matched case-insensitively through ToUpper, ServiceName exactly; if
            // several rows match, the first one returned is used.
            var serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.ServiceType.ToUpper() == "SAPB1" && sc.ServiceName == "UpdateItems");
            if (serviceConfiguration == null)
            {
                response.Message = "No Service Configuration for UpdateItems. Please check service configuration.";
                return response;
            }
            else if (!serviceConfiguration.Enabled)
            {
                // A disabled configuration counts as success, and nothing is written to the
                // exchange tables.
                response.Success = true;
                return response;
            }

            try
            {
                var commonUtils = GetCommonUtils();
                startDate = serviceConfiguration.LatestServiceUpdateDateTimeStamp;
                dataExchange = new DataExchange();
                dataExchange.Status = DataExchangeStatusType.InProgress;
                dataExchange.FailedAttempts = 0;
                dataExchange.DateTimeStamp = DateTime.Now;
                // The last-update stamp is read from the ExportItems/SAPB1 configuration, not from
                // the UpdateItems configuration found above.
                dataExchange.LastUpdateTimeStamp = commonUtils.GetLastUpdateDateServiceConfiguration("ExportItems", "SAPB1");
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchange.OrderId = orderId;
                dataExchangeRepository.Add(dataExchange);
                // The row is saved before the remote call so that the finally block has a
                // persisted exchange to update whatever the outcome.
                dataExchangeRepository.SaveChanges();

                NORDEMEXSapB1v1ServiceIntegation nordemexServiceConfiguration = GetSapServiceIntegration();
                ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient serviceSequence = null;
                serviceSequence = nordemexServiceConfiguration.GetNORDEMEXServiceReference();
                // With no client, no request is sent, Success stays false and the finally block
                // still records the exchange.
                if (serviceSequence != null)
                {
                    var r = new Response() { Success = false };
                    // Returning r here still runs the finally block, which records the exchange
                    // using the outer response's Success (false at this point), while the caller
                    // receives r with its ResponseMessage.
                    r = UpdateItem(ConfiguredPartNo, ForeignName, itemDetailRow);
                    if (!r.Success)
                    {
                        return r;
                    }
                    r = UpdateItemPrices(optionItemPriceRows);
                    if (!r.Success)
                    {
                        return r;
                    }
                    updateItemTypeRequest = new UpdateItemType() { Item = updateItemTypeItemRequest, ItemPrices = createitemPriceRowsRequest, Company = companyCode };

                    //Response Writer
                    CommonUtils commonutlity = GetCommonUtils();
                    // requestText and responseText feed the audit in the finally block; if the
                    // call throws, responseText stays empty.
                    requestText = commonutlity.ObjectToXmlString(updateItemTypeRequest);
                    m_UpdateItemConfirmationResponse = serviceSequence.ODSUKUpdateItem(updateItemTypeRequest);
                    responseText = commonutlity.ObjectToXmlString(m_UpdateItemConfirmationResponse);
                    MessageLog.AppendLine("------ Summary -------</br>");

                    // Success depends only on the reply's success field being non-empty; ItemCode
                    // is only logged.
                    if (m_UpdateItemConfirmationResponse.success != null && m_UpdateItemConfirmationResponse.success.Any())
                    {
                        MessageLog.AppendLine("Success code :" + m_UpdateItemConfirmationResponse.success + "</br>");
                        logger.Info("Success code :" + m_UpdateItemConfirmationResponse.success);
                        response.Success = true;
                    }
                    if (m_UpdateItemConfirmationResponse.ItemCode != null && m_UpdateItemConfirmationResponse.ItemCode.Any())
                    {
                        MessageLog.AppendLine("Item Code Created :" + m_UpdateItemConfirmationResponse.ItemCode + "</br>");
                        logger.Info("Item Code Created ::" + m_UpdateItemConfirmationResponse.ItemCode);
                    }
                }
            }
            catch (FaultException ex)
            {
                response.Message = "";
                // The fault detail is scanned until the first "reason" element, whose text becomes
                // the message and marks the exchange Failed; end elements are consumed with
                // ReadEndElement and other nodes are stepped over with Read.
                MessageFault mf = ex.CreateMessageFault();
                if (mf.HasDetail)
                {
                    using (XmlDictionaryReader reader = mf.GetReaderAtDetailContents())
                    {
                        while (!reader.EOF)
                        {
                            if (reader.NodeType != XmlNodeType.EndElement)
                            {
                                string localName = reader.LocalName;
                                if (!string.IsNullOrEmpty(localName))
                                {
                                    if (localName == "reason")
                                    {
                                        string errorMessage = reader.ReadElementString();
                                        logger.Error("Error : " + errorMessage);
                                        response.Message = "Error on Creating Item : " + ConfiguredPartNo + "  : " + errorMessage;
                                        MessageLog.AppendLine("<b style='color: red;'>Error on Creating Item : " + ConfiguredPartNo + " : " + errorMessage + "</b></br>");
                                        // This is the only path that sets Failed directly; every
                                        // other outcome is recorded from response.Success by the
                                        // helper in the finally block.
                                        dataExchange.Status = DataExchangeStatusType.Failed;
                                        break;
                                    }
                                }
                                reader.Read();
                            }
                            else
                            {
                                reader.ReadEndElement();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // General errors go only to ResponseMessage, not to MessageLog, so the stored
                // exchange log does not contain them.
                response.ResponseMessage = "System Error at UpdateItem Method " + ex.ToString();
            }
            finally
            {
                {
                    try
                    {
                        // The counters are always zero here; the result is carried by the success
                        // flag passed to the helper.
                        dataExchange.Added = 0;
                        dataExchange.Updated = 0;
                        dataExchange.Deleted = 0;
                        dataExchange.Failed = 0;

                        string reqest = MessageLog.ToString();

                        // The log text is passed by ref so the helper can change it; MessageLog is
                        // then replaced with the returned text.
                        GetCommonUtils().UpdateSystemConfigurationAndDataExchange(response.Success, serviceConfiguration, requestText, responseText, startDate, DateTime.Now, dataExchange, ref reqest,
                            dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository,
                            dataExchangeMessageRepository, null, true);

                        MessageLog.Clear();
                        // Right after Clear the builder is empty, so this appends whenever the
                        // returned text is non-empty.
                        if (MessageLog.ToString() != reqest)
                            MessageLog.AppendLine(reqest);
                    }
                    catch (EntityException ex)
                    {
                        // A database failure while recording makes the call report failure even if
                        // the remote update succeeded.
                        logger.Error("Database operation failed : " + ex);
                        MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + ex + "</b></br>");
                        response.Success = false;
                    }
                }
            }
            return response;
        }
        #endregion

        #region Private Methods

        #region UpdateItem
        /// <summary>
        /// Builds the item header from the first detail row only, fixing purchase, sales,
        /// inventory, validFor and ByWh to "Y" and the four U_ODSUK flags to "N"; a null or empty
        /// array throws and is returned as a failed Response.
        /// </summary>
        private Response UpdateItem(string ConfiguredPartNo, string ForeignName, GetItemDetailsResponseTypeRow[] itemDetailRow)
        {
            var response = new Response();
            response.Success = false;
            try
            {
                updateItemTypeItemRequest = new UpdateItemTypeItem()
                {
                    ItemCode = ConfiguredPartNo,
                    ForeignName = ForeignName,
                    ItemName = itemDetailRow[0].ItemName,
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
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.ResponseMessage = "System Error at UpdateItem Method " + ex.ToString();
            }
            return response;
        }
        #endregion

        #region UpdateItemPrices
        /// <summary>
        /// Sums the option prices per price list into one row each; for example, rows (1, 10.00),
        /// (1, 2.50) and (2, 5) give list 1 = 12.50 and list 2 = 5. Non-numeric text or a null
        /// array throws inside the try and yields a failed Response.
        /// </summary>
        private Response UpdateItemPrices(GetItemPricesResponseTypeRow[] optionItemPriceRows)
        {
            List<ProductBuildPriceList> productBuildPriceLists = new List<ProductBuildPriceList>();
            Response response = new Response();
            response.Success = false;
            try
            {
                foreach (var prices in optionItemPriceRows)
                {
                    // A linear search per row keeps price lists in order of first appearance.
                    ProductBuildPriceList productBuildPriceList = productBuildPriceLists.FirstOrDefault(bp => bp.PriceList == Convert.ToInt32(prices.PriceList));
                    if (productBuildPriceList == null)
                    {
                        var newProductBuildPriceList = new ProductBuildPriceList() { PriceList = Convert.ToInt32(prices.PriceList), Price = Convert.ToDecimal(prices.Price) };
                        productBuildPriceLists.Add(newProductBuildPriceList);
                    }
                    else
                    {
                        productBuildPriceList.Price += Convert.ToDecimal(prices.Price);
                    }

                }

                var itemPriceRow = 0;
                // The array is sized to the number of distinct price lists, so the request carries
                // exactly one row per list.
                createitemPriceRowsRequest = new UpdateItemTypeRow[productBuildPriceLists.Count()];

                foreach (var item in productBuildPriceLists)
                {
                    createitemPriceRowsRequest[itemPriceRow] = new UpdateItemTypeRow();
                    createitemPriceRowsRequest[itemPriceRow].Price = item.Price;
                    createitemPriceRowsRequest[itemPriceRow].PriceList = item.PriceList;
                    itemPriceRow++;

                }
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.ResponseMessage = "System Error at UpdateItemPrices Method " + ex.ToString();
            }
            return response;
        }

        #endregion
        #endregion
    }
}
