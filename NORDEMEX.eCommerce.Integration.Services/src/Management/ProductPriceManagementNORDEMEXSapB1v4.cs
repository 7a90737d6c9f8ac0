/*
 * Imports price-list rows from a remote SOAP service into the database, one page per pass of a
 * loop. A run first has to pass three guards: the service configuration must be enabled, the job
 * must be due, and no other open DataExchange row may exist for it. In reset mode it also deletes
 * stored customer prices and pointers through raw SQL before the loop. Each page records an Open
 * DataExchange row, fetches and sorts rows (or deserializes a supplied XML reply), and saves each
 * row in its own context and transaction. It then writes counts and audit data in a finally block.
 * After a reset, pointers are reimported from a fixed start date and B2C prices are rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using NORDEMEX.eCommerce.Domain;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using static NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;
using System.ServiceModel;
using System.Web.Services.Protocols;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
	internal class ProductPriceManagementNORDEMEXSapB1v4 : ManagementBase
	{
        /// <summary>
        /// Built on the constructor's context and rebuilt on a fresh context in every page's
        /// finally block; it holds the Open DataExchange row that blocks overlapping runs.
        /// </summary>
        private IDataExchangeRepository dataExchangeRepository { get; set; }

        /// <summary>
        /// Used for the opening configuration lookup, the ImportUsersV3 check and the post-loop
        /// flag change; replaced in each page's finally block.
        /// </summary>
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }

        /// <summary>
        /// This and the following repositories up to the promotion price offer type are left unset
        /// by the constructor; each imported row assigns them again on that row's own context.
        /// </summary>
        private IPriceListRepository priceListRespository { get; set; }

        private IProductDetailRepository productDetailRepository { get; set; }

        private IProductBackOfficeLinkRepository productBOLinkRepository { get; set; }

        private ICurrencyRepository currencyRepository { get; set; }

        private IProductPriceRepository productPriceRepository { get; set; }

        private IECommerceControlRepository eCommerceControlRepository { get; set; }

        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }

        private IPriceDetailRepository priceDetailrepository { get; set; }

        private IPriceBreakRepository priceBreakRepository { get; set; }

        private ICompanyDetailRepository companyDetailRepository { get; set; }

        private IPromotionRepository promotionRepository { get; set; }

        private IPromotionHeaderRepository promotionHeaderRepository { get; set; }

        private IPromotionLineRepository promotionlineRepository { get; set; }

        private IPromotionTypeRepository promotionTypeRepository { get; set; }

        private IPromotionOfferTypeRepository promotionOfferTypeRepository { get; set; }

        private IPromotionPriceOfferTypeRepository promotionPriceOfferTypeRepository { get; set; }

        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }

        /// <summary>
        /// Created in the constructor, but each imported row replaces it with one bound to that
        /// row's transaction.
        /// </summary>
        private IPricePointerRepository pricePointerRepository { get; set; }

        /// <summary>
        /// Reassigned per row and again in each finally block; the next page reads the company code
        /// through it.
        /// </summary>
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }

        private IUnitOfMeasurementRepository unitOfMeasurementRepository { get; set; }

        /// <summary>
        /// Logger named after the declaring type, shared by every message written here.
        /// </summary>
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Holds the rows of the most recent page whose reply was not null; each such page
        /// overwrites it.
        /// </summary>
        public NORDEMEXSapB1v1.GetPriceListsResponseTypeV4Row[] m_getPriceListsResult { get; set; }

        /// <summary>
        /// Only the six repositories needed for guards, configuration and audit are created here,
        /// all on one shared context.
        /// </summary>
        public ProductPriceManagementNORDEMEXSapB1v4(string eCommerceConnectionString) : base(eCommerceConnectionString)
		{
            var context = GetNORDEMEXDbContext();
            this.dataExchangeRepository = new DataExchangeRepository(context);
            this.dataExchangeAuditRepository = new DataExchangeAuditRepository(context);
            this.serviceConfigurationRepository = new ServiceConfigurationRepository(context);
            this.dataExchangeMessageRepository = new DataExchangeMessageRepository(context);
            this.systemConfigurationRepository = new SystemConfigurationRepository(context);
            this.pricePointerRepository = new PricePointerRepository(context);
        }

        /// <summary>
        /// Returns a Response whose Success is true when the service is disabled, not due or
        /// already running. Otherwise it is true only if every page fetched and saved all its rows
        /// and its audit write succeeded. A non-null xmlRequest is deserialized as the service's
        /// reply instead of calling the service, and exactly one page is processed.
        /// </summary>
        public Helpers.Response ImportPriceListsV4(DateTime? fromDate, XDocument xmlRequest = null)
        {
            string strPriceListName = string.Empty;
            var response = new Helpers.Response();
            response.Success = false;
            // Only used to tell the first page from later ones.
            int pageNumber = 1;
            // Set only in reset mode; it triggers the pointer reimport and B2C price rebuild after
            // the loop.
            bool bToFetchPricePointers = false;
            // Accumulates success across pages, so one failed page keeps the final result false.
            bool bAllPagesSuccess = true;

            // ServiceType is matched case-insensitively, while ServiceName must match exactly.
            var serviceConfiguration = this.serviceConfigurationRepository.Query.FirstOrDefault(sc =>
                sc.Enabled == true &&
                sc.ServiceType.ToUpper() == "SAPB1" &&
                sc.ServiceName == "ImportPriceListV4");

            // A missing or disabled configuration is reported as a successful no-op, not as an
            // error.
            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("ImportPriceListV4 Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("ImportPriceListV4 Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            // GetJobRunTime decides from the configuration whether this run is due; a false result
            // also returns Success true.
            bool isValidTimeForServiceRun = GetCommonUtils().GetJobRunTime(serviceConfiguration);
            if (!isValidTimeForServiceRun)
            {
                response.Success = true;
                logger.Info("NotRun - ImportPriceListV4 Not Due to run yet.");
                MessageLog.AppendLine("NotRun - ImportPriceListV4 Not Due to run yet.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            // An Open DataExchange row for this configuration means another run is still in
            // progress.
            var dataExchangeRunning = this.dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.Open); // Check import price list service currently running
            if (dataExchangeRunning != null)
            {
                // Open rows older than one day are treated as abandoned. For example, a row
                // stamped 08:00 one day is removed at 09:00 the next day, and this run proceeds.
                if (dataExchangeRunning.DateTimeStamp.AddDays(1) < DateTime.Now) // if running over one day, deleting running record to run service.
                {
                    this.dataExchangeRepository.Delete(dataExchangeRunning);
                }
                else
                {
                    response.Success = true;
                    logger.Info("NotRun - ImportPriceListV4 still running.");
                    MessageLog.AppendLine("NotRun - ImportPriceListV4 still running.</br>");
                    response.Message = MessageLog.ToString();
                    return response;
                }
            }

            // Reset mode needs FetchRecordsByTypeFlag "U" (any case, trimmed) and LastUniqueId
            // exactly "1" after trimming.
            if (!string.IsNullOrEmpty(serviceConfiguration.FetchRecordsByTypeFlag) &&
                !string.IsNullOrEmpty(serviceConfiguration.LastUniqueId) &&
                serviceConfiguration.FetchRecordsByTypeFlag.ToUpper().Trim() == "U" &&
                serviceConfiguration.LastUniqueId.Trim() == "1")
            {
                bToFetchPricePointers = true;
                MessageLog.AppendLine("Started deleting all price pointers expect admin/superadmin/B2C users.</br>");
                // Clears Product_Customer_Price, then collects the anonymous B2C user ids from
                // System_Configuration, with non-numeric values becoming 0. It deletes pointers
                // for customers that are not type 'A' or 'C' users or those B2C users. Breaks,
                // details and lists no longer referenced by any pointer are then deleted, children
                // before parents. Lists with PriceType 'P' are excluded throughout.
                var command = @"
                Truncate table Product_Customer_Price
                                 
                DECLARE @Tbl_UserId TABLE ([UserId] [int] NOT NULL primary key)
                    Insert Into @Tbl_UserId (UserId) SELECT distinct CONVERT(INT, CASE WHEN ISNUMERIC(SystemConfigColumn2) = 1 THEN TRY_PARSE(SystemConfigColumn2 as int) ELSE 0 END) VAL 
                    FROM System_Configuration nolock WHERE SystemConfigType = 'B2CAnonymUserAccount'
   
                --Price_Pointer
                DELETE FROM Price_Pointer WHERE CustomerId NOT IN 
                (SELECT distinct CustomerLookupId FROM Users nolock WHERE 
                UserTypeFlag='A' OR UserTypeFlag='C' OR
                UserId IN (Select * from @Tbl_UserId))
                and PriceListId in (Select PriceListId from Price_List nolock where PriceType != 'P')
				--PriceBreak
                Delete from Price_Break where PriceDetailId in 
				(Select distinct PriceDetailId from Price_Detail noLock where PriceListId not in 
					(Select distinct PriceListId from Price_Pointer noLock)
                and PriceListId in (Select PriceListId from Price_List nolock where PriceType != 'P'))
                --PriceDetail
                Delete from Price_Detail where PriceListId not in (Select distinct PriceListId from Price_Pointer noLock)
                and PriceListId in (Select distinct PriceListId from Price_List nolock where PriceType != 'P')
                --Price_List
                Delete FROM Price_List WHERE PriceType !='P' and
                PriceListId not in (Select distinct PriceListId from Price_Pointer noLock)
                and PriceListId not in (select distinct PriceListId from Price_Detail noLock)";

                // Runs directly on the connection string, outside any Entity Framework context or
                // transaction.
                Connection.ExecuteCommandText(command, ECommerceConnectionString);
                MessageLog.AppendLine("Deleted all price pointers expect B2C users.</br>");
            }

            do
            {
                // Get data pages by page number.
                if (pageNumber != 1)
                {
                    // Only the first page honours the caller's fromDate; later pages fall back to
                    // the start point stored in the service configuration.
                    fromDate = null;
                }

                DataExchange dataExchange = null;
                string sRequestXml = string.Empty;
                string sResponseXml = string.Empty;
                NORDEMEXSapB1v1.GetPriceListsTypeV4 getPriceListsRequest = null;
                NORDEMEXSapB1v1.GetPriceListsResponseTypeV4 getPriceListsResponse = null;
                DateTime lastReconTime = new DateTime(1900, 1, 1);
                DateTime lastUpdateDateStamp = new DateTime(1900, 1, 1);
                // Captured at the start of each page and passed to the audit update as the run's
                // update stamp.
                lastUpdateDateStamp = DateTime.Now;
                bool serviceOperationSuccess = false;
                int insertCount = 0;
                int deleteCount = 0;
                int errorCount = 0;

                // Each page's log starts empty and is cleared again after being copied into
                // response.Message, so the returned message holds only the last page's log.
                MessageLog.Clear();
                try
                {
                    var myCommonUtils = GetCommonUtils();
                    // Starts from the stored reconciliation time and is advanced per row from
                    // ModifiedDate.
                    lastReconTime = serviceConfiguration.LatestServiceUpdateDateTimeStamp;
                    // The Open row is saved before the service call, so a concurrent run hitting
                    // the guard above stops until this page's finally block closes it.
                    dataExchange = new DataExchange();
                    dataExchange.Status = DataExchangeStatusType.Open;
                    dataExchange.FailedAttempts = 0;
                    dataExchange.DateTimeStamp = DateTime.Now;
                    dataExchange.LastUpdateTimeStamp = myCommonUtils.GetLastUpdateDateServiceConfiguration("ImportPriceListV4", "SAPB1");
                    dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                    this.dataExchangeRepository.Add(dataExchange);
                    this.dataExchangeRepository.SaveChanges();

                    NORDEMEXSapB1v1ServiceIntegation mySapIntegration = GetSapServiceIntegration();
                    ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient svcNORDEMEXService = null;
                    // A null client skips the whole fetch and counts the page as failed.
                    svcNORDEMEXService = mySapIntegration.GetNORDEMEXServiceReference();
                    if (svcNORDEMEXService != null)
                    {
                        try
                        {
                            // GetPriceLists                   
                            Int64 lastUniqueId = 0;
                            DateTime dFromDate = new DateTime(1900, 1, 1);
                            // In "U" mode the request carries the stored last unique id as
                            // FromPriceID, and UpdateDate stays 1900-01-01. In date mode
                            // FromPriceID is "0" and the date comes from fromDate or from the
                            // stored last update date.
                            if (serviceConfiguration.FetchRecordsByTypeFlag == "U")
                            {
                                lastUniqueId = myCommonUtils.GetLastUniqueIdServiceConfiguration("ImportPriceListV4", "SAPB1");
                            }
                            else
                            {
                                if (!fromDate.HasValue)
                                {
                                    dFromDate = myCommonUtils.GetLastUpdateDateServiceConfiguration("ImportPriceListV4", "SAPB1");
                                }
                                else
                                {
                                    dFromDate = fromDate.Value;
                                }
                            }

                            // The date is sent as text such as "1900-01-01 00:00:00.000".
                            getPriceListsRequest = new NORDEMEXSapB1v1.GetPriceListsTypeV4
                            {
                                UpdateDate = dFromDate.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                                Company = GetCompanyCode(systemConfigurationRepository),
                                FromPriceID = Convert.ToString(lastUniqueId)
                            };

                            if (xmlRequest != null)
                            {
                                // The supplied document is read as a reply, not a request, and its
                                // rows keep their given order because the sorting below is
                                // skipped.
                                var xSer = new System.Xml.Serialization.XmlSerializer(typeof(NORDEMEXSapB1v1.GetPriceListsResponseTypeV4));
                                var xmlString = xmlRequest.ToXmlDocument().InnerXml;
                                using (var reader = new System.IO.StringReader(xmlString))
                                {
                                    getPriceListsResponse = (NORDEMEXSapB1v1.GetPriceListsResponseTypeV4)xSer.Deserialize(reader);
                                }
                            }
                            else
                            {
                                getPriceListsResponse = svcNORDEMEXService.ODSUKGetPriceListsV4(getPriceListsRequest);
                                // Sorting keeps every row of one list and item together, ordered
                                // by quantity. The break-clearing logic below depends on this,
                                // because only the first row of each list and item may clear
                                // existing breaks. "U" mode orders by PriceListID and date mode by
                                // ModifiedDate.
                                if (serviceConfiguration.FetchRecordsByTypeFlag == "U")
                                    getPriceListsResponse.GetPriceListsResultV4 = getPriceListsResponse.GetPriceListsResultV4?.OrderBy(a => a.PriceListID).ThenBy(a => a.ListName).ThenBy(a => a.ItemCode).ThenBy(a => a.Qty).ToArray();
                                else
                                    getPriceListsResponse.GetPriceListsResultV4 = getPriceListsResponse.GetPriceListsResultV4?.OrderBy(a => a.ModifiedDate).ThenBy(a => a.ListName).ThenBy(a => a.ItemCode).ThenBy(a => a.Qty).ToArray();
                            }
                        }
                        catch (FaultException fExp)
                        {
                            // Throwed by WCF web service (Middleware)                            
                            serviceOperationSuccess = false;
                            // This error text survives as the audit response XML, because the
                            // finally block replaces sResponseXml only when a reply exists.
                            sResponseXml = "";
                            MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + fExp.Message + "</b></br>");
                            MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + fExp.Reason?.ToString() + "</b></br>");
                            logger.Error("SOAP Message Error : " + fExp.Message);
                            logger.Error("SOAP Message Reason : " + fExp.Reason?.ToString());
                            sResponseXml = "SOAP Error Message : " + fExp.Message + " , SOAP Error Reason : " + fExp.Reason?.ToString();
                            dataExchange.Status = DataExchangeStatusType.Failed;
                        }
                        catch (Exception e)
                        {
                            // Other errors leave the reply null, so the page falls into the
                            // null-reply branch and is counted as failed.
                            serviceOperationSuccess = false;
                            logger.Error("Failed GetPriceListsV4 request. " + e);
                            MessageLog.AppendLine("<b style='color: red;'>Failed GetPriceListsV4 request. " + e + "</b><br>");
                        }

                        if (getPriceListsResponse != null)
                        {
                            // The overall Success is overwritten in the finally block from the
                            // page result, so this value does not last.
                            response.Success = true;
                            m_getPriceListsResult = getPriceListsResponse.GetPriceListsResultV4;
                            // Starts true and is ANDed with each row's save result; one failed row
                            // fails the page.
                            serviceOperationSuccess = true;
                            List<string> lstPriceLists = new List<string>();
                            // The recommended retail price list name is read once per page and
                            // passed to every row save.
                            var recommendedretailPriceListName = GetRRPPriceListName(systemConfigurationRepository);

                            foreach (var result in getPriceListsResponse.GetPriceListsResultV4 ?? new NORDEMEXSapB1v1.GetPriceListsResponseTypeV4Row[0])
                            {
                                decimal qty = decimal.One;
                                if (!string.IsNullOrEmpty(result.Qty)) decimal.TryParse(result.Qty, out qty);
                                if (qty == decimal.Zero)
                                {
                                    qty = decimal.One;
                                }

                                bool bIsSaveSuccess = false;
                                strPriceListName = result.ListName;
                                // A fresh context and transaction per row means one bad row rolls
                                // back alone while earlier rows stay committed.
                                using (var context = GetNORDEMEXDbContext())
                                {
                                    using (var originalTransaction = context.Database.BeginTransaction())
                                    {
                                        context.Configuration.AutoDetectChangesEnabled = true;
                                        currencyRepository = new CurrencyRepository(context);
                                        priceListRespository = new PriceListRepository(context);
                                        productBOLinkRepository = new ProductBackOfficeLinkRepository(context);
                                        productDetailRepository = new ProductDetailRepository(context);
                                        productPriceRepository = new ProductPriceRepository(context);
                                        eCommerceControlRepository = new ECommerceControlRepository(context);
                                        priceDetailrepository = new PriceDetailRepository(context);
                                        priceBreakRepository = new PriceBreakRepository(context);
                                        companyDetailRepository = new CompanyDetailRepository(context);
                                        promotionRepository = new PromotionRepository(context);
                                        promotionHeaderRepository = new PromotionHeaderRepository(context);
                                        promotionlineRepository = new PromotionLineRepository(context);
                                        promotionTypeRepository = new PromotionTypeRepository(context);
                                        promotionOfferTypeRepository = new PromotionOfferTypeRepository(context);
                                        promotionPriceOfferTypeRepository = new PromotionPriceOfferTypeRepository(context);
                                        companyDetailRepository = new CompanyDetailRepository(context);
                                        systemConfigurationRepository = new SystemConfigurationRepository(context);
                                        pricePointerRepository = new PricePointerRepository(context);
                                        unitOfMeasurementRepository = new UnitOfMeasurementRepository(context);

                                        //B2B Website ModeType
                                        SystemConfiguration b2bModeTypeCodeSystemConfiguration =
                                            systemConfigurationRepository.Query.FirstOrDefault(s =>
                                           s.MainCategory == "ERP System Setup" &&
                                           s.SubCategory == "Back Office System Codes" &&
                                           s.SystemConfigType.ToUpper() == BackOfficeSystemCodesEnum.BackOfficeSystemCodes.ToUpper());
                                        // Without the back-office system code setting, the row is
                                        // neither saved nor counted as an error. Its transaction
                                        // is disposed uncommitted, but the page is still marked
                                        // failed.
                                        if (b2bModeTypeCodeSystemConfiguration == null)
                                        {
                                            MessageLog.AppendLine("<b style='color: red;'>Failed to identify back office code and value :" + BackOfficeSystemCodesEnum.BackOfficeSystemCodes + "</b><br>");
                                            logger.Error("Failed to identify back office code and value :" + BackOfficeSystemCodesEnum.BackOfficeSystemCodes);
                                            serviceOperationSuccess = false;
                                        }
                                        else
                                        {
                                            // Copies the row's text fields unchanged; parsing is
                                            // left to PriceListSave.
                                            CommonClasses.ManagementProductPrice ManagementProductPrice = new CommonClasses.ManagementProductPrice()
                                            {
                                                PriceListCurrency = result.PrimCurr,
                                                OnPromotionFrom = result.ValidFrom,
                                                OnPromotionTo = result.ValidTo,
                                                Price = result.Price,
                                                Quantity = result.Qty,
                                                PriceListName = result.ListName,
                                                ProductCode = result.ItemCode,
                                                ModifiedDate = result.ModifiedDate,
                                                UpdateType = result.UpdateType,
                                                PriceType = result.PriceType,
                                                UOMCode = result.UomCode
                                            };

                                            PriceListSave priceListSave = new PriceListSave(ECommerceConnectionString);
                                            string strError = "";
                                            bool bClearBreaks = false;
                                            // For price types "S" and "V", only the first row of a
                                            // list and item key within this page clears existing
                                            // breaks. For example, rows (L1, A, qty 1) and (L1, A,
                                            // qty 10) clear once and then add both breaks. Because
                                            // lstPriceLists is per page, the same key on a later
                                            // page clears again.
                                            if (ManagementProductPrice.PriceType == "S" || ManagementProductPrice.PriceType == "V")
                                            {
                                                bClearBreaks = !lstPriceLists.Any(priceList => priceList == ManagementProductPrice.PriceListName + ManagementProductPrice.ProductCode);
                                            }

                                            // "U" mode never clears breaks.
                                            if (serviceConfiguration.FetchRecordsByTypeFlag == "U")
                                                bClearBreaks = false;
                                            /* Save price list into the DB */
                                            SaveResult saveResult = priceListSave.SavePriceList(ManagementProductPrice, priceListRespository, currencyRepository,
                                                productDetailRepository, productBOLinkRepository, eCommerceControlRepository, priceDetailrepository, priceBreakRepository,
                                                companyDetailRepository, promotionRepository, promotionHeaderRepository, promotionlineRepository, promotionTypeRepository,
                                                promotionOfferTypeRepository, promotionPriceOfferTypeRepository, productPriceRepository, bClearBreaks, pricePointerRepository, unitOfMeasurementRepository, ref strError, recommendedretailPriceListName);

                                            if (!string.IsNullOrEmpty(strError))
                                            {
                                                MessageLog.AppendLine(strError);
                                                logger.Error(strError);
                                                strError = "";
                                            }

                                            // One row can raise both insertCount and deleteCount
                                            // when the save reports both flags.
                                            if (saveResult.bContinue)
                                            {
                                                originalTransaction.Commit();
                                                bIsSaveSuccess = true;
                                                if (saveResult.bAddedValue)
                                                    insertCount++;
                                                if (saveResult.bDeletedValue)
                                                    deleteCount++;
                                            }
                                            else
                                            {
                                                // Counted as failed and rolled back, so nothing from
                                                // this row persists.
                                                errorCount++;
                                                originalTransaction.Rollback();
                                                MessageLog.AppendLine("<b style='color: red;'>Failed to add  price details :" + result.ListName + ManagementProductPrice.ProductCode + "</b><br>");
                                                logger.Error("Failed to add promotion price details :" + result.ListName);
                                            }

                                            // The key is recorded even when the save failed, so a
                                            // later row of the same key will not clear breaks.
                                            bool isExist = lstPriceLists.Any(priceList => priceList == ManagementProductPrice.PriceListName + ManagementProductPrice.ProductCode);
                                            if (!isExist)
                                            {
                                                lstPriceLists.Add(ManagementProductPrice.PriceListName + ManagementProductPrice.ProductCode);
                                            }

                                            serviceOperationSuccess &= bIsSaveSuccess;
                                        }
                                    }
                                }

                                DateTime modifiedDate;
                                if (!string.IsNullOrEmpty(result.ModifiedDate) && DateTime.TryParse(result.ModifiedDate, out modifiedDate))
                                {
                                    // lastReconTime follows the last row that has a parsable
                                    // ModifiedDate.
                                    lastReconTime = modifiedDate;
                                }

                                // In "U" mode LastUniqueId only moves forward. With a stored value
                                // of "120", a row with PriceListID 125 sets it to "125", while a
                                // row with 118 leaves it. An unparsable PriceListID counts as 0.
                                if (serviceConfiguration.FetchRecordsByTypeFlag == "U")
                                {
                                    long next = 0;
                                    long.TryParse(result.PriceListID.ToString(), out next);
                                    long prev = 0;
                                    if (!string.IsNullOrEmpty(serviceConfiguration.LastUniqueId)) long.TryParse(serviceConfiguration.LastUniqueId.ToString(), out prev);
                                    if (prev <= next)
                                    {
                                        serviceConfiguration.LastUniqueId = next.ToString();
                                    }
                                }
                            }
                        }
                        else
                        {
                            serviceOperationSuccess = false;
                            MessageLog.AppendLine("<b style='color: red;'>Failed ImportPriceLists request. Reply is null.</b><br>");
                            logger.Error("Failed ImportPriceLists request. Reply is null.");
                        }

                        // When ImportUsersV3 is not enabled, pointers are imported after every
                        // page from here, with no dates.
                        var objSC = this.serviceConfigurationRepository.Query.FirstOrDefault(sc =>
                            sc.Enabled == true &&
                            sc.ServiceType.ToUpper() == "SAPB1" &&
                            sc.ServiceName == "ImportUsersV3");
                        if (objSC == null)
                        {
                            NORDEMEXSapB1v1Integration x = new NORDEMEXSapB1v1Integration(ECommerceConnectionString);
                            MessageLog.AppendLine("<b style='color: green;'>Started ImportPricePointers.</b></br>");
                            // The reply is used only to log completion; its success does not
                            // affect this page.
                            var response1 = x.ImportPricePointers(null, null, false);
                            if (response1 != null)
                            {
                                MessageLog.AppendLine("<b style='color: green;'>Completed running ImportPricePointers.</b><br>");
                            }
                        }
                    }
                    else
                    {
                        serviceOperationSuccess = false;
                        MessageLog.AppendLine("<b style='color: red;'>Failed to get the sap Service Reference. Please contact the administrator.</b><br>");
                        logger.Error("Failed to get the sap Service Reference. Please contact the administrator.");
                    }
                }
                catch (Exception ex)
                {
                    // Any failure outside the inner handlers marks the page failed; the finally
                    // block still records the audit.
                    serviceOperationSuccess = false;
                    MessageLog.AppendLine("<b style='color: red;'>" + ex + "</b><br>");
                    logger.Error("Exception :  " + ex);
                }
                finally
                {
                    // The audit is written through repositories on a new context, separate from
                    // the per-row contexts that are now disposed.
                    var context = GetNORDEMEXDbContext();
                    this.dataExchangeRepository = new DataExchangeRepository(context);
                    this.dataExchangeAuditRepository = new DataExchangeAuditRepository(context);
                    this.serviceConfigurationRepository = new ServiceConfigurationRepository(context);
                    this.dataExchangeMessageRepository = new DataExchangeMessageRepository(context);
                    this.systemConfigurationRepository = new SystemConfigurationRepository(context);

                    String strSummary = String.Empty;
                    strSummary += "------ Summary -------<br>";
                    strSummary += "<b style='color: green;'>Number of new records imported : " + insertCount.ToString() + "</b><br>";
                    strSummary += "<b style='color: green;'>Number of records deleted : " + deleteCount.ToString() + "</b><br>";
                    strSummary += "<b style='color: red;'>Number of new records failed to be imported : " + errorCount.ToString() + "</b><br>";
                    MessageLog.AppendLine(strSummary);
                    // Added after the summary was appended to MessageLog, so this line appears
                    // only in SummaryMessage, which holds the last page's counts.
                    strSummary += "Please check data exchange records for more details.<br>";
                    response.SummaryMessage = strSummary;

                    var myCommonUtils = GetCommonUtils();
                    if (getPriceListsRequest != null)
                    {
                        sRequestXml = myCommonUtils.ObjectToXmlString(getPriceListsRequest);
                    }

                    if (getPriceListsResponse != null)
                    {
                        sResponseXml = myCommonUtils.ObjectToXmlString(getPriceListsResponse);
                    }

                    try
                    {
                        // Updated is always 0 because row saves report only additions and
                        // deletions.
                        dataExchange.Added = insertCount;
                        dataExchange.Updated = 0;
                        dataExchange.Deleted = deleteCount; ;
                        dataExchange.Failed = errorCount;
                        string strMessageLog = MessageLog.ToString();
                        // Closes the DataExchange row and updates the service configuration with
                        // the success flag, stamps, XML and counts. The log text goes in by
                        // reference.
                        this.GetCommonUtils().UpdateSystemConfigurationAndDataExchange(serviceOperationSuccess,
                            serviceConfiguration, sRequestXml, sResponseXml, lastUpdateDateStamp, lastReconTime, dataExchange, ref strMessageLog,
                            dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository,
                            dataExchangeMessageRepository, systemConfigurationRepository, true);

                        // If the helper changed the log text, the whole returned text is appended,
                        // so the log then holds the original text followed by the changed copy.
                        if (this.MessageLog.ToString() != strMessageLog)
                            this.MessageLog.AppendLine(strMessageLog);
                    }
                    catch (System.Data.Entity.Core.EntityException entityException)
                    {
                        logger.Error("Database operation failed : " + entityException);
                        MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + entityException + "</b></br>");
                        response.Success = false;
                        bAllPagesSuccess = false;
                    }

                    // Success stays false once any page or its database write has failed.
                    bAllPagesSuccess &= serviceOperationSuccess;
                    // This is where the final Success value is set for each page.
                    response.Success = bAllPagesSuccess;
                    response.Message = MessageLog.ToString();
                    MessageLog.Clear();
                }

                // Break from looping if getData returns null or error.
                if (xmlRequest != null || getPriceListsResponse == null || getPriceListsResponse.GetPriceListsResultV4 == null ||
                    getPriceListsResponse.GetPriceListsResultV4.Count() == 0)
                {
                    break;
                }

                pageNumber++;

            } while (true);

            // After a reset, the configuration is reloaded through the repository built in the
            // last finally block, and its flag is set to "D". Later runs then use date mode and do
            // not repeat the reset.
            if (bToFetchPricePointers)
            {
                var sc = this.serviceConfigurationRepository.Query.FirstOrDefault(s => s.Id == serviceConfiguration.Id);
                sc.FetchRecordsByTypeFlag = "D";
                this.serviceConfigurationRepository.SaveChanges();

                MessageLog.AppendLine("<b style='color: green;'>Started running ImportPricePointers from 1985-01-01.</b></br>");
                NORDEMEXSapB1v1Integration x = new NORDEMEXSapB1v1Integration(ECommerceConnectionString);
                // Reimports all pointers from 1985-01-01, with the reset flag passed through.
                // Messages from here on are appended after the last page cleared the log, so they
                // do not reach response.Message.
                var response1 = x.ImportPricePointers(Convert.ToDateTime("1985-01-01"), null, bToFetchPricePointers);
                if (response1 != null)
                {
                    // An empty SapResult is reported with the reply's message in red.
                    if (response1.SapResult.Any()) MessageLog.AppendLine("<b style='color: green;'>Completed running ImportPricePointers.</b></br>");
                    else MessageLog.AppendLine("<b style='color: red;'>ImportPricePointers : " + response1.Message + ".</b></br>");
                }

                MessageLog.AppendLine("<b style='color: green;'>Started creating product prices for B2CUsers.</b></br>");
                var nordemexTasksIntegration = GetNORDEMEXTasksIntegration(ECommerceConnectionString);
                // Rebuilds product prices for B2C users, with the reset flag passed along.
                var responseB2CUsers = nordemexTasksIntegration.UpdateProductPriceB2CUsers(bToFetchPricePointers);
                if (responseB2CUsers != null)
                {
                    if (responseB2CUsers.Success) MessageLog.AppendLine("<b style='color: green;'>Updated product prices for B2CUsers.</b></br>");
                    else MessageLog.AppendLine("<b style='color: red;'>UpdateProductPriceB2CUsers : " + responseB2CUsers.Message + ".</b></br>");
                }
            }

            // Holds the last page's message and summary, and the combined success of all pages.
            return response;
        }
    }
}
