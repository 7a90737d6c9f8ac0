/*
 * Imports price-list rows from a Sage 1000 v3 SOAP service into the eCommerce database.
 * ImportPriceLists first checks that the service is enabled, that the job is due and that no
 * recent run is still marked Running. It then writes a Running DataExchange record, requests the
 * rows changed since a start date, sorts them and saves each row through PriceListSave, each in
 * its own context and transaction, counting adds, updates and failures. If no enabled users import
 * service exists, it then runs ImportPricePointers. Once the try block is entered, the finally
 * block rebuilds the bookkeeping repositories on a fresh context and records the counts, the
 * serialized request and response, and the newest committed modified date.
 */
using log4net;
using NORDEMEX.eCommerce.CustomFields;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v3;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using System;
using System.Data.Entity;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CommonClasses = NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// Two sets of repository fields are used: one group serves run bookkeeping, and the other is
    /// rebound to a new context for every price-list row.
    /// </summary>
    internal class ProductPriceManagementSagev1000v3 : ManagementBase
    {
        /// <summary>
        /// Created in the constructor on one shared context, and rebuilt on a fresh context in the
        /// finally block of ImportPriceLists.
        /// </summary>
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }

        /// <summary>
        /// These are null until the first row is processed, and are then reassigned for every row
        /// to that row's context and transaction.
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
        /// Created in the constructor and read once for the RRP price list. It is then reassigned
        /// for each row and rebuilt in the finally block, so its context changes during a run.
        /// </summary>
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }

        private IPricePointerRepository pricePointerRepository { get; set; }
        private IUnitOfMeasurementRepository unitOfMeasurementRepository { get; set; }

        /// <summary>
        /// Holds the sorted rows of the last non-null GetPriceLists reply. A failed or null reply
        /// leaves it unchanged.
        /// </summary>
        public ArrayOfGetPriceListsResponseTypeRowRow[] m_getPriceListsResult { get; set; }

        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public ProductPriceManagementSagev1000v3(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            // The five bookkeeping repositories share this one context, which is also used for the
            // lock check and for saving the Running record.
            var nordemexContext = GetNORDEMEXDbContext();
            this.dataExchangeRepository = new DataExchangeRepository(nordemexContext);
            this.dataExchangeAuditRepository = new DataExchangeAuditRepository(nordemexContext);
            this.serviceConfigurationRepository = new ServiceConfigurationRepository(nordemexContext);
            this.dataExchangeMessageRepository = new DataExchangeMessageRepository(nordemexContext);
            this.systemConfigurationRepository = new SystemConfigurationRepository(nordemexContext);

        }

        /// <summary>
        /// A null fromDate makes the request start from the stored last update date for this
        /// service. Skipped runs return Success true without creating a DataExchange record. A run
        /// that executes returns Success true only if the reply arrived and every row committed.
        /// </summary>
        public Response ImportPriceLists(DateTime? fromDate)
        {
            var priceListName = string.Empty;//Tmp Price List
            Response response = new Response();
            response.Success = false;
            DataExchange dataExchangeRec = null;
            string xmlSOOrderStatusRequest = string.Empty;
            string xmlSOOrderStatusResponse = string.Empty;
            GetPriceListsType getPriceListsRequest = null;
            GetPriceListsResponseType getPriceListsResponse = null;

            DateTime latestProductUpdateTime = new DateTime(1900, 1, 1);
            DateTime runDateTime = new DateTime(1900, 1, 1);
            // Captured once at the start and later handed to
            // UpdateSystemConfigurationAndDataExchange as the run time.
            runDateTime = DateTime.Now;
            // Starts false, becomes true only when a reply arrives, and is then ANDed with each
            // row's outcome, so one failed or skipped row marks the whole run unsuccessful.
            bool bSuccess = false;
            int noOfAdd = 0;
            int noOfUpdate = 0;
            int noOfErrors = 0;

            // Clearing here keeps text from an earlier call on the same instance out of this run's
            // message.
            MessageLog.Clear();

            // Only an enabled ImportPriceList configuration for this service type allows the run.
            // Without one, the method returns success with an explanatory message.
            var serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "Sagev1000v3" && sc.ServiceName == "ImportPriceList");

            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("ImportPriceList Not Enabled. Please check service configuration.");
                this.MessageLog.AppendLine("ImportPriceList Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            //is Job due to run
            var bIsDueToRun = this.GetCommonUtils().GetJobRunTime(serviceConfiguration);

            // GetJobRunTime decides from the configuration whether the job is due. A run that is
            // not due also returns success and writes nothing.
            if (!bIsDueToRun)
            {
                response.Success = true;
                logger.Info("NotRun - ImportPriceList Not Due to run yet.");
                this.MessageLog.AppendLine("NotRun - ImportPriceList Not Due to run yet.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }


            //check if a data exchange record is currently running , if so do not run the service progress
            var bIsRunning = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.Running);

            // A Running record for this configuration acts as a lock. Example: a record stamped
            // 10:00 is stale at 10:01 the next day, because 10:00 plus one day is earlier than
            // 10:01, so it is deleted and the run continues. The same record seen at 09:00 the
            // next day makes the method return.
            if (bIsRunning != null)
            {
                //if the service is running for more than 1 day then delete the previous record and continue with the service
                if (bIsRunning.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    dataExchangeRepository.Delete(bIsRunning);
                }
                else
                {
                    response.Success = true;
                    logger.Info("NotRun - ImportPriceList still running.");
                    this.MessageLog.AppendLine("NotRun - ImportPriceList still running.</br>");
                    response.Message = MessageLog.ToString();
                    return response;
                }
            }

            try
            {
                var _commonUtils = GetCommonUtils();
                // Seeds the watermark with the stored value. Only committed rows with a later
                // ModifiedDate can raise it.
                latestProductUpdateTime = serviceConfiguration.LatestServiceUpdateDateTimeStamp;

                // Saved before the SOAP call so that an overlapping invocation sees this run as
                // Running.
                dataExchangeRec = new DataExchange();
                dataExchangeRec.Status = DataExchangeStatusType.Running;
                dataExchangeRec.FailedAttempts = 0;
                dataExchangeRec.DateTimeStamp = DateTime.Now;
                dataExchangeRec.LastUpdateTimeStamp = _commonUtils.GetLastUpdateDateServiceConfiguration("ImportPriceList", "Sagev1000v3");
                dataExchangeRec.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchangeRepository.Add(dataExchangeRec);
                dataExchangeRepository.SaveChanges();

                var _sageServiceIntegration = GetSagev1000v3Integration();
                ServiceClient sage1000v3Client = null;
                sage1000v3Client = _sageServiceIntegration.GetSage1000v3ServiceReference();
                // If no client is available, no request is made. The error branch below leaves
                // bSuccess false.
                if (sage1000v3Client != null)
                {
                    try
                    {
                        DateTime FromDateStr = new DateTime(1900, 01, 01);
                        // An explicit fromDate takes precedence over the stored last update date.
                        if (!fromDate.HasValue)
                        {
                            FromDateStr = _commonUtils.GetLastUpdateDateServiceConfiguration("ImportPriceList", "Sagev1000v3");
                        }
                        else
                        {
                            FromDateStr = fromDate.Value;
                        }

                        // The time part is sent without separators, with milliseconds after a dot.
                        getPriceListsRequest = new GetPriceListsType
                        {
                            UpdateDate = FromDateStr.ToString("yyyy-MM-dd HHmmss.fff")
                        };
                        getPriceListsResponse = sage1000v3Client.GetPriceLists(getPriceListsRequest);

                        // Rows are ordered by ModifiedDate as a string, then by list name, product
                        // code and quantity. Oldest-first processing therefore holds only where
                        // the date strings sort in date order.
                        getPriceListsResponse.GetPriceListsResult = getPriceListsResponse.GetPriceListsResult.OrderBy(a => a.ModifiedDate).ThenBy(a => a.PriceListName).ThenBy(a => a.ProductCode).ThenBy(a => a.Quantity).ToArray();
                    }
                    catch (FaultException e)
                    {

                        // A SOAP fault marks the record Reject and leaves the reply null, so the
                        // null-reply branch below also runs. The fault text in
                        // xmlSOOrderStatusResponse is what gets stored, because the finally block
                        // overwrites it only when a reply exists.
                        bSuccess = false;
                        xmlSOOrderStatusResponse = "";
                        this.MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + e.Message + "</b></br>");
                        this.MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + e.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + e.Message);
                        logger.Error("SOAP Message Reason : " + e.Reason?.ToString());
                        xmlSOOrderStatusResponse = "SOAP Error Message : " + e.Message + " , SOAP Error Reason : " + e.Reason?.ToString();
                        dataExchangeRec.Status = DataExchangeStatusType.Reject;

                    }
                    catch (Exception e)
                    {
                        // Other failures are only logged. The record status is not changed here.
                        logger.Error("Failed GetPriceLists request. " + e);
                        this.MessageLog.AppendLine("<b style='color: red;'>Failed GetPriceLists request." + e + "</b><br>");
                    }

                    if (getPriceListsResponse != null)
                    {
                        // This value is provisional, because Success is set from bSuccess at the
                        // end of the finally block.
                        response.Success = true;
                        this.m_getPriceListsResult = getPriceListsResponse.GetPriceListsResult;

                        bSuccess = true;

                        // Read once, before the loop, through the constructor's context, and then
                        // shared by every row.
                        RRPPriceList RRPPriceList = GetRRPPriceListName(systemConfigurationRepository);

                        // Each row gets its own context and transaction, so a failed row rolls
                        // back only its own changes while earlier committed rows stay committed.
                        foreach (ArrayOfGetPriceListsResponseTypeRowRow priceListResult in getPriceListsResponse.GetPriceListsResult)
                        {
                            bool bIsSuccess = false;
                            priceListName = priceListResult.PriceListName;

                            //Using Transaction to maintain single recod updates for each price list
                            using (var nordemexContext = GetNORDEMEXDbContext())
                            {
                                using (var transactionScope = nordemexContext.Database.BeginTransaction())
                                {
                                    // Every repository used by SavePriceList is recreated on this
                                    // row's context, so all of its writes belong to this row's
                                    // transaction.
                                    nordemexContext.Configuration.AutoDetectChangesEnabled = true;
                                    currencyRepository = new CurrencyRepository(nordemexContext);
                                    priceListRespository = new PriceListRepository(nordemexContext);
                                    productBOLinkRepository = new ProductBackOfficeLinkRepository(nordemexContext);
                                    productDetailRepository = new ProductDetailRepository(nordemexContext);
                                    productPriceRepository = new ProductPriceRepository(nordemexContext);
                                    eCommerceControlRepository = new ECommerceControlRepository(nordemexContext);
                                    priceDetailrepository = new PriceDetailRepository(nordemexContext);
                                    priceBreakRepository = new PriceBreakRepository(nordemexContext);
                                    companyDetailRepository = new CompanyDetailRepository(nordemexContext);
                                    promotionRepository = new PromotionRepository(nordemexContext);
                                    promotionHeaderRepository = new PromotionHeaderRepository(nordemexContext);
                                    promotionlineRepository = new PromotionLineRepository(nordemexContext);
                                    promotionTypeRepository = new PromotionTypeRepository(nordemexContext);
                                    promotionOfferTypeRepository = new PromotionOfferTypeRepository(nordemexContext);
                                    promotionPriceOfferTypeRepository = new PromotionPriceOfferTypeRepository(nordemexContext);
                                    companyDetailRepository = new CompanyDetailRepository(nordemexContext);

                                    systemConfigurationRepository = new SystemConfigurationRepository(nordemexContext);
                                    pricePointerRepository = new PricePointerRepository(nordemexContext);
                                    unitOfMeasurementRepository = new UnitOfMeasurementRepository(nordemexContext);

                                    var erpBackOfficeSystem = systemConfigurationRepository.Query.FirstOrDefault(s => s.MainCategory == "ERP System Setup" && s.SubCategory == "Back Office System Codes" && s.SystemConfigType.ToUpper() == "Back Office System Codes".ToUpper());
                                    // A missing back-office code setting skips the row. The
                                    // transaction is disposed without a commit, noOfErrors is not
                                    // incremented, and the overall run is marked unsuccessful.
                                    if (erpBackOfficeSystem == null)
                                    {
                                        this.MessageLog.AppendLine("<b style='color: red;'>Failed to identify back office code and value :" + "Back Office System Codes" + "</b><br>");
                                        logger.Error("Failed to identify back office code and value :" + "Back Office System Codes");
                                        bSuccess = false;
                                        continue;
                                    }

                                    // Copies the SOAP row field by field into the shape that
                                    // PriceListSave accepts.
                                    CommonClasses.ManagementProductPrice _managementProductPrice = new CommonClasses.ManagementProductPrice
                                    {
                                        PriceListCurrency = priceListResult.PriceListCurrency,
                                        OnPromotionFrom = priceListResult.OnPromotionFrom,
                                        OnPromotionTo = priceListResult.OnPromotionTo,
                                        Price = priceListResult.Price,
                                        PriceListName = priceListResult.PriceListName,
                                        ProductCode = priceListResult.ProductCode,
                                        ModifiedDate = priceListResult.ModifiedDate,
                                        UpdateType = priceListResult.UpdateType,
                                        PriceType = priceListResult.PriceType,
                                        Quantity = priceListResult.Quantity
                                    };
                                    // A new PriceListSave is created for every row. strErr is
                                    // passed by reference to collect any error text from the save.
                                    var plSave = new PriceListSave(ECommerceConnectionString);
                                    string strErr = "";
                                    var RPricelist = (RRPPriceList)RRPPriceList;
                                    var result = plSave.SavePriceList(_managementProductPrice, priceListRespository, currencyRepository, productDetailRepository, productBOLinkRepository, eCommerceControlRepository, priceDetailrepository, priceBreakRepository, companyDetailRepository, promotionRepository, promotionHeaderRepository, promotionlineRepository, promotionTypeRepository, promotionOfferTypeRepository, promotionPriceOfferTypeRepository, productPriceRepository, false, pricePointerRepository, unitOfMeasurementRepository, ref strErr, RPricelist);
                                    // Error text is logged whether or not the save asked to
                                    // continue, so a committed row can still report a message.
                                    if (!string.IsNullOrEmpty(strErr))
                                    {
                                        this.MessageLog.AppendLine("<b style='color: red;'>" + strErr + "</b>");
                                        logger.Error(strErr);
                                        strErr = "";
                                    }

                                    // bContinue alone decides between commit and rollback. A row
                                    // flagged both added and updated counts only as an add, and a
                                    // committed row with neither flag is not counted at all.
                                    if (result.bContinue)
                                    {
                                        transactionScope.Commit();
                                        bIsSuccess = true;
                                        if (result.bAddedValue)
                                        {
                                            noOfAdd++;
                                        }
                                        else if (result.bUpdatedValue)
                                        {
                                            noOfUpdate++;
                                        }
                                    }
                                    else
                                    {
                                        // Only rows rejected by SavePriceList increase noOfErrors.
                                        noOfErrors++;
                                        transactionScope.Rollback();
                                        this.MessageLog.AppendLine("<b style='color: red;'>Failed to addprice list details :" + priceListResult.PriceListName + " Product code : " + priceListResult.ProductCode + "</b><br>");
                                        logger.Error("Failed to addprice list details :" + priceListResult.PriceListName);
                                    }
                                }

                            }

                            // Only committed rows can advance the watermark.
                            if (bIsSuccess)
                            {
                                DateTime modifiedDate = new DateTime(1900, 1, 1);
                                // When parsing fails, TryParse sets modifiedDate to
                                // DateTime.MinValue, which never exceeds the watermark, so an
                                // unparseable date leaves it unchanged.
                                DateTime.TryParse(priceListResult.ModifiedDate, out modifiedDate);

                                if (latestProductUpdateTime.CompareTo(modifiedDate) < 0)
                                {
                                    latestProductUpdateTime = modifiedDate;
                                }
                            }

                            // Once false, bSuccess stays false for the rest of the loop.
                            bSuccess = (bSuccess && bIsSuccess);
                        }

                    }
                    else
                    {
                        // Reached after a fault, after another request failure, or when the
                        // service returned nothing.
                        bSuccess = false;

                        this.MessageLog.AppendLine("<b style='color: red;'>Failed ImportPriceLists request. Reply is null.</b><br>");
                        logger.Error("Failed ImportPriceLists request. Reply is null.");
                    }

                    // ImportPricePointers runs only when no enabled ImportUsers, ImportUsersV2 or
                    // ImportUsersV3 service exists for this type. It runs even after a failed
                    // price-list request, because this check sits inside the client branch.
                    var GetUsersService = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "Sagev1000v3" && (sc.ServiceName == "ImportUsers" || sc.ServiceName == "ImportUsersV2" || sc.ServiceName == "ImportUsersV3"));
                    if (GetUsersService == null)
                    {
                        Sagev1000v3Integration sagev1000v3Integration = new Sagev1000v3Integration(ECommerceConnectionString);
                        this.MessageLog.AppendLine("<b style='color: green;'>Started ImportPricePointers.</b></br>");
                        // Its result is used only to decide whether the completion message is
                        // logged. It does not affect bSuccess.
                        var result = sagev1000v3Integration.ImportPricePointers(null);
                        if (result != null)
                        {
                            this.MessageLog.AppendLine("<b style='color: green;'>Completed running ImportPricePointers.</b><br>");
                        }
                    }
                }
                else
                {
                    bSuccess = false;
                    this.MessageLog.AppendLine("<b style='color: red;'>Failed to get the sage Service Reference. Please contact the administrator.</b><br>");
                    logger.Error("Failed to get the sage Service Reference. Please contact the administrator.");
                }
            }
            catch (Exception e)
            {
                // Any unhandled failure, including one inside the row loop, ends the loop and
                // marks the run unsuccessful. Rows already committed stay committed.
                bSuccess = false;
                MessageLog.AppendLine("<b style='color: red;'>" + e + "</b><br>");
                logger.Error("Exception :  " + e);
            }
            finally
            {
                // A fresh context is needed because each row's context has been disposed and
                // several repository fields still point at it.
                var nordemexContext = GetNORDEMEXDbContext();
                dataExchangeRepository = new DataExchangeRepository(nordemexContext);
                dataExchangeAuditRepository = new DataExchangeAuditRepository(nordemexContext);
                serviceConfigurationRepository = new ServiceConfigurationRepository(nordemexContext);
                dataExchangeMessageRepository = new DataExchangeMessageRepository(nordemexContext);
                systemConfigurationRepository = new SystemConfigurationRepository(nordemexContext);

                string summaryAppend = string.Empty;
                summaryAppend += "----- Summary -------<br>";
                summaryAppend += "<b style='color: green;'>Number of new records imported :" + noOfAdd.ToString() + "</b><br>";
                summaryAppend += "<b style='color: red;'>Number of new records failed to be imported :" + noOfErrors.ToString() + "</b><br>";
                summaryAppend += "<b style='color: green;'>Number of records updated :" + noOfUpdate.ToString() + "</b><br>";

                // The summary is added to MessageLog before the extra pointer sentence, which goes
                // only into SummaryMessage.
                MessageLog.AppendLine(summaryAppend);
                summaryAppend += "Please check data exchange records for more details.<br>";
                response.SummaryMessage = summaryAppend;

                var _commonUtils = GetCommonUtils();
                // The request and reply are serialized to XML only when they exist, for storage
                // alongside the DataExchange record.
                if (getPriceListsRequest != null)
                {
                    xmlSOOrderStatusRequest = _commonUtils.ObjectToXmlString(getPriceListsRequest);
                }
                if (getPriceListsResponse != null)
                {
                    xmlSOOrderStatusResponse = _commonUtils.ObjectToXmlString(getPriceListsResponse);
                }

                try
                {
                    // Deletions are not tracked, so Deleted is always written as zero.
                    dataExchangeRec.Added = noOfAdd;
                    dataExchangeRec.Updated = noOfUpdate;
                    dataExchangeRec.Deleted = 0;
                    dataExchangeRec.Failed = noOfErrors;

                    var strErrorMessage = MessageLog.ToString();

                    // The message is passed by reference. If the call changes it, the comparison
                    // below appends the new text to MessageLog and logs it.
                    this.GetCommonUtils().UpdateSystemConfigurationAndDataExchange(bSuccess, serviceConfiguration, xmlSOOrderStatusRequest, xmlSOOrderStatusResponse, runDateTime, latestProductUpdateTime, dataExchangeRec, ref strErrorMessage, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, null, true);

                    if (MessageLog.ToString() != strErrorMessage)
                    {
                        MessageLog.AppendLine(strErrorMessage);
                        logger.Error(strErrorMessage);
                    }
                }
                catch (System.Data.Entity.Core.EntityException e)
                {
                    // Only entity-framework database errors are caught here. Success is then
                    // reassigned from bSuccess just below, so the returned flag follows the import
                    // outcome.
                    logger.Error("Database operation failed : " + e);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + e + "</b></br>");
                    response.Success = false;

                }
                response.Success = bSuccess;
                response.Message = MessageLog.ToString();
                // Cleared after it has been copied into the response, so the next call on this
                // instance starts empty.
                MessageLog.Clear();
            }

            return response;
        }
    }
}
