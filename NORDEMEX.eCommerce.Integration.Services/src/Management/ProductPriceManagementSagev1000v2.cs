/*
 * Imports price lists from Sage 1000 v2 into the eCommerce database in batches driven by an
 * update-date watermark. Each pass of ImportPriceLists checks that the service is enabled and, on
 * the first pass only, that it is due to run. It then refuses to start while a recent Processing
 * DataExchange row exists for the configuration, records its own Processing row, and calls
 * GetPriceLists. Every returned row is saved through PriceListSave in its own database context and
 * transaction, while added, updated and failed counts and the newest ModifiedDate are tracked. A
 * finally block writes the summary and stores the new watermark and DataExchange state through
 * CommonUtils. The loop repeats while a reply still holds rows, so later passes pick up from the
 * stored watermark.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using log4net;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.Common.Domain;
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    class ProductPriceManagementSagev1000v2 : ManagementBase
    {
        #region // Private Properties //

        /// <summary>
        /// The first five repositories in this list are built on the constructor's context and
        /// rebuilt in the finally block on a fresh one. The rest are created only per row inside
        /// the import loop, so they stay null until a row is processed.
        /// </summary>
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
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
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        private IPricePointerRepository pricePointerRepository { get; set; }
        private IUnitOfMeasurementRepository unitOfMeasurementRepository { get; set; }

        #endregion

        #region // Public Properties //

        /// <summary>
        /// Holds GetPriceListsResult from the most recent non-null reply. It is overwritten on each
        /// pass that gets one.
        /// </summary>
        public Sage1000v2.ArrayOfGetPriceListsResponseTypeRowRow[] m_getPriceListsResult { get; set; }

        #endregion

        private readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Only the repositories needed before the Sage call are created here, all sharing one
        /// context.
        /// </summary>
        public ProductPriceManagementSagev1000v2(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            NORDEMEXDbContext dbContext = GetNORDEMEXDbContext();
            dataExchangeRepository = new DataExchangeRepository(dbContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
            serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
            systemConfigurationRepository = new SystemConfigurationRepository(dbContext);
        }

        #region // Public Functions //

            /// <summary>
            /// Returns the Response of the last pass run, because every pass overwrites Success,
            /// Message and SummaryMessage. fromDate applies only to the first pass. When it is
            /// null, the stored last-update date is used instead.
            /// </summary>
            public Helpers.Response ImportPriceLists(DateTime? fromDate)
            {
            ServiceConfiguration serviceConfiguration;
            string m_BranchPlant = string.Empty;
            Helpers.Response ret = new Helpers.Response();
            ret.Success = false;
            // iLoop counts passes. It starts at 1 and grows only when a batch came back with rows.
            var iLoop = 1;
            while (true)
            {
                // From the second pass on, fromDate is cleared so the request uses the watermark
                // saved by the previous pass's finally block.
                if (iLoop != 1)
                    fromDate = default(DateTime?);

                DataExchange dataExchange = null;
                string xmlResponse = string.Empty;
                string xmlRequest = string.Empty;
                Sage1000v2.GetPriceListsType m_getPriceListsRequest = null;
                Sage1000v2.GetPriceListsResponseType m_getPriceListsResponse = null;
                DateTime latestServiceDateTime = new DateTime(1900, 01, 01);
                DateTime datewithTime = new DateTime(1900, 01, 01);
                // datewithTime marks the start of this pass and is handed to
                // UpdateSystemConfigurationAndDataExchange in the finally block.
                datewithTime = System.DateTime.Now;
                bool success = false;
                int AddedReocrds = 0;
                int UpdatedRecords = 0;
                int FailedRecords = 0;

                // clear all the errors captured
                MessageLog.Clear();

                // A missing configuration is not an error: the method returns at once with Success
                // true. On a later pass this replaces the earlier Message, since MessageLog was
                // just cleared.
                serviceConfiguration = serviceConfigurationRepository
                    .Query.Where(sc => sc.Enabled == true
                        && sc.ServiceType.ToUpper() == "Sagev1000v2"
                        && sc.ServiceName == "ImportPriceList")
                    .FirstOrDefault();

                if (serviceConfiguration == null)
                {
                    ret.Success = true;
                    logger.Info("ImportPriceList Not Enabled. Please check service configuration.");
                    MessageLog.AppendLine("ImportPriceList Not Enabled. Please check service configuration.</br>");
                    ret.Message = MessageLog.ToString();
                    return ret;
                }

                // The schedule is checked only on the first pass, so follow-up batches in the same
                // run start at once.
                if (iLoop == 1)
                {
                    Boolean bJobRunTime = GetCommonUtils().GetJobRunTime(serviceConfiguration);
                    if (!bJobRunTime)
                    {
                        ret.Success = true;
                        logger.Info("NotRun - ImportPriceList Not Due to run yet.");
                        MessageLog.AppendLine("NotRun - ImportPriceList Not Due to run yet.</br>");
                        ret.Message = MessageLog.ToString();
                        return ret;
                    }
                }

                // A Processing row for this configuration is taken to mean another import is still
                // active.
                var runningDataExchange = dataExchangeRepository
                        .Query.Where(d => d.ServiceConfigurationId == serviceConfiguration.Id
                         && d.Status == DataExchangeStatusType.Processing)
                        .FirstOrDefault();

                if (runningDataExchange != null)
                {
                    // A Processing row older than one day is treated as abandoned and deleted. For
                    // example, a row stamped 25 hours ago is removed and the import goes ahead,
                    // while one stamped 23 hours ago makes this call return with Success true and
                    // do nothing.
                    if (runningDataExchange.DateTimeStamp.AddDays(1) < System.DateTime.Now)
                    {
                        dataExchangeRepository.Delete(runningDataExchange);
                    }
                    else
                    {
                        ret.Success = true;
                        logger.Info("NotRun - ImportPriceList still running.");
                        MessageLog.AppendLine("NotRun - ImportPriceList still running.</br>");
                        ret.Message = MessageLog.ToString();
                        return ret;
                    }
                }

                try
                {
                    var commonUtils = GetCommonUtils();
                    // capture latest eCommerceServer DateTimeStamp
                    latestServiceDateTime = serviceConfiguration.LatestServiceUpdateDateTimeStamp;

                    // Capture data exchange - processing
                    dataExchange = new DataExchange();
                    // The Processing row is saved before the Sage call so a concurrent run sees it
                    // in the check above. The finally block later fills in its counts and final
                    // state.
                    dataExchange.Status = DataExchangeStatusType.Processing;
                    dataExchange.FailedAttempts = 0;
                    dataExchange.DateTimeStamp = DateTime.Now;
                    dataExchange.LastUpdateTimeStamp = commonUtils.GetLastUpdateDateServiceConfiguration("ImportPriceList", "Sagev1000v2");
                    dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                    dataExchangeRepository.Add(dataExchange);
                    dataExchangeRepository.SaveChanges();

                    Sagev1000v2ServiceIntegration sagev1000v2Integration = GetSagev1000v2Integration();
                    Sage1000v2.ServiceClient sage1000v2ServiceClient = null;

                    sage1000v2ServiceClient = sagev1000v2Integration.GetSage1000v2ServiceReference();

                    // Without a client, the pass is marked unsuccessful and no rows are processed.
                    if (sage1000v2ServiceClient != null)
                    {
                        try
                        {
                            DateTime date = new DateTime(1900, 01, 01);
                            // A caller-supplied date takes priority over the stored last-update
                            // date.
                            if (!fromDate.HasValue)
                            {
                                date = commonUtils.GetLastUpdateDateServiceConfiguration("ImportPriceList", "Sagev1000v2");
                            }
                            else
                            {
                                date = fromDate.Value;
                            }
                            // UpdateDate puts a space between date and time, and no separators
                            // inside the time. A time of 14:05:09.250 becomes "140509.250" after
                            // the date part.
                            m_getPriceListsRequest = new Sage1000v2.GetPriceListsType()
                            {
                                UpdateDate = date.ToString("yyyy-MM-dd HHmmss.fff")
                            };
                            m_getPriceListsResponse = sage1000v2ServiceClient.GetPriceLists(m_getPriceListsRequest);
                        }
                        catch (System.ServiceModel.FaultException ex)
                        {
                            // A SOAP fault marks the DataExchange Failed and keeps the fault text
                            // as xmlResponse. The response stays null, so the finally block saves
                            // that text as the response XML.
                            success = false;
                            xmlResponse = "";
                            MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex.Message + "</b></br>");
                            MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex.Reason?.ToString() + "</b></br>");
                            logger.Error("SOAP Message Error : " + ex.Message);
                            logger.Error("SOAP Message Reason : " + ex.Reason?.ToString());
                            xmlResponse = "SOAP Error Message : " + ex.Message + " , SOAP Error Reason : " + ex.Reason?.ToString();
                            dataExchange.Status = DataExchangeStatusType.Failed;
                        }
                        catch (System.Exception ex)
                        {
                            // Other exceptions leave the response null, and the pass then takes
                            // the "Reply is null" branch below.
                            logger.Error("Failed GetPriceLists request. " + ex);
                            MessageLog.AppendLine("<b style='color: red;'>Failed GetPriceLists request." + ex + "</b><br>");
                        }


                        if (m_getPriceListsResponse != null)
                        {
                            // This Success value is overwritten in the finally block by the pass's
                            // success flag.
                            ret.Success = true;

                            m_getPriceListsResult = m_getPriceListsResponse.GetPriceListsResult;

                            // success starts true for the batch. Each row's bResult is ANDed into
                            // it below, so a single failed row makes the whole pass unsuccessful.
                            success = true;

                            //Get RRP List code from SystemConfiguration table
                            RRPPriceList rrplistname = GetRRPPriceListName(systemConfigurationRepository);
                            
                            // An empty result array skips this loop, leaves success true, and
                            // later ends the outer loop.
                            foreach (var priceList in m_getPriceListsResponse.GetPriceListsResult)
                            {
                                bool bResult = false;
                                m_BranchPlant = priceList.PriceListName;

                                // Each row gets its own context and transaction. A failing row
                                // rolls back alone, and rows already committed stay saved.
                                using (NORDEMEXDbContext dbContext = GetNORDEMEXDbContext())
                                {
                                    using (var dbContextTransaction = dbContext.Database.BeginTransaction())
                                    {
                                        dbContext.Configuration.AutoDetectChangesEnabled = true;
                                        // The repositories are rebuilt on this row's context so
                                        // that PriceListSave writes inside the open transaction.
                                        // systemConfigurationRepository is replaced too, which is
                                        // why the finally block creates it again on a live
                                        // context.
                                        currencyRepository = new CurrencyRepository(dbContext);
                                        priceListRespository = new PriceListRepository(dbContext);
                                        productBOLinkRepository = new ProductBackOfficeLinkRepository(dbContext);
                                        productDetailRepository = new ProductDetailRepository(dbContext);
                                        productPriceRepository = new ProductPriceRepository(dbContext);
                                        eCommerceControlRepository = new ECommerceControlRepository(dbContext);
                                        priceDetailrepository = new PriceDetailRepository(dbContext);
                                        priceBreakRepository = new PriceBreakRepository(dbContext);
                                        companyDetailRepository = new CompanyDetailRepository(dbContext);

                                        promotionRepository = new PromotionRepository(dbContext);
                                        promotionHeaderRepository = new PromotionHeaderRepository(dbContext);
                                        promotionlineRepository = new PromotionLineRepository(dbContext);
                                        promotionTypeRepository = new PromotionTypeRepository(dbContext);
                                        promotionOfferTypeRepository = new PromotionOfferTypeRepository(dbContext);
                                        promotionPriceOfferTypeRepository = new PromotionPriceOfferTypeRepository(dbContext);
                                        companyDetailRepository = new CompanyDetailRepository(dbContext);
                                        systemConfigurationRepository = new SystemConfigurationRepository(dbContext);
                                        pricePointerRepository = new PricePointerRepository(dbContext);
                                        unitOfMeasurementRepository = new UnitOfMeasurementRepository(dbContext);

                                        // The back office code lookup runs for every row. If it is
                                        // missing, nothing is saved or committed, bResult stays
                                        // false, and the row is counted neither as added nor as
                                        // failed.
                                        SystemConfiguration systemConfiguration = systemConfigurationRepository.Query.Where(s => s.MainCategory == "ERP System Setup" && s.SubCategory == "Back Office System Codes" && s.SystemConfigType.ToUpper() == "Back Office System Codes".ToUpper()).FirstOrDefault();
                                        if (systemConfiguration == null)
                                        {
                                            MessageLog.AppendLine("<b style='color: red;'>Failed to identify back office code and value :Back Office System Codes</b><br>");
                                            logger.Error("Failed to identify back office code and value :Back Office System Codes");
                                            success = false;
                                        }
                                        else
                                        {
                                            // The reply row is copied field by field into
                                            // ManagementProductPrice, the shape PriceListSave
                                            // takes.
                                            ManagementProductPrice _price = new ManagementProductPrice()
                                            {
                                                PriceListCurrency = priceList.PriceListCurrency,
                                                OnPromotionFrom = priceList.OnPromotionFrom,
                                                OnPromotionTo = priceList.OnPromotionTo,
                                                Price = priceList.Price,
                                                PriceListName = priceList.PriceListName,
                                                ProductCode = priceList.ProductCode,
                                                ModifiedDate = priceList.ModifiedDate,
                                                UpdateType = priceList.UpdateType,
                                                PriceType = priceList.PriceType
                                            };
                                            PriceListSave priceListSave = new PriceListSave(this.ECommerceConnectionString);
                                            string msglog = "";
                                            // PriceListSave does the actual writes through the
                                            // supplied repositories. It returns flags through
                                            // SaveResult and any messages through msglog.
                                            SaveResult saveResult = priceListSave.SavePriceList(_price, priceListRespository
                                                                                    , currencyRepository, productDetailRepository
                                                                                    , productBOLinkRepository, eCommerceControlRepository
                                                                                    , priceDetailrepository, priceBreakRepository
                                                                                    , companyDetailRepository, promotionRepository
                                                                                    , promotionHeaderRepository, promotionlineRepository
                                                                                    , promotionTypeRepository, promotionOfferTypeRepository
                                                                                    , promotionPriceOfferTypeRepository, productPriceRepository, false
                                                                                    , pricePointerRepository, unitOfMeasurementRepository, ref msglog, rrplistname
                                                                                    );
                                            // Messages from PriceListSave are logged as errors
                                            // whether or not the row was saved.
                                            if (!string.IsNullOrEmpty(msglog))
                                            {
                                                MessageLog.AppendLine("<b style='color: red;'>" + msglog + "</b>");
                                                logger.Error(msglog);
                                                msglog = "";
                                            }
                                            // bContinue alone decides the commit. Added is checked
                                            // before updated, so a committed row flagged as
                                            // neither is not counted.
                                            if (saveResult.bContinue)
                                            {
                                                dbContextTransaction.Commit();
                                                bResult = true;

                                                if (saveResult.bAddedValue)
                                                {
                                                    AddedReocrds++;
                                                }
                                                else if (saveResult.bUpdatedValue)
                                                {
                                                    UpdatedRecords++;
                                                }
                                            }
                                            else
                                            {
                                                // A failed row is counted and rolled back, and the
                                                // loop moves on to the next row.
                                                FailedRecords++;
                                                dbContextTransaction.Rollback();
                                                MessageLog.AppendLine("<b style='color: red;'>Failed to addprice list details :" + priceList.PriceListName + " Product code : " + priceList.ProductCode + "</b><br>");
                                                logger.Error("Failed to addprice list details :" + priceList.PriceListName);
                                            }
                                            
                                        }
                                    }
                                }
                                // The watermark only moves to a later ModifiedDate; an
                                // unparsable one (DateTime.MinValue) leaves it where it is.
                                DateTime plmoddate = new DateTime(1900, 01, 01);
                                DateTime.TryParse(priceList.ModifiedDate, out plmoddate);
                                if (plmoddate > latestServiceDateTime) latestServiceDateTime = plmoddate;
                                // bResult is true only after a commit, so any row not committed
                                // makes the pass unsuccessful.
                                success = success && bResult;
                            }
                        }
                        else
                        {
                            // A null reply, including one after a caught exception, makes the pass
                            // unsuccessful, and the watermark stays at the stored value.
                            success = false;
                            MessageLog.AppendLine("<b style='color: red;'>Failed ImportPriceLists request. Reply is null.</b><br>");
                            logger.Error("Failed ImportPriceLists request. Reply is null.");
                        }

                        // If no enabled ImportUsers, ImportUsersV2 or ImportUsersV3 configuration
                        // exists, ImportPricePointers runs with no from-date after every pass,
                        // whatever that pass's outcome.
                        ServiceConfiguration serviceConfigurationUsers = serviceConfigurationRepository
                                .Query.Where(sc => sc.Enabled == true
                                    && sc.ServiceType.ToUpper() == "Sagev1000v2"
                                    && (sc.ServiceName == "ImportUsers" || sc.ServiceName == "ImportUsersV2" || sc.ServiceName == "ImportUsersV3"))
                                .FirstOrDefault();
                        if (serviceConfigurationUsers == null)
                        {
                            Sagev1000v2Integration sagev1000v2Integration2 = new Sagev1000v2Integration(this.ECommerceConnectionString);
                            MessageLog.AppendLine("<b style='color: green;'>Started ImportPricePointers.</b></br>");
                            // Only a non-null result is reported. A null result adds no message.
                            var resultsBusinessUnits2 = sagev1000v2Integration2.ImportPricePointers(default(DateTime?));
                            if (resultsBusinessUnits2 != null)
                            {
                                MessageLog.AppendLine("<b style='color: green;'>Completed running ImportPricePointers.</b><br>");
                            }
                        }
                    }
                    else
                    {
                        // Without a service client, no Sage call is made and only the bookkeeping
                        // in the finally block runs.
                        success = false;
                        MessageLog.AppendLine("<b style='color: red;'>Failed to get the sage Service Reference. Please contact the administrator.</b><br>");
                        logger.Error("Failed to get the sage Service Reference. Please contact the administrator.");
                    }
                }
                catch (Exception ex)
                {
                    // Any exception thrown in the body, including from the initial DataExchange
                    // save, marks the pass unsuccessful. The finally block still runs.
                    success = false;
                    MessageLog.AppendLine("<b style='color: red;'>" + ex + "</b><br>");
                    logger.Error("Exception :  " + ex);
                }
                finally
                {
                    // A fresh context is used because the per-row contexts are disposed, and the
                    // context created earlier may hold state from this pass.
                    NORDEMEXDbContext dbContext = GetNORDEMEXDbContext();
                    dataExchangeRepository = new DataExchangeRepository(dbContext);
                    dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
                    serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
                    dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
                    systemConfigurationRepository = new SystemConfigurationRepository(dbContext);

                    string sumarymessage = string.Empty;
                    // The summary is appended to MessageLog before the hint line is added, so only
                    // SummaryMessage carries "Please check data exchange records".
                    sumarymessage += "----- Summary -------<br>";
                    sumarymessage += "<b style='color: green;'>Number of new records imported :" + AddedReocrds.ToString() + "</b><br>";
                    sumarymessage += "<b style='color: red;'>Number of new records failed to be imported :" + FailedRecords.ToString() + "</b><br>";
                    sumarymessage += "<b style='color: green;'>Number of records updated :" + UpdatedRecords.ToString() + "</b><br>";
                    MessageLog.AppendLine(sumarymessage);
                    sumarymessage += "Please check data exchange records for more details.<br>";
                    ret.SummaryMessage = sumarymessage;

                    #region // Update Service Configuration //

                    CommonUtils commonUtils = GetCommonUtils();

                    if (m_getPriceListsRequest != null)
                    {
                        // Request and response are serialized to XML for storage with the
                        // DataExchange record.
                        xmlRequest = commonUtils.ObjectToXmlString(m_getPriceListsRequest);
                    }

                    if (m_getPriceListsResponse != null)
                    {
                        // When a reply exists, its XML replaces any fault text held in
                        // xmlResponse.
                        xmlResponse = commonUtils.ObjectToXmlString(m_getPriceListsResponse);
                    }

                    try
                    {
                        // Deleted is always 0 because this import only adds or updates.
                        dataExchange.Added = AddedReocrds;
                        dataExchange.Updated = UpdatedRecords;
                        dataExchange.Deleted = 0;
                        dataExchange.Failed = FailedRecords;

                        // A batch under 10000 rows is taken to be complete, so the watermark moves
                        // 10 ms past the newest row to avoid fetching it again; a full batch keeps
                        // the same timestamp.
                        if (m_getPriceListsResponse != null && m_getPriceListsResponse.GetPriceListsResult != null
                            && m_getPriceListsResponse.GetPriceListsResult.Count() < 10000)
                        {
                            latestServiceDateTime = latestServiceDateTime.AddMilliseconds(10);
                        }

                        string log = MessageLog.ToString();
                        // The helper gets success, the pass start time, the watermark and all the
                        // bookkeeping repositories. The true argument is passed through as is.
                        GetCommonUtils().UpdateSystemConfigurationAndDataExchange(success, serviceConfiguration, xmlRequest, xmlResponse, datewithTime, latestServiceDateTime, dataExchange, ref log, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, systemConfigurationRepository, true);
                        // log is passed by reference. If the helper changed it, the new text is
                        // appended to MessageLog and written to the error log.
                        if (MessageLog.ToString() != log)
                        {
                            MessageLog.AppendLine(log);
                            logger.Error(log);
                        }
                    }
                    catch (System.Data.Entity.Core.EntityException ex)
                    {
                        // Only EntityException is caught here. Other exceptions from the
                        // bookkeeping leave this method.
                        logger.Error("Database operation failed : " + ex);
                        MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + ex + "</b></br>");
                        ret.Success = false;
                    }
                    // The Response for this pass takes its Success from the success flag.
                    ret.Success = success;
                    ret.Message = MessageLog.ToString();

                    // MessageLog is cleared so the next pass starts empty, since ret.Message
                    // already holds this pass's text.
                    MessageLog.Clear();

                    // end udpate service configuration
                    #endregion

                }
                // The loop continues while a batch returned at least one row, even if every row
                // failed. For example, a first pass returning 10000 rows leads to a second pass
                // from the stored watermark. If that pass returns 0 rows or a null reply, the loop
                // ends.
                if (m_getPriceListsResponse != null && m_getPriceListsResponse.GetPriceListsResult != null && m_getPriceListsResponse.GetPriceListsResult.Count() != 0)
                {
                    iLoop = iLoop + 1;
                }
                else
                    break;
            }
            return ret;
        }
        #endregion
    }
}
