/*
 * Imports price pointer rows from a Sage 1000 v3 SOAP service into the eCommerce database, and
 * records each run as a data exchange entry. ImportPricePointers first checks that the service
 * configuration is enabled and that no recent run is still marked Running. It then saves a new
 * Running record, asks the service for rows changed since a start time, and saves each row through
 * PricePointerSave inside that row's own context and transaction. Counts of added, deleted and
 * failed rows, the newest row timestamp and the serialized request and reply are collected along
 * the way. The finally block hands them to CommonUtils to update the configuration and the run
 * record. Progress and errors build up as HTML fragments in the shared MessageLog, which is
 * cleared at the start and end of each call.
 */
using System;
using System.Configuration;
using System.ServiceModel;
using System.Data.Entity;
using System.Data.Entity.Core;
using System.Linq;
using AutoMapper;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v3;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Utils;
using log4net;
using System.Reflection;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// Holds the repositories and the last reply for one import job. The constructor wires only the
    /// run-tracking repositories; the price and promotion repositories are assigned per row during
    /// import.
    /// </summary>
    class PricePointersManagementSagev1000v3 : ManagementBase
    {
        #region Variables

        /// <summary>
        /// The run-tracking repositories share the constructor's context until the finally block of
        /// ImportPricePointers replaces them with repositories on a fresh context.
        /// </summary>
        IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        IAccountRepository accountRepository { get; set; }
        IDataExchangeRepository dataExchangeRepository { get; set; }
        IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        /// <summary>
        /// The price, promotion, account and company repositories stay null until a reply row is
        /// processed, and are then recreated on each row's own context.
        /// </summary>
        IPriceListRepository priceListRespository { get; set; }
        IPricePointerRepository pricePointerRepository { get; set; }
        IPromotionRepository promotionRepository { get; set; }
        IPromotionHeaderRepository promotionHeaderRepository { get; set; }
        IPromotionLineRepository promotionlineRepository { get; set; }
        IPromotionTypeRepository promotionTypeRepository { get; set; }
        IPromotionOfferTypeRepository promotionOfferTypeRepository { get; set; }
        IPromotionPriceOfferTypeRepository promotionPriceOfferTypeRepository { get; set; }
        IECommerceControlRepository eCommerceControlRepository { get; set; }
        ICompanyDetailRepository companyDetailRepository { get; set; }

        IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }

        private readonly ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Raw rows of the most recent non-null reply. It is set before any row is saved, so it
        /// reflects the whole reply even when some rows fail.
        /// </summary>
        public ArrayOfGetPricePointersResponseTypeRowRow[] m_PricePointersResult { get; set; }

        #endregion

        #region Constructor

        public PricePointersManagementSagev1000v3(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            // One context backs the four run-tracking repositories used for the configuration
            // check and for writing the Running record.
            var context = GetNORDEMEXDbContext();

            dataExchangeAuditRepository = new DataExchangeAuditRepository(context);
            dataExchangeRepository = new DataExchangeRepository(context);
            serviceConfigurationRepository = new ServiceConfigurationRepository(context);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(context);

        }

        #endregion

        #region Import Data to DataBase

        /// <summary>
        /// Runs one import and returns a Response whose final Success equals bImportResult. A
        /// non-null fromDate replaces the stored last-update date as the lower bound sent to the
        /// service.
        /// </summary>
        public Response ImportPricePointers(DateTime? fromDate)
        {
            Response response = new Response();
            response.Success = false;

            DataExchange activeDataInUpdate = null;

            string xmlRequest = string.Empty;
            string responseString = string.Empty;
            GetPricePointersType request = null; ;
            GetPricePointersResponseType responses = null;
            // Fallback floor for the newest-row timestamp; it is replaced by the configuration's
            // stored value inside the try.
            DateTime latestTimeStamp = new DateTime(1900, 1, 1);
            bool bImportResult = false;
            int intAddedRecords = 0;
            int intDeletedRecords = 0;
            int intFailedRecords = 0;
            
            // MessageLog outlives a single call, so it is emptied here to give this run a report
            // of its own.
            MessageLog.Clear();

            #region Check Service Configuration

            // Only an enabled configuration matching this service name and type is used.
            var serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "Sagev1000v3" && sc.ServiceName == ServiceConfigNames.ImportPricePointers);

            // A missing or disabled configuration is not treated as an error: Success is true,
            // only a notice is returned, and no run record is written.
            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info(ServiceConfigNames.ImportPricePointers + " Not Enabled. Please check service configuration.");
                MessageLog.AppendLine(ServiceConfigNames.ImportPricePointers + " Not Enabled. Please check service configuration." + "</br>");
                response.Message = MessageLog.ToString();
                return response;
            }
            else
            {
                // A Running record for this configuration means an earlier run has not been
                // closed.
                var LastRunDataExchange = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.Running);
                
                if (LastRunDataExchange != null)
                {
                    // A Running record older than one day is taken as abandoned and removed, and
                    // the import goes ahead. For example, a record stamped 25 hours ago gives an
                    // AddDays(1) result one hour in the past, so it is deleted. A record stamped 3
                    // hours ago makes this call return early.
                    if (LastRunDataExchange.DateTimeStamp.AddDays(1) < DateTime.Now)
                    {
                        dataExchangeRepository.Delete(LastRunDataExchange);
                    }
                    else
                    {
                        // An overlapping run is reported as success with a NotRun notice, so the
                        // caller does not count the skip as a failure.
                        response.Success = true;
                        logger.Info("NotRun - " + ServiceConfigNames.ImportPricePointers + " still running.");
                        MessageLog.AppendLine("NotRun - " + ServiceConfigNames.ImportPricePointers + " still running." + "</br>");
                        response.Message = MessageLog.ToString();
                        return response;
                    }
                }
            }

            #endregion

            try
            {
                CommonUtils commonUtils = GetCommonUtils();
                #region Get Latest Update TimeStamp

                // Starting point for the newest-row timestamp; rows can only move it forward.
                latestTimeStamp = serviceConfiguration.LatestServiceUpdateDateTimeStamp;

                #endregion
              
                // The Running record is saved before the service is contacted, so a second call
                // within a day finds it and skips.
                activeDataInUpdate = new DataExchange();
                activeDataInUpdate.ServiceConfigurationId = serviceConfiguration.Id; ;
                activeDataInUpdate.Status = DataExchangeStatusType.Running;
                activeDataInUpdate.FailedAttempts = 0;
                activeDataInUpdate.DateTimeStamp = DateTime.Now;
                activeDataInUpdate.LastUpdateTimeStamp = commonUtils.GetLastUpdateDateServiceConfiguration(ServiceConfigNames.ImportPricePointers,"Sagev1000v3");
                dataExchangeRepository.Add(activeDataInUpdate);
                dataExchangeRepository.SaveChanges();

                Sagev1000v3ServiceIntegration sage1000v3ServiceIntegration = GetSagev1000v3Integration();
                ServiceClient sage1000v3ServiceReferenceObj = null;
                sage1000v3ServiceReferenceObj = sage1000v3ServiceIntegration.GetSage1000v3ServiceReference();
                // A null client skips the fetch entirely and marks the import as failed.
                if (sage1000v3ServiceReferenceObj != null)
                {
                    #region Get New Data From Sage1000v3

                    try
                    {
                        DateTime occurred = new DateTime(1900, 1, 1);

                        // Without fromDate, the start time is the same stored last-update date
                        // that is recorded on the run record.
                        if (!fromDate.HasValue)
                        {
                            occurred = commonUtils.GetLastUpdateDateServiceConfiguration(ServiceConfigNames.ImportPricePointers, "Sagev1000v3");
                        }
                        else
                        {
                            occurred = fromDate.Value;
                        }

                        // The start time is sent as text with no separators in the time part; for
                        // example, 14:05:09.250 becomes 140509.250.
                        request = new GetPricePointersType { UpdateDate = occurred.ToString("yyyy-MM-dd HHmmss.fff") };
                        responses = sage1000v3ServiceReferenceObj.GetPricePointers(request);
                    }
                    catch (FaultException farex)
                    {
                        // A SOAP fault leaves responses null and marks the run Failed. It keeps
                        // the fault text in responseString, which is stored as the reply when no
                        // reply object exists.
                        bImportResult = false;
                        responseString = "";
                        MessageLog.AppendLine("<b style='color: red;'>" + "SOAP Message Error : " + farex.Message + "</b>" + "</br>");
                        MessageLog.AppendLine("<b style='color: red;'>" + "SOAP Message Reason : " + farex.Reason + "</b>" + "</br>");
                        logger.Error("SOAP Message Error : " + farex.Message);
                        logger.Error("SOAP Message Reason : " + farex.Reason);
                        responseString = "SOAP Error Message : " + farex.Message + " , SOAP Error Reason : " + farex.Reason;
                        activeDataInUpdate.Status = DataExchangeStatusType.Failed;
                    }
                    catch (Exception ex)
                    {
                        // Other exceptions are only logged here. Because responses stays null, the
                        // null-reply branch below marks the import failed.
                        logger.Error("Failed GetPricePointers request : " + ex);
                        MessageLog.AppendLine("<b style='color: red;'>" + "Failed GetPricePointers request : " + ex + "</b><br>");
                    }
                    #endregion

                    #region Save Data in Data Base

                    if (responses != null)
                    {
                        response.Success = true;
                        #region Save Data

                        m_PricePointersResult = responses.GetPricePointersResult;

                        // The import starts as successful, and any failed row turns bImportResult
                        // false for the whole run.
                        bImportResult = true;
                        // Rows are handled in order of their ModifiedDate text, each with its own
                        // context and transaction. A failing row rolls back only its own changes,
                        // and rows committed earlier remain.
                        foreach (var ssid in responses.GetPricePointersResult.OrderBy(m => m.ModifiedDate))
                        {
                            using (var context = GetNORDEMEXDbContext())
                            {
                                using (var transactionScope = context.Database.BeginTransaction())
                                {
                                    context.Configuration.AutoDetectChangesEnabled = true;
                                    // Repositories are rebuilt on this row's context so every
                                    // write made by PricePointerSave joins this row's transaction.
                                    priceListRespository = new PriceListRepository(context);
                                    pricePointerRepository = new PricePointerRepository(context);
                                    promotionRepository = new PromotionRepository(context);
                                    promotionHeaderRepository = new PromotionHeaderRepository(context);
                                    promotionlineRepository = new PromotionLineRepository(context);
                                    promotionTypeRepository = new PromotionTypeRepository(context);
                                    promotionOfferTypeRepository = new PromotionOfferTypeRepository(context);
                                    promotionPriceOfferTypeRepository = new PromotionPriceOfferTypeRepository(context);
                                    eCommerceControlRepository = new ECommerceControlRepository(context);
                                    companyDetailRepository = new CompanyDetailRepository(context);          
                                    accountRepository = new AccountRepository(context);

                                    Boolean bStatus = false;

                                    // Only these five fields of the reply row are passed on to the
                                    // save.
                                    CommonClasses.ManagementPricePointer PricePointersSaveInfo = new CommonClasses.ManagementPricePointer()
                                    {
                                        PriceListName = ssid.PriceListName,
                                        CustomerCode = ssid.CustomerCode,
                                        ModifiedDate = ssid.ModifiedDate,
                                        PriceType = ssid.PriceType,
                                        UpdateType = ssid.UpdateType
                                    };

                                    string localMessage = "";

                                    PricePointerSave PricePointersSave = new PricePointerSave(ECommerceConnectionString);
                                    // SavePricePointer receives every repository and may write
                                    // text into localMessage. Its result flags decide whether the
                                    // transaction is committed or rolled back.
                                    CommonClasses.SaveResult result = PricePointersSave.SavePricePointer(PricePointersSaveInfo, pricePointerRepository, priceListRespository,companyDetailRepository, promotionRepository, promotionHeaderRepository, promotionlineRepository, promotionTypeRepository, promotionOfferTypeRepository, promotionPriceOfferTypeRepository, eCommerceControlRepository, accountRepository, ref localMessage);

                                    // Any message from the save is added in red, whatever the
                                    // outcome.
                                    if (!string.IsNullOrEmpty(localMessage))
                                    {
                                        MessageLog.AppendLine("<b style='color: red;'>" + localMessage + "</b>");
                                        localMessage = "";
                                    }

                                    if (result.bContinue)
                                    {
                                        bStatus = true;


                                        // Commit happens only when the save reports an addition or
                                        // a deletion. A continuing result with neither flag leaves
                                        // the transaction uncommitted, so it is rolled back on
                                        // dispose and neither counter changes.
                                        if (result.bAddedValue)
                                        {
                                            transactionScope.Commit();
                                            intAddedRecords++;
                                        }
                                        else if (result.bDeletedValue)
                                        {
                                            transactionScope.Commit();
                                            intDeletedRecords++;
                                        }

                                        if (bStatus)
                                        {
                                            // The row's ModifiedDate advances latestTimeStamp only
                                            // if it parses and is later. A failed parse yields
                                            // DateTime.MinValue, which never wins the comparison.
                                            DateTime hungExistDatetime = new DateTime(1900, 1, 1);
                                            DateTime.TryParse(ssid.ModifiedDate, out hungExistDatetime);
                                            if (latestTimeStamp.CompareTo(hungExistDatetime) < 0)
                                                latestTimeStamp = hungExistDatetime;
                                        }
                                        bImportResult &= bStatus;
                                    }
                                    else
                                    {
                                        // A failed row is counted and rolled back, and it marks
                                        // the run failed; the loop still goes on to the next row.
                                        intFailedRecords++;
                                        bImportResult = false;
                                        transactionScope.Rollback();
                                        MessageLog.AppendLine("<b style='color: red;'>" + "Failed to add promotion pointer details :" + ssid.PriceListName + "</b><br>");
                                        logger.Error("Failed to add  promotion pointer details :" + ssid.PriceListName);
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        // A null reply, whether from a fault or another exception, leaves all
                        // counters at zero and marks the run failed.
                        bImportResult = false;
                        logger.Error("Failed " + ServiceConfigNames.ImportPricePointers + " request. Reply is null.");
                        MessageLog.AppendLine("<b style='color: red;'>" + "Failed " + ServiceConfigNames.ImportPricePointers + " request. Reply is null." + "</b><br>");
                    }
                    #endregion

                }
                else
                {
                    // Without a client no request is built, so request stays null and nothing is
                    // serialized later.
                    bImportResult = false;
                    logger.Error("Failed to get the sage Service Reference. Please contact the administrator. ");
                    MessageLog.AppendLine("<b style='color: red;'>" + "Failed to get the sage Service Reference. Please contact the administrator. " + "</b><br>");
                }

            }
            catch (Exception ex)
            {
                // An exception outside the fetch adds one to the failed count on top of any rows
                // already counted.
                bImportResult = false;
                MessageLog.AppendLine("<b style='color: red;'>" + ex.GetException() + "</b><br>");
                intFailedRecords++;
                logger.Error("Exception :  " + ex.GetException());
            }
            finally
            {
                // The log writes use a fresh context, so they do not depend on the state of the
                // contexts used above.
                var contextLog = GetNORDEMEXDbContext();
                dataExchangeRepository = new DataExchangeRepository(contextLog);
                dataExchangeAuditRepository = new DataExchangeAuditRepository(contextLog);
                serviceConfigurationRepository = new ServiceConfigurationRepository(contextLog);
                dataExchangeMessageRepository = new DataExchangeMessageRepository(contextLog);

                string summarymessageResult = string.Empty;

                summarymessageResult += "------ Summary ------" + "<br>";
                summarymessageResult += "<b style='color: green;'>" + "Number of records imported : " + intAddedRecords.ToString() + "</b>" + "<br>";
                summarymessageResult += "<b style='color: green;'>" + "Number of records deleted :" + intDeletedRecords.ToString() + "</b>" + "<br>";
                summarymessageResult += "<b style='color: red;'>" + "Number of records failed to be imported : " + intFailedRecords.ToString() + "</b>" + "<br>";

                // MessageLog receives only the counts; the hint line is added afterwards, so it
                // reaches SummaryMessage alone.
                MessageLog.AppendLine(summarymessageResult);
                summarymessageResult += "Please check data exchange records for more details." + "<br>";

                response.SummaryMessage = summarymessageResult;

                CommonUtils commonUtils = GetCommonUtils();

                // Request and reply are serialized only when they exist. Otherwise xmlRequest
                // stays empty, and responseString keeps the fault text or an empty string.
                if (request != null)
                {
                    xmlRequest = commonUtils.ObjectToXmlString(request);
                }

                if (responses != null)
                {
                    responseString = commonUtils.ObjectToXmlString(responses);
                }

                try
                {
                    // Updated is always zero because rows are only counted as added or deleted.
                    activeDataInUpdate.Added = intAddedRecords;
                    activeDataInUpdate.Updated = 0;
                    activeDataInUpdate.Deleted = intDeletedRecords;
                    activeDataInUpdate.Failed = intFailedRecords;
                    string localMessage = MessageLog.ToString();
                    // Passes the outcome, the serialized messages and latestTimeStamp for the
                    // configuration and run-record update. The current log text goes in by
                    // reference, so any text added by the update comes back in localMessage.
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange( bImportResult, serviceConfiguration, xmlRequest, responseString, startDate, latestTimeStamp, activeDataInUpdate, ref localMessage, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, null, true);

                    // If the update changed localMessage, the returned text is appended to the log
                    // and also written as an error.
                    if (MessageLog.ToString() != localMessage)
                    {
                        MessageLog.AppendLine(localMessage);
                        logger.Error(localMessage);
                    }
                }

                catch (EntityException ex)
                {
                    // Only EntityException is caught here; it is logged and recorded in the
                    // message.
                    logger.Error("Database operation failed : " + ex);
                    MessageLog.AppendLine("<b style='color: red;'>" + "Database operation failed : " + ex + "</b>" + "</br>");
                    response.Success = false;
                }
                // Success ends as bImportResult, and the log is copied into the response before
                // MessageLog is cleared for the next call.
                response.Success = bImportResult;
                response.Message = MessageLog.ToString();
                MessageLog.Clear();
            }
            return response;
        }

        #endregion

    }

}
