/*
 * Imports price list rows from a Sage 1000 v4 service into the eCommerce database and records each
 * run as a data exchange. ImportPriceLists first checks that an enabled service configuration
 * exists, that a scheduled run is due, and that no recent run is still marked as processing. It
 * then saves a processing marker, asks Sage for rows changed since a stored cursor (unique id or
 * update date), and saves each row in its own database context and transaction. Counts, request
 * and response XML, and the advanced cursor are handed to CommonUtils at the end of each pass. In
 * run-all mode the pass repeats until Sage returns no rows.
 */
#region Using Statements

using AutoMapper;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v4;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using System.Reflection;

#endregion

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// Holds repositories in two groups: exchange-tracking repositories built on the constructor's
    /// context, and price and promotion repositories rebuilt for every imported row so their writes
    /// fall inside that row's transaction.
    /// </summary>
    internal class ProductPriceManagementSagev1000v4 : ManagementBase
    {
        #region *    Variables & Properties    *

        /// <summary>
        /// Assigned in the constructor and rebuilt on a fresh context in the finally block of each
        /// import pass, together with the audit, service configuration, message and system
        /// configuration repositories.
        /// </summary>
        private IDataExchangeRepository dataExchangeRepository { get; set; }

        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        /// <summary>
        /// Left unassigned by the constructor; ImportPriceLists sets it for each row, alongside the
        /// other per-row repositories below.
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
        private IUserRepository userRepository { get; set; }
        
        /// <summary>
        /// Assigned three times: by the constructor, per row, and in the finally block.
        /// GetRRPPriceListName reads whichever instance was assigned most recently before the loop
        /// over rows.
        /// </summary>
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        private IPricePointerRepository pricePointerRepository { get; set; }
        private IUnitOfMeasurementRepository unitOfMeasurementRepository { get; set; }


        /// <summary>
        /// Replaced by the rows of each successful Sage response, so after a run-all import it
        /// holds only the rows from the last pass that got a response.
        /// </summary>
        public ArrayOfGetPriceListsResponseTypeRowRow[] m_getPriceListsResult { get; set; }


        /// <summary>
        /// Uses the declaring type as the log4net logger name.
        /// </summary>
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region ** Constructors **

        /// <summary>
        /// All repositories built here share a single context from GetNORDEMEXDbContext, so their
        /// changes are saved together when any of them calls SaveChanges.
        /// </summary>
        public ProductPriceManagementSagev1000v4
            (string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            NORDEMEXDbContext nordemexEntities = GetNORDEMEXDbContext();

            dataExchangeRepository = new DataExchangeRepository(nordemexEntities);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(nordemexEntities);
            serviceConfigurationRepository = new ServiceConfigurationRepository(nordemexEntities);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(nordemexEntities);
            systemConfigurationRepository = new SystemConfigurationRepository(nordemexEntities);
            userRepository = new UserRepository(nordemexEntities);

        }

        #endregion

        #region ** Public Methods **

        /// <summary>
        /// Sync Product Price List Header 
        /// e.g. 
        /// From Sage - SPriceCategory
        /// To NORDEMEX - PriceList
        /// Sage API - GetPriceLists()
        /// </summary>
        /// <param name="fromDate"></param>
        public Response ImportPriceLists(DateTime? fromDate, string customerAccount, string uniqueId, string priceListName)
        {
            // Declared outside the loop so the finally block and the cursor updates can reach it.
            // It is queried again at the start of every pass.
            Domain.Entities.ServiceConfiguration serviceConfiguration;

            // Replaced field by field on each pass, so the caller gets the flags and messages of
            // the last pass only.
            Response sr = new Response();
            sr.Success = false;

            // A value of 1 marks the first pass. Only that pass honours the caller's fromDate and
            // checks the job schedule.
            int counter = 1;

            // Runs once for a single customer request. In run-all mode it keeps pulling batches
            // until Sage returns none; the exit test sits after the finally block.
            while (true)
            {
                if (counter != 1)
                {
                    // Later passes drop the caller's date so the date cursor is read again from
                    // the stored configuration.
                    fromDate = null;
                }
                DataExchange dataExchange = null;

                #region Request/Response
                string xmlRequest = string.Empty;
                string xmlResponse = string.Empty;

                //***** Request/Response for Sage*****
                GetPriceListsType request = null;
                GetPriceListsResponseType response = null;
                #endregion

                #region Variables
                // Starts at 1900-01-01 but is replaced with the configuration's stored timestamp
                // once the pass reaches its try block, so it can only move forward from there.
                DateTime LastServiceUpdateDateTimeStamp = new DateTime(1900, 1, 1);
                DateTime tryDate = new DateTime(1900, 1, 1);
                bool serviceTaskSuccess = false;
                int numNewRecords = 0;
                int numUpdRecords = 0;
                int numFailedRecords = 0;
                // Run-all mode applies whenever customerAccount is null or empty, whatever
                // uniqueId or priceListName hold.
                bool runAll = false;

                tryDate = DateTime.Now;

                // Check for 'runAll' mode. This is initiated by not supplying a 'customerAccount' etc.
                if (string.IsNullOrEmpty(customerAccount))
                {
                    runAll = true;
                }

                // Cleared at the start of every pass so that sr.Message describes only this pass.
                MessageLog.Clear();

                #endregion

                #region Service Configuration
                // Check if the service is enabled
                serviceConfiguration =
                    serviceConfigurationRepository.Query.FirstOrDefault(
                        sc => sc.Enabled == true
                              && sc.ServiceType.ToUpper() == "Sagev1000v4"
                              && sc.ServiceName == "ImportPriceList");
                // A missing or disabled configuration counts as success, so callers see a quiet
                // no-op rather than an error.
                if (serviceConfiguration == null)
                {
                    sr.Success = true;
                    logger.Info("ImportPriceList Not Enabled. Please check service configuration.");
                    MessageLog.AppendLine("ImportPriceList Not Enabled. Please check service configuration.</br>");
                    sr.Message = MessageLog.ToString();
                    return sr;
                }

                // The schedule gate applies only to the first run-all pass. Follow-up passes
                // continue the same run even if the job time has passed.
                if (runAll && counter == 1)
                {
                    // Check for scheduled time to run process in case of being called via SiteManagement. e.g. global sync.
                    bool doRun = this.GetCommonUtils().GetJobRunTime(serviceConfiguration);
                    if (doRun == false)
                    {
                        sr.Success = true;
                        logger.Info("NotRun - ImportPriceList Not Due to run yet.");
                        MessageLog.AppendLine("NotRun - ImportPriceList Not Due to run yet.</br>");
                        sr.Message = MessageLog.ToString();
                        return sr;
                    }
                }

                // Check if the service is still running. Prevent multiple instances of the process
                var Running =
                    dataExchangeRepository.Query.FirstOrDefault(
                        d => d.ServiceConfigurationId == serviceConfiguration.Id
                             && d.Status == DataExchangeStatusType.Processing);

                // A processing marker older than one day is treated as stale and deleted. For
                // example, a marker stamped two days ago is removed and this run proceeds, while
                // one stamped an hour ago makes the method return success without importing.
                if (Running != null)
                {
                    if (Running.DateTimeStamp.AddDays(1) < DateTime.Now)
                    {
                        dataExchangeRepository.Delete(Running);
                    }
                    else
                    {
                        sr.Success = true;
                        logger.Info("NotRun - ImportPriceList still running.");
                        MessageLog.AppendLine("NotRun - ImportPriceList still running.</br>");
                        sr.Message = MessageLog.ToString();
                        return sr;
                    }
                }
                #endregion
                // Everything from the marker save to the row loop is guarded, so any failure still
                // reaches the finally block that records the exchange outcome.
                try
                {
                    #region Data Exchange

                    CommonUtils commonUtils = GetCommonUtils();

                    // Seeds the high-water mark that committed rows' ModifiedDate values may
                    // raise.
                    LastServiceUpdateDateTimeStamp = serviceConfiguration.LatestServiceUpdateDateTimeStamp;

                    // Saved with status Processing before Sage is called. This is the record the
                    // running check above finds if another call arrives during the import.
                    dataExchange = new DataExchange();
                    dataExchange.Status = DataExchangeStatusType.Processing;
                    dataExchange.FailedAttempts = 0;
                    dataExchange.DateTimeStamp = DateTime.Now;
                    dataExchange.LastUpdateTimeStamp =
                        commonUtils.GetLastUpdateDateServiceConfiguration("ImportPriceList",
                            "Sagev1000v4");
                    dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                    dataExchangeRepository.Add(dataExchange);
                    dataExchangeRepository.SaveChanges();

                    #endregion

                    // If no service client can be obtained, the else branch below marks the pass
                    // failed without calling Sage.
                    Sagev1000v4ServiceIntegration sage = this.GetSagev1000v4Integration();
                    NORDEMEX.eCommerce.Integration.Services.Sage1000v4.ServiceClient sageRepo = null;

                    sageRepo = sage.GetSage1000v4ServiceReference();
                    if (sageRepo != null)
                    {
                        #region Sage Request

                        //**************** Request to Sage ********************

                        try
                        {
                            // Stays 0 unless the configuration fetches by unique id.
                            long latestUpdatedUniqueId = 0;

                            // Due to certain system configurations not being available immediately for a 
                            // fresh installation we need to set for a fresh installation
                            DateTime updateDateTime = new DateTime(1900, 1, 1);
                            // Flag "U" selects the unique-id cursor. Any other value selects the
                            // date cursor, taken from fromDate on the first pass or from the
                            // stored last update date otherwise.
                            if (serviceConfiguration.FetchRecordsByTypeFlag == "U")
                            {
                                // Get the latest update unique id
                                latestUpdatedUniqueId = commonUtils.GetLastUniqueIdServiceConfiguration("ImportPriceList",
                                    "Sagev1000v4");
                            }
                            else
                            {
                                if (!fromDate.HasValue)
                                    updateDateTime = commonUtils.GetLastUpdateDateServiceConfiguration("ImportPriceList",
                                        "Sagev1000v4");
                                else
                                    updateDateTime = fromDate.Value;
                            }

                            // GetPriceListsType
                            if (runAll)
                            {
                                // Run-all requests set only one cursor field: UniqueId for flag
                                // "U", UpdateDate for the date cursor. The date is formatted like
                                // 2024-03-05 142530.125, with no separator between hours, minutes
                                // and seconds.
                                request = new GetPriceListsType();

                                if (serviceConfiguration.FetchRecordsByTypeFlag == "U")
                                    request.UniqueId = latestUpdatedUniqueId;
                                else
                                    request.UpdateDate = updateDateTime.ToString("yyyy-MM-dd HHmmss.fff");
                            }
                            else
                            {
                                // A targeted request filters by customer account and price list
                                // name and leaves both cursor fields empty, so it is not limited
                                // by the stored cursor.
                                request = new GetPriceListsType
                                {
                                    CustomerAccount = customerAccount,
                                    PriceListName = priceListName,
                                    // Need to set them to empty or 0 because it expects all 4 parameters
                                    //   entered even if they are not in use
                                    UpdateDate = "",
                                    UniqueId = 0,
                            };
                            }

                            // Call Price Lists API from Sage
                            response = sageRepo.GetPriceLists(request);

                            // As the uniqueid is not a primary key, we need to sort the response by UniqueID first
                            // We are sorting it so we get a way to set the correct latest unique id if something 
                            // fails during processing of the imported list
                            if (serviceConfiguration.FetchRecordsByTypeFlag == "U")
                                response.GetPriceListsResult = response.GetPriceListsResult.OrderBy(a => a.UniqueId).ThenBy(a => a.PriceListName).ThenBy(a => a.ProductCode).ThenBy(a => a.Quantity).ToArray();
                            else
                                // Due to the fact that some updates might not be processed successfully we need to
                                // sort the updates by ModifyDate, to make sure we are not excluding any updates.
                                response.GetPriceListsResult = response.GetPriceListsResult.OrderBy(a => a.ModifiedDate).ThenBy(a => a.PriceListName).ThenBy(a => a.ProductCode).ThenBy(a => a.Quantity).ToArray();
                        }
                        catch (FaultException ex)
                        {
                            // A fault from the GetPriceLists call leaves response null, so the
                            // failure branch further down also runs. The fault text kept in
                            // xmlResponse survives because the finally block only serialises a
                            // non-null response.
                            serviceTaskSuccess = false;
                            xmlResponse = "";
                            MessageLog.AppendLine("<b style='color: red;'>" + "SOAP Message Error : " + ex.Message + "</b></br>");
                            MessageLog.AppendLine("<b style='color: red;'>" + "SOAP Message Reason : " + ex.Reason?.ToString() + "</b></br>");
                            // Handle the exception.
                            logger.Error("SOAP Message Error : " + ex.Message);
                            logger.Error("SOAP Message Reason : " + ex.Reason?.ToString());
                            xmlResponse = "SOAP Error Message : " + ex.Message + " , SOAP Error Reason : " + ex.Reason?.ToString();
                            dataExchange.Status = DataExchangeStatusType.Failed;
                        }
                        catch (Exception ex)
                        {
                            //**************** Log FAILED message ********************
                            logger.Error("Failed GetPriceLists request. " + ex?.ToString());
                            // Only logs. The pass is marked failed later if response is still
                            // null; otherwise serviceTaskSuccess is decided by the row loop.
                            MessageLog.AppendLine("<b style='color: red;'>Failed GetPriceLists request." + ex?.ToString() + "</b><br>");
                        }


                        if (response != null)
                        {
                            // This value is provisional. The finally block overwrites sr.Success
                            // with serviceTaskSuccess.
                            sr.Success = true;
                            m_getPriceListsResult = response.GetPriceListsResult;

                            serviceTaskSuccess = true;
                            // Looked up once per pass and passed to SavePriceList for every row.
                            var rrpPriceList = GetRRPPriceListName(systemConfigurationRepository);
                            //**************** iterate Response from Sage and add/update database ********************
                            foreach (ArrayOfGetPriceListsResponseTypeRowRow pl in response.GetPriceListsResult)
                            {
                                // Set to true only when this row's transaction commits. It drives
                                // the cursor updates and the overall success flag.
                                bool bContinue = false;
                                // A fresh context and transaction per row mean a failed row rolls
                                // back alone, and earlier committed rows stay saved.
                                using (NORDEMEXDbContext eCommerceDbCntxt = GetNORDEMEXDbContext())
                                {
                                    using (DbContextTransaction dbContextTransaction = eCommerceDbCntxt.Database.BeginTransaction())
                                    {
                                        // Keeps change tracking on, so changes made through the
                                        // repositories are detected when the context saves.
                                        eCommerceDbCntxt.Configuration.AutoDetectChangesEnabled = true;

                                        // separate the repository to carry out separate process and operations
                                        currencyRepository = new CurrencyRepository(eCommerceDbCntxt);
                                        // Every repository passed to SavePriceList is rebuilt on
                                        // this row's context so its writes join the open
                                        // transaction.
                                        priceListRespository = new PriceListRepository(eCommerceDbCntxt);
                                        productBOLinkRepository = new ProductBackOfficeLinkRepository(eCommerceDbCntxt);
                                        productDetailRepository = new ProductDetailRepository(eCommerceDbCntxt);
                                        productPriceRepository = new ProductPriceRepository(eCommerceDbCntxt);
                                        eCommerceControlRepository = new ECommerceControlRepository(eCommerceDbCntxt);
                                        priceDetailrepository = new PriceDetailRepository(eCommerceDbCntxt);
                                        priceBreakRepository = new PriceBreakRepository(eCommerceDbCntxt);
                                        companyDetailRepository = new CompanyDetailRepository(eCommerceDbCntxt);
                                        promotionRepository = new PromotionRepository(eCommerceDbCntxt);
                                        promotionHeaderRepository = new PromotionHeaderRepository(eCommerceDbCntxt);
                                        promotionlineRepository = new PromotionLineRepository(eCommerceDbCntxt);
                                        promotionTypeRepository = new PromotionTypeRepository(eCommerceDbCntxt);
                                        promotionOfferTypeRepository = new PromotionOfferTypeRepository(eCommerceDbCntxt);
                                        promotionPriceOfferTypeRepository = new PromotionPriceOfferTypeRepository(eCommerceDbCntxt);
                                        companyDetailRepository = new CompanyDetailRepository(eCommerceDbCntxt);
                                        systemConfigurationRepository = new SystemConfigurationRepository(eCommerceDbCntxt);

                                        pricePointerRepository = new PricePointerRepository(eCommerceDbCntxt);

                                        unitOfMeasurementRepository = new UnitOfMeasurementRepository(eCommerceDbCntxt);

                                        // Here we need to get the backoffice code :
                                        // Main Category : ERP System Setup
                                        // Sub category : Back Office System Codes

                                        SystemConfiguration backOfficeSyscode = systemConfigurationRepository.Query.FirstOrDefault(s => s.MainCategory == "ERP System Setup" && s.SubCategory == "Back Office System Codes" && s.SystemConfigType.ToUpper() == "Back Office System Codes".ToUpper());
                                        // Without this configuration entry the row is neither
                                        // committed nor counted as failed. The transaction is
                                        // disposed without a commit, and the pass is marked
                                        // unsuccessful.
                                        if (backOfficeSyscode == null)
                                        {
                                            MessageLog.AppendLine("<b style='color: red;'>" + "Failed to identify back office code and value :" + "Back Office System Codes" + "</b><br>");
                                            logger.Error("Failed to identify back office code and value :" + "Back Office System Codes");
                                            serviceTaskSuccess = false;
                                        }
                                        else
                                        {
                                            // Copies the Sage row's fields into the shared price
                                            // model that SavePriceList consumes.
                                            CommonClasses.ManagementProductPrice sv = new CommonClasses.ManagementProductPrice();
                                            sv.PriceListCurrency = pl.PriceListCurrency;
                                            sv.OnPromotionFrom = pl.OnPromotionFrom;
                                            sv.OnPromotionTo = pl.OnPromotionTo;
                                            sv.Price = pl.Price;
                                            sv.PriceListName = pl.PriceListName;
                                            sv.ProductCode = pl.ProductCode;
                                            sv.ModifiedDate = pl.ModifiedDate;
                                            sv.UpdateType = pl.UpdateType;
                                            sv.PriceType = pl.PriceType;
                                            sv.Quantity = pl.Quantity;

                                            PriceListSave priceListSave = new PriceListSave(ECommerceConnectionString);
                                            string errorMessage = "";
                                            // Sets errorMessage through ref, and its bContinue,
                                            // bAddedValue and bUpdatedValue flags decide whether
                                            // the row commits and how it is counted.
                                            CommonClasses.SaveResult saveResult = priceListSave.SavePriceList(sv, priceListRespository, currencyRepository, productDetailRepository, productBOLinkRepository, eCommerceControlRepository, priceDetailrepository, priceBreakRepository, companyDetailRepository, promotionRepository, promotionHeaderRepository, promotionlineRepository, promotionTypeRepository, promotionOfferTypeRepository, promotionPriceOfferTypeRepository, productPriceRepository, false, pricePointerRepository, unitOfMeasurementRepository, ref errorMessage, rrpPriceList);
                                            // Any error text is logged whether the save succeeded
                                            // or not.
                                            if (!string.IsNullOrEmpty(errorMessage))
                                            {
                                                MessageLog.AppendLine("<b style='color: red;'>" + errorMessage + "</b>");
                                                logger.Error(errorMessage);
                                                errorMessage = "";
                                            }

                                            // Commit happens only when SavePriceList reports
                                            // success. The added count wins over the updated
                                            // count, and a success with neither flag set is not
                                            // counted.
                                            if (saveResult.bContinue)
                                            {
                                                dbContextTransaction.Commit();

                                                bContinue = true;
                                                if (saveResult.bAddedValue == true)
                                                {
                                                    numNewRecords += 1;
                                                }
                                                else
                                                    if (saveResult.bUpdatedValue == true)
                                                {
                                                    numUpdRecords += 1;
                                                }
                                            }
                                            else
                                            {
                                                // A rejected row is rolled back and counted as
                                                // failed, and the loop moves on to the next row.
                                                numFailedRecords += 1;
                                                dbContextTransaction.Rollback();
                                                MessageLog.AppendLine("<b style='color: red;'>" + "Failed to addprice list details :" + pl.PriceListName + " Product code : " + pl.ProductCode + "</b><br>");
                                                logger.Error("Failed to addprice list details :" + pl.PriceListName);
                                            }
                                        }
                                    }
                                }

                                // Both cursors advance only for committed rows, so a failed row
                                // does not move the stored date or unique id past itself.
                                if (bContinue)
                                {
                                    DateTime modifiedDate = new DateTime(1900, 1, 1);
                                    // A failed parse sets modifiedDate to DateTime.MinValue, not
                                    // the 1900 default, so an unparseable date never raises the
                                    // high-water mark.
                                    DateTime.TryParse(pl.ModifiedDate, out modifiedDate);
                                    if (LastServiceUpdateDateTimeStamp.CompareTo(modifiedDate) < 0)
                                    {
                                        LastServiceUpdateDateTimeStamp = modifiedDate;
                                    }
                                    // Under the unique-id cursor the stored LastUniqueId only
                                    // grows. If it holds "120", a committed row with id 118 leaves
                                    // it at "120", while a row with id 125 sets it to "125". An
                                    // empty stored value counts as 0.
                                    if (serviceConfiguration.FetchRecordsByTypeFlag == "U")
                                    {
                                        long currentUpdatedUniqueId = 0;
                                        long.TryParse(pl.UniqueId.ToString(), out currentUpdatedUniqueId);

                                        // Check if the current updated unique id is bigger then the latest one
                                        // When doing manual updates outside the scheduled service we do get updates that 
                                        // might be lower then the latest, so we do not want to set the latest update to 
                                        // a smaller number then previously.
                                        long latestUpdateUniqueID = 0;
                                        if (!string.IsNullOrEmpty(serviceConfiguration.LastUniqueId))
                                            long.TryParse(serviceConfiguration.LastUniqueId.ToString(), out latestUpdateUniqueID);

                                        if (!(latestUpdateUniqueID > currentUpdatedUniqueId))
                                        {
                                            serviceConfiguration.LastUniqueId = currentUpdatedUniqueId.ToString();
                                        }
                                    }
                                }

                                // One uncommitted row makes the whole pass unsuccessful, even if
                                // later rows succeed.
                                serviceTaskSuccess &= bContinue;
                            }
                        }
                        else
                        {
                            // Reached when GetPriceLists threw or returned nothing. No rows are
                            // processed and the pass is failed.
                            serviceTaskSuccess = false;
                            //**************** Log FAILED message ********************
                            MessageLog.AppendLine("<b style='color: red;'>" + "Failed ImportPriceLists request. Reply is null." + "</b><br>");
                            logger.Error("Failed ImportPriceLists request. Reply is null.");
                        }

                        // Price pointers are imported here only when none of the three user import
                        // services is enabled for Sagev1000v4.
                        var uploadBatch = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true
                                                                                                    && sc.ServiceType.ToUpper() == "Sagev1000v4"
                                                                                                    && (sc.ServiceName == "ImportUsers" || sc.ServiceName == "ImportUsersV2" || sc.ServiceName == "ImportUsersV3"));
                        if (uploadBatch == null)
                        {
                            Sagev1000v4Integration erpIntegration = new Sagev1000v4Integration(ECommerceConnectionString);
                            MessageLog.AppendLine("<b style='color: green;'>" + "Started ImportPricePointers." + "</b></br>");

                            // Runs inside the outer try, so an exception here marks the pass
                            // failed even after the rows were committed. The completion message is
                            // written only for a non-null response.
                            var importUserResponse = erpIntegration.ImportPricePointers(null);

                            if (importUserResponse != null)
                            {
                                MessageLog.AppendLine("<b style='color: green;'>" + "Completed running ImportPricePointers." + "</b><br>");
                            }
                        }

                        #endregion
                    }
                    else
                    {
                        // The data exchange is still finalised by the finally block, with zero
                        // counts.
                        serviceTaskSuccess = false;
                        MessageLog.AppendLine("<b style='color: red;'>" + "Failed to get the sage Service Reference. Please contact the administrator." + "</b><br>");
                        logger.Error("Failed to get the sage Service Reference. Please contact the administrator.");
                    }
                }
                catch (Exception ex)
                {
                    // The exception text is written into both the HTML message log and the error
                    // log.
                    serviceTaskSuccess = false;

                    MessageLog.AppendLine("<b style='color: red;'>" + ex + "</b><br>");
                    logger.Error("Exception :  " + ex);
                }
                finally
                {
                    #region Data Exchange post process

                    // The finally block builds a new context and new repositories, so the outcome
                    // is recorded without reusing the constructor's context.
                    var nordemexEntities = GetNORDEMEXDbContext();
                    dataExchangeRepository = new DataExchangeRepository(nordemexEntities);
                    dataExchangeAuditRepository = new DataExchangeAuditRepository(nordemexEntities);
                    serviceConfigurationRepository = new ServiceConfigurationRepository(nordemexEntities);
                    dataExchangeMessageRepository = new DataExchangeMessageRepository(nordemexEntities);
                    systemConfigurationRepository = new SystemConfigurationRepository(nordemexEntities);

                    // The summary goes into the message log without the trailing hint. The hint is
                    // appended only to sr.SummaryMessage.
                    string summaryMessage = string.Empty;
                    summaryMessage += "----- Summary -------<br>";
                    summaryMessage += "<b style='color: green;'>" + "Number of new records imported :" + numNewRecords.ToString() + "</b><br>";
                    summaryMessage += "<b style='color: red;'>" + "Number of new records failed to be imported :" + numFailedRecords.ToString() + "</b><br>";
                    summaryMessage += "<b style='color: green;'>" + "Number of records updated :" + numUpdRecords.ToString() + "</b><br>";
                    MessageLog.AppendLine(summaryMessage);
                    summaryMessage += "Please check data exchange records for more details.<br>";
                    sr.SummaryMessage = summaryMessage;

                    CommonUtils commonUtility = GetCommonUtils();

                    // Generate the xml request and response string
                    if (request != null)
                    {
                        // The request and response are serialised only if they were built.
                        // Otherwise the empty string, or the fault text set earlier, is stored.
                        xmlRequest = commonUtility.ObjectToXmlString(request);
                    }
                    if (response != null)
                    {
                        xmlResponse = commonUtility.ObjectToXmlString(response);
                    }

                    try
                    {
                        // Deletions are not tracked by this import, so Deleted is always 0.
                        dataExchange.Added = numNewRecords;
                        dataExchange.Updated = numUpdRecords;
                        dataExchange.Deleted = 0;
                        dataExchange.Failed = numFailedRecords;

                        // temp carries the current log into the call through ref. If the call
                        // changes it, the returned text is appended to the log and written as an
                        // error.
                        String temp = MessageLog.ToString();
                        GetCommonUtils().UpdateSystemConfigurationAndDataExchange(serviceTaskSuccess, serviceConfiguration,
                            xmlRequest, xmlResponse, tryDate, LastServiceUpdateDateTimeStamp, dataExchange, ref temp,
                            dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository,
                            dataExchangeMessageRepository, null, runAll);
                        if (MessageLog.ToString() != temp)
                        {
                            MessageLog.AppendLine(temp);
                            logger.Error(temp);
                        }
                    }
                    catch (EntityException ex)
                    {
                        // A database failure while recording the outcome is logged here. The
                        // sr.Success assignment just below then replaces the false set in this
                        // branch.
                        logger.Error("Database operation failed : " + ex);
                        MessageLog.AppendLine("<b style='color: red;'>" + "Database operation failed : " + ex + "</b></br>");
                        sr.Success = false;
                    }


                    // The final success flag is the pass's serviceTaskSuccess, which is false if
                    // any row, the Sage call or the service client failed.
                    sr.Success = serviceTaskSuccess;
                    sr.Message = MessageLog.ToString();
                    // Let's clear the messages so we do not have duplicated ones because we are looping.
                    MessageLog.Clear();
                    #endregion
                }

                // If we are running all, keep requesting until no more records are returned
                if (response == null || response.GetPriceListsResult == null || response.GetPriceListsResult.Count() == 0 || runAll == false)
                {
                    // The loop stops after any targeted import, or when a run-all pass got no
                    // response, a null result or zero rows. Otherwise the next pass requests again
                    // from the stored cursor.
                    break;
                }
                // Later passes skip fromDate and the schedule gate, based on this counter.
                counter += 1;
            }

            // Returns the result of the last pass. Messages from earlier run-all passes were
            // cleared and are not included.
            return sr;
        }

        #endregion


    }
}
