/*
 * Pulls price-list rows from the Sagev1000 SOAP service and saves each one into the eCommerce
 * database, then records the outcome of the run. ImportPriceLists first checks that an enabled
 * configuration exists, that the job is due and that no recent run is still marked Running. It
 * then creates a Running DataExchange record, calls GetPriceLists, and saves each returned row in
 * its own context and transaction through PriceListSave. Last, it may chain ImportPricePointers,
 * and always writes counts, request and response XML, and the new update watermark back through
 * CommonUtils. The repository fields are shared state that the run rebinds to different contexts
 * as it goes.
 */
namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    using NORDEMEX.eCommerce.Domain.Entities;
    using ServiceConfiguration = NORDEMEX.eCommerce.Domain.Entities.ServiceConfiguration;
    using NORDEMEX.eCommerce.Domain.Enums;
    using NORDEMEX.eCommerce.Integration.Services.Helpers;
    using NORDEMEX.eCommerce.Integration.Services.Sagev1000;
    using NORDEMEX.eCommerce.Repositories;
    using NORDEMEX.eCommerce.Repositories.EntityFramework;
    using System;
    using System.Data;
    using System.Data.Entity;
    using System.Data.Entity.Core;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.ServiceModel;
    using System.Web;

    /// <summary>
	/// Class which contains functionality for sage Product Price Management
	/// </summary>
    internal class ProductPriceManagementSage : ManagementBase
    {
        /// <summary>
        /// Logger named after the declaring type, so log lines from this class can be filtered by
        /// it.
        /// </summary>
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Data exchange repository instance
        /// </summary>
        private IDataExchangeRepository dataExchangeRepository { get; set; }

        /// <summary>
        /// Service configuration repository instance
        /// </summary>
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }

        /// <summary>
        /// Price list repository instance
        /// </summary>
        private IPriceListRepository priceListRespository { get; set; }

        /// <summary>
        /// Product detail repository instance
        /// </summary>
        private IProductDetailRepository productDetailRepository { get; set; }

        /// <summary>
        /// backOffice link repository instance
        /// </summary>
        private IProductBackOfficeLinkRepository productBOLinkRepository { get; set; }

        /// <summary>
        /// Currency repository instance
        /// </summary>
        private ICurrencyRepository currencyRepository { get; set; }

        /// <summary>
        /// Product Price repository instance
        /// </summary>
        private IProductPriceRepository productPriceRepository { get; set; }

        /// <summary>
        /// ECommerce Control repository instance
        /// </summary>
        private IECommerceControlRepository eCommerceControlRepository { get; set; }

        /// <summary>
        /// Data exchange Audit repository instance
        /// </summary>
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }

        /// <summary>
        /// PriceDetail repository instance
        /// </summary>
        private IPriceDetailRepository priceDetailrepository { get; set; }

        /// <summary>
        /// PriceBreak repository instance
        /// </summary>
        private IPriceBreakRepository priceBreakRepository { get; set; }

        /// <summary>
        /// CompanyDetail repository instance
        /// </summary>
        private ICompanyDetailRepository companyDetailRepository { get; set; }

        /// <summary>
        /// Promotion repository instance
        /// </summary>
        private IPromotionRepository promotionRepository { get; set; }

        /// <summary>
        /// Promotion header repository instance
        /// </summary>
        private IPromotionHeaderRepository promotionHeaderRepository { get; set; }

        /// <summary>
        /// Promotion line repository instance
        /// </summary>
        private IPromotionLineRepository promotionlineRepository { get; set; }

        /// <summary>
        /// Reference repository promotion type instance
        /// </summary>
        private IPromotionTypeRepository promotionTypeRepository { get; set; }

        /// <summary>
        /// Reference repository promotion offer type instance
        /// </summary>
        private IPromotionOfferTypeRepository promotionOfferTypeRepository { get; set; }

        /// <summary>
        /// PromotionPriceOfferType repository instance
        /// </summary>
        private IPromotionPriceOfferTypeRepository promotionPriceOfferTypeRepository { get; set; }

        /// <summary>
        /// Data exchange message repository instance
        /// </summary>
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }

        /// <summary>
        /// System Configuration repository instance
        /// </summary>
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }

        /// <summary>
		/// Price Pointer repository instance
		/// </summary>
		private IPricePointerRepository pricePointerRepository { get; set; }

        /// <summary>
        /// Unit Of Measurement repository instance
        /// </summary>
        private IUnitOfMeasurementRepository unitOfMeasurementRepository { get; set; }

        /// <summary>
        /// Get Price list result object
        /// </summary>
        public ArrayOfGetPriceListsResponseTypeRowRow[] m_getPriceListsResult { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductPriceManagementSage"/> class.
        /// </summary>
        /// <param name="eCommerceConnectionString">Connection string used to connect to the website database</param>
        public ProductPriceManagementSage(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            // These five repositories share one context made at construction; they are used for
            // the pre-run checks and the Running record. The price repositories are only assigned
            // later, per row, inside ImportPriceLists.
            NORDEMEXDbContext context = GetNORDEMEXDbContext();
            dataExchangeRepository = new DataExchangeRepository(context);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(context);
            serviceConfigurationRepository = new ServiceConfigurationRepository(context);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(context);
            systemConfigurationRepository = new SystemConfigurationRepository(context);
        }

        /// <summary>
        /// Imports the price lists.
        /// </summary>
        /// <param name="fromDate">The update date. If this is null or empty then it will use the default date from Service Configuration</param>
        /// <returns>True if the web service call executes successfully</returns>
        public Response ImportPriceLists(DateTime? fromDate)
        {
            // Every exit path returns this response, and Success starts false. The early exits
            // that count as skips, not errors, set it to true themselves.
            string exceptionString = string.Empty;
            Response response = new Response();
            response.Success = false;

            DataExchange dataExchange = null;
            string xmlRequest = string.Empty;
            string xmlResponse = string.Empty;
            GetPriceListsType request = null;
            GetPriceListsResponseType response1 = null;

            // The 1900 value is only a placeholder: updatedLatestUpdateDate is replaced at the
            // start of the try block by the configuration's latest stamp.
            // lastUpdateDateServiceConfiguration holds the time the run started.
            DateTime updatedLatestUpdateDate = new DateTime(1900, 01, 01);
            DateTime lastUpdateDateServiceConfiguration = new DateTime(1900, 01, 01);
            lastUpdateDateServiceConfiguration = DateTime.Now;

            bool bSuccess = false;
            // Per-run counters, reported in the summary and stored on the DataExchange record in
            // the finally block.
            int numberOfProductsPricesLastImportedCount = 0;
            int numberOfImportedRecordsUpdated = 0;
            int numberOfImportedRecordsFailed = 0;

            // MessageLog is cleared here and again after the response is built, so Message carries
            // only this run's lines.
            MessageLog.Clear();

            //get the relevant service config
            ServiceConfiguration serviceConfiguration = serviceConfigurationRepository.Query.Where(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "Sagev1000" && sc.ServiceName == Consts.MESSAGETYPE_IMPORTPRICELIST).FirstOrDefault();

            // With no enabled price-list configuration, the method returns at once with Success
            // false, and no DataExchange record is created.
            if (serviceConfiguration == null)
            {
                logger.Info("ImportPriceLists Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("ImportPriceLists Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            //check if job is ready for execution
            bool bReadyForExecution = GetCommonUtils().GetJobRunTime(serviceConfiguration);
            // GetJobRunTime decides from the configuration whether the job is due. A run that is
            // not due is reported as Success true with a NotRun message.
            if (!bReadyForExecution)
            {
                response.Success = true;
                logger.Info("NotRun - ImportPriceLists Not Due to run yet.");
                MessageLog.AppendLine("NotRun - ImportPriceLists Not Due to run yet.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            //check if job is in running state
            DataExchange dataExchangeCheck = dataExchangeRepository.Query.Where(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.Running).FirstOrDefault();
            // A Running record for this configuration means another run may still be active. It
            // blocks this run unless the record has gone stale.
            if (dataExchangeCheck != null)
            {
                // If Status is In-Progress and the DateTimeStamp is older than 24 hrs, Remove old job record
                if (dataExchangeCheck.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    // A Running record more than a day old is treated as abandoned and deleted,
                    // and this run carries on. Example: a record stamped 08:00 on one day, checked
                    // at 09:00 the next day, gives 08:00 + 1 day < 09:00, so it is deleted.
                    // Checked at 07:00 instead, the run returns as still running.
                    dataExchangeRepository.Delete(dataExchangeCheck);
                }
                else
                {
                    response.Success = true;
                    logger.Info("NotRun - ImportPriceLists still running.");
                    MessageLog.AppendLine("NotRun - ImportPriceLists still running.</br>");
                    response.Message = MessageLog.ToString();
                    return response;
                }
            }
            try
            {
                // Update configuration and data exchage table
                CommonUtils commonUtils = GetCommonUtils();
                // The new watermark starts at the configuration's stored latest stamp and is only
                // ever raised by row ModifiedDate values. A run that returns no rows therefore
                // keeps the stored value.
                updatedLatestUpdateDate = serviceConfiguration.LatestServiceUpdateDateTimeStamp;

                //Create initial Data Exchange record with In-Progress
                dataExchange = new DataExchange();
                // The Running record is saved before the remote call, so a run started meanwhile
                // finds it in the check above. The finally block later fills in its counts and
                // final state.
                dataExchange.Status = DataExchangeStatusType.Running;
                dataExchange.FailedAttempts = 0;
                dataExchange.DateTimeStamp = DateTime.Now;
                dataExchange.LastUpdateTimeStamp = commonUtils.GetLastUpdateDateServiceConfiguration(Consts.MESSAGETYPE_IMPORTPRICELIST, "Sagev1000");
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();

                // get sage service Console
                SageServiceIntegration Service = GetSageServiceIntegration();

                ServiceClient client = null;
                // A null client skips the import and the price-pointer step and goes to the error
                // branch at the end of this if.
                client = Service.GetSageServiceReference();

                if (client != null)
                {
                    try
                    {
                        DateTime updateFrmDate = new DateTime(1900, 01, 01);

                        // An explicit fromDate overrides the stored last-update date from the
                        // service configuration.
                        if (!fromDate.HasValue)
                        {
                            updateFrmDate = commonUtils.GetLastUpdateDateServiceConfiguration(Consts.MESSAGETYPE_IMPORTPRICELIST, "Sagev1000");
                        }
                        else
                        {
                            updateFrmDate = fromDate.Value;
                        }

                        // UpdateDate is sent as date, a space, then time without separators plus
                        // milliseconds. For example, a time of 14:05:09.250 is sent as
                        // "140509.250" after the date part.
                        request = new GetPriceListsType
                        {
                            UpdateDate = updateFrmDate.ToString("yyyy-MM-dd HHmmss.fff")
                        };

                        // A fault or other exception here leaves response1 null, so the null-reply
                        // branch below runs as well and adds its own message.
                        response1 = client.GetPriceLists(request);
                    }
                    catch (FaultException faultEx)
                    {
                        // A SOAP fault marks the DataExchange Failed and puts the fault text in
                        // xmlResponse. Because response1 stays null, the finally block does not
                        // overwrite that text, so it is what gets stored as the response XML.
                        // FaultException must be caught before the general Exception handler
                        // below.
                        bSuccess = false;
                        xmlResponse = string.Empty;
                        //now log it
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + faultEx.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + faultEx.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + faultEx.Message);
                        logger.Error("SOAP Message Reason : " + faultEx.Reason?.ToString());
                        xmlResponse = "SOAP Error Message : " + faultEx.Message + " , SOAP Error Reason : " + faultEx.Reason?.ToString();
                        dataExchange.Status = DataExchangeStatusType.Failed;
                    }
                    catch (Exception ex)
                    {
                        // Other call errors are only logged. xmlResponse stays empty and the
                        // DataExchange status is not changed here.
                        bSuccess = false;
                        logger.Error("Failed GetPriceLists request. " + ex);
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetPriceLists request. " + ex + "</b><br>");
                    }

                    if (response1 != null)
                    {
                        response.Success = true;
                        // The raw rows are kept on the public m_getPriceListsResult property for
                        // callers after the run.
                        m_getPriceListsResult = response1.GetPriceListsResult;
                        bSuccess = true;
                        // The RRP price list is looked up once, through the constructor's context,
                        // before the loop rebinds systemConfigurationRepository to each row's
                        // context, and it is passed to every SavePriceList call.
                        RRPPriceList RRPProdPriceList = GetRRPPriceListName(systemConfigurationRepository);
                        {
                            // Each row is saved in its own context and transaction, so a failed
                            // row rolls back only its own changes. A null GetPriceListsResult
                            // array throws here, and the outer catch handles it.
                            foreach (var getPriceListsResult in response1.GetPriceListsResult)
                            {
                                // Set to true only when this row's transaction commits. It feeds
                                // the overall bSuccess below.
                                bool bAddedAndUpdated = false;

                                exceptionString = getPriceListsResult.PriceListName;
                                using (NORDEMEXDbContext context = GetNORDEMEXDbContext())
                                {
                                    using (DbContextTransaction transaction = context.Database.BeginTransaction())
                                    {
                                        try
                                        {
                                            // Every repository is rebuilt on this row's context so
                                            // that all writes made by SavePriceList fall inside
                                            // this row's transaction. This also replaces the
                                            // instances from the previous row, whose context has
                                            // been disposed.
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
                                            // The back-office system-code configuration is
                                            // required for each row. If it is missing, the row is
                                            // neither saved nor counted as failed, its transaction
                                            // is left uncommitted, and bSuccess becomes false.
                                            SystemConfiguration systemConfiguration = systemConfigurationRepository.Query.Where(s => s.SystemConfigType.ToUpper() == "Back Office System Codes".ToUpper() && s.MainCategory == "ERP System Setup" && s.SubCategory == "Back Office System Codes").FirstOrDefault();

                                            if (systemConfiguration == null)
                                            {
                                                MessageLog.AppendLine("<b style='color: red;'>Failed to identify back office code and value :Back Office System Codes</b><br>");
                                                logger.Error("Failed to identify back office code and value :Back Office System Codes");
                                                bSuccess = false;
                                            }
                                            else
                                            {
                                                // Copies the service row's fields into the shape
                                                // that PriceListSave works on. No values are
                                                // converted here.
                                                CommonClasses.ManagementProductPrice managementProductPrice = new CommonClasses.ManagementProductPrice
                                                {
                                                    PriceListCurrency = getPriceListsResult.PriceListCurrency,
                                                    OnPromotionFrom = getPriceListsResult.OnPromotionFrom,
                                                    OnPromotionTo = getPriceListsResult.OnPromotionTo,
                                                    Price = getPriceListsResult.Price,
                                                    PriceListName = getPriceListsResult.PriceListName,
                                                    ProductCode = getPriceListsResult.ProductCode,
                                                    ModifiedDate = getPriceListsResult.ModifiedDate,
                                                    UpdateType = getPriceListsResult.UpdateType,
                                                    PriceType = getPriceListsResult.PriceType
                                                };

                                                var priceListSave = new PriceListSave(ECommerceConnectionString);
                                                string exceptionMessage = "";
                                                // SavePriceList receives the row-scoped repositories
                                                // built above and reports back through SaveResult
                                                // and the ref exceptionMessage.
                                                CommonClasses.SaveResult saveResult = priceListSave.SavePriceList(managementProductPrice, priceListRespository, currencyRepository, productDetailRepository, productBOLinkRepository, eCommerceControlRepository, priceDetailrepository, priceBreakRepository, companyDetailRepository, promotionRepository, promotionHeaderRepository, promotionlineRepository, promotionTypeRepository, promotionOfferTypeRepository, promotionPriceOfferTypeRepository, productPriceRepository, false, pricePointerRepository, unitOfMeasurementRepository, ref exceptionMessage, RRPProdPriceList);
                                                // A message from SavePriceList is logged but does
                                                // not fail the row by itself. Only
                                                // saveResult.bContinue decides whether the row
                                                // commits or rolls back.
                                                if (!string.IsNullOrEmpty(exceptionMessage))
                                                {
                                                    MessageLog.AppendLine("<b style='color: red;'>" + exceptionMessage + "</b>");
                                                    logger.Error(exceptionMessage);
                                                    exceptionMessage = "";
                                                }
                                                // A continuing result commits the row. It counts as
                                                // added if bAddedValue is set, otherwise as updated
                                                // if bUpdatedValue is set. A row with neither flag
                                                // still commits but adds to no counter.
                                                if (saveResult.bContinue)
                                                {
                                                    transaction.Commit();
                                                    bAddedAndUpdated = true;
                                                    if (saveResult.bAddedValue)
                                                        numberOfProductsPricesLastImportedCount += 1;
                                                    else if (saveResult.bUpdatedValue)
                                                        numberOfImportedRecordsUpdated += 1;
                                                }
                                                else
                                                {
                                                    // A non-continuing result rolls the row back and
                                                    // counts it as failed. The loop goes on to the next
                                                    // row.
                                                    numberOfImportedRecordsFailed++;
                                                    transaction.Rollback();

                                                    MessageLog.AppendLine("<b style='color: red;'>Failed to add promotion price details :" + getPriceListsResult.PriceListName + "</b><br>");
                                                    logger.Error("Failed to add promotion price details :" + getPriceListsResult.PriceListName);
                                                }
                                            }
                                        }

                                        catch (Exception rowEx)
                                        {
                                            // Any exception while saving the row, including one
                                            // thrown by a repository, rolls back only this row and
                                            // counts it as failed.
                                            numberOfImportedRecordsFailed++;
                                            transaction.Rollback();

                                            MessageLog.AppendLine("<b style='color: red;'>Failed to save price details :" + getPriceListsResult.PriceListName + " " + rowEx + "</b><br>");
                                            logger.Error("Failed to save price details :" + getPriceListsResult.PriceListName + " " + rowEx);
                                        }
                                        finally
                                        {
                                            transaction.Dispose();
                                        }
                                    }
                                }
                                DateTime dTModifiedDate = new DateTime(1900, 01, 01);
                                // TryParse sets dTModifiedDate to DateTime.MinValue when the text
                                // cannot be parsed, so such a row never raises the watermark. This
                                // runs for every row, whether or not it committed.
                                DateTime.TryParse(getPriceListsResult.ModifiedDate, out dTModifiedDate);
                                // Keeps the latest ModifiedDate seen. Example: stored stamp 10:00
                                // and rows modified at 09:30 and 10:30 leave the watermark at
                                // 10:30.
                                if (updatedLatestUpdateDate.CompareTo(dTModifiedDate) < 0)
                                {
                                    updatedLatestUpdateDate = dTModifiedDate;
                                }
                                if (response1.GetPriceListsResult.Count() < 10000)
                                    updatedLatestUpdateDate.AddMilliseconds(1);

                                // One row that does not commit makes the whole run unsuccessful.
                                // Example: three rows where the second fails give true, then
                                // false, then false. An empty result keeps bSuccess true.
                                bSuccess &= bAddedAndUpdated;
                            }
                        }
                    }
                    else
                    {
                        bSuccess = false;
                        MessageLog.AppendLine("<b style='color: red;'>Failed ImportPriceLists request. Reply is null.</b><br>");
                        logger.Error("Failed ImportPriceLists request. Reply is null.");
                    }

                    // This runs after the import whether or not rows came back. Only when no
                    // enabled Sagev1000 user-import configuration exists is ImportPricePointers
                    // run. Its result adds a log line but does not change bSuccess or the
                    // response.
                    ServiceConfiguration serviceConfiguration1 = serviceConfigurationRepository.Query.Where(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "Sagev1000" && (sc.ServiceName == Consts.MESSAGETYPE_IMPORTUSERS || sc.ServiceName == Consts.MESSAGETYPE_IMPORTUSERSV2 || sc.ServiceName == Consts.MESSAGETYPE_IMPORTUSERSV3)).FirstOrDefault();
                    if (serviceConfiguration1 == null)
                    {
                        SageIntegration sageIntegration = new SageIntegration(ECommerceConnectionString);
                        MessageLog.AppendLine("<b style='color: green;'>Started ImportPricePointers.</b></br>");
                        SageIntegration.GetPricePointersResponse Results = sageIntegration.ImportPricePointers(null);
                        if (Results != null)
                            MessageLog.AppendLine("<b style='color: green;'>Completed running ImportPricePointers.</b><br>");
                    }
                }
                else
                {
                    // Without a service client nothing is imported, and the run is finalised as
                    // failed in the finally block.
                    bSuccess = false;
                    MessageLog.AppendLine("<b style='color: red;'>Failed to get the sage Service Reference. Please contact the administrator.</b><br>");
                    logger.Error("Failed to get the sage Service Reference. Please contact the administrator.");
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the per-row handlers, such as saving the Running record
                // or the price-pointer step, and marks the run unsuccessful.
                bSuccess = false;
                MessageLog.AppendLine("<b style='color: red;'>" + ex + "</b><br>");
                logger.Error("Exception :  " + ex);
            }
            finally
            {
                // The shared repository fields may still point at per-row contexts already
                // disposed by the using blocks. The finally block therefore rebinds them to a
                // fresh context before writing the run's results.
                NORDEMEXDbContext context = GetNORDEMEXDbContext();
                {
                    dataExchangeRepository = new DataExchangeRepository(context);
                    dataExchangeAuditRepository = new DataExchangeAuditRepository(context);
                    serviceConfigurationRepository = new ServiceConfigurationRepository(context);
                    dataExchangeMessageRepository = new DataExchangeMessageRepository(context);
                    systemConfigurationRepository = new SystemConfigurationRepository(context);

                    string exceptionMessage = string.Empty;
                    // The summary is appended to the log before the last line is added, so only
                    // SummaryMessage carries the "Please check data exchange records" line.
                    exceptionMessage += "----- Summary -------</b><br>";
                    exceptionMessage += "<b style='color: green;'>Number of new records imported :" + numberOfProductsPricesLastImportedCount.ToString() + "</b><br>";
                    exceptionMessage += "<b style='color: red;'>Number of new records failed to be imported :" + numberOfImportedRecordsFailed.ToString() + "</b><br>";
                    exceptionMessage += "<b style='color: green;'>Number of records updated :" + numberOfImportedRecordsUpdated.ToString() + "</b><br>";
                    MessageLog.AppendLine(exceptionMessage);
                    exceptionMessage += "Please check data exchange records for more details.<br>";

                    response.SummaryMessage = exceptionMessage;

                    CommonUtils commonUtils = GetCommonUtils();
                    // Request and response are serialised only if they were created. After a SOAP
                    // fault, xmlResponse keeps the fault text set in the handler.
                    if (request != null)
                        xmlRequest = commonUtils.ObjectToXmlString(request);
                    if (response1 != null)
                        xmlResponse = commonUtils.ObjectToXmlString(response1);
                    try
                    {
                        // The counters are copied onto the DataExchange record; Deleted is always
                        // 0 because this import never deletes.
                        dataExchange.Added = numberOfProductsPricesLastImportedCount;
                        dataExchange.Updated = numberOfImportedRecordsUpdated;
                        dataExchange.Deleted = 0;
                        dataExchange.Failed = numberOfImportedRecordsFailed;

                        string messageString = MessageLog.ToString();
                        // Receives the run's success flag, its start time, the raised watermark
                        // and the DataExchange record, and persists them through the freshly bound
                        // repositories. It may change messageString through the ref parameter.
                        GetCommonUtils().UpdateSystemConfigurationAndDataExchange(bSuccess,
                                                                                    serviceConfiguration,
                                                                                    xmlRequest,
                                                                                    xmlResponse,
                                                                                    lastUpdateDateServiceConfiguration,
                                                                                    updatedLatestUpdateDate,
                                                                                    dataExchange,
                                                                                    ref messageString,
                                                                                    dataExchangeRepository,
                                                                                    dataExchangeAuditRepository,
                        serviceConfigurationRepository,
                        dataExchangeMessageRepository,
                        systemConfigurationRepository,
                        true);
                        // Text that UpdateSystemConfigurationAndDataExchange changed in
                        // messageString is appended to the log and written to the error log.
                        // Unchanged text is not logged again.
                        if (MessageLog.ToString() != messageString)
                        {
                            MessageLog.AppendLine(messageString);
                            logger.Error(messageString);
                        }
                    }
                    catch (EntityException ex)
                    {
                        // Only EntityException is handled here. Any other exception from the
                        // update leaves the finally block and reaches the caller.
                        logger.Error("Database operation failed : " + ex);
                        MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + ex + "</b></br>");
                        response.Success = false;

                    }
                    // The reported Success is bSuccess, true only when a reply arrived and every
                    // row committed. Message takes the full log before the log is cleared for the
                    // next run.
                    response.Success = bSuccess;
                    response.Message = MessageLog.ToString();
                    MessageLog.Clear();
                }
            }

            // Every path that reaches the try block returns here, after the finally block has
            // recorded the run.
            return response;
        }
    }
}
