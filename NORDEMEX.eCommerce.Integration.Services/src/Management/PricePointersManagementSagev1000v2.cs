/*
 * Imports price pointer rows from the Sage 1000 v2 SOAP service into the eCommerce database and
 * records each run. ImportPricePointers looks up the service's configuration row and treats a
 * recent in-process DataExchange row as a lock against overlapping runs. It then saves a new
 * in-process row before calling GetPricePointers with a modified-since date. Each returned row
 * goes to PricePointerSave on its own context and transaction, so a rejected row is rolled back
 * without undoing the others. The finally block builds a summary, serializes request and reply to
 * XML, and passes the counts, outcome and newest processed modified date to CommonUtils for the
 * configuration and audit update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using log4net;
using System.Reflection;
using System.Data.Entity;
using NORDEMEX.eCommerce.Domain.Entities;
using ServiceConfiguration = NORDEMEX.eCommerce.Domain.Entities.ServiceConfiguration;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v2;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// Run state lives in fields. The constructor binds the bookkeeping repositories to one shared
    /// context. The import loop swaps the price and promotion repositories for each record. The
    /// finally block rebinds the bookkeeping ones again before the audit update.
    /// </summary>
    class PricePointersManagementSagev1000v2 : ManagementBase
    {
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// These bookkeeping repositories, with those for messages and system configuration, start
        /// on the constructor's shared context. They are replaced with ones on a new context in the
        /// finally block of ImportPricePointers.
        /// </summary>
        IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        /// <summary>
        /// This repository, like the price list, pointer, promotion, control and company
        /// repositories below, stays null until the import loop. The loop assigns them for each
        /// returned row, so afterwards they are bound to the context of the row processed last.
        /// </summary>
        IAccountRepository accountRepository { get; set; }
        IDataExchangeRepository dataExchangeRepository { get; set; }
        IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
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
        ISystemConfigurationRepository systemConfigurationRepository { get; set; }

        /// <summary>
        /// Holds the rows of the last reply received. It is assigned only when a reply arrives, so
        /// a run without a reply leaves it null or holding an earlier run's rows.
        /// </summary>
        public ArrayOfGetPricePointersResponseTypeRowRow[] m_PricePointersResult { get; set; }


        /// <summary>
        /// Creates one context through the base class and binds the five bookkeeping repositories
        /// to it. The import-specific repositories are left for ImportPricePointers to create per
        /// record.
        /// </summary>
        public PricePointersManagementSagev1000v2(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            var eCommerceDbContext = GetNORDEMEXDbContext();
            dataExchangeAuditRepository = new DataExchangeAuditRepository(eCommerceDbContext);
            dataExchangeRepository = new DataExchangeRepository(eCommerceDbContext);
            serviceConfigurationRepository = new ServiceConfigurationRepository(eCommerceDbContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(eCommerceDbContext);
            systemConfigurationRepository = new SystemConfigurationRepository(eCommerceDbContext);

        }

        /// <summary>
        /// This method will get the Sage Price Pointer details and insert into the Price Pointer table.
        /// </summary>
        /// <param name="fromDate"></param>
        /// <returns></returns>
        public Response ImportPricePointers(DateTime? fromDate)
        {
            Response response = new Response();
            response.Success = false; // Will update at the end of the method.
            DataExchange dataExchange = null;
            GetPricePointersResponseType responseGetPricePointers = null;
            GetPricePointersType requestGetPricePointers = null;
            string responseMessagXmlBody = string.Empty;
            string requestMessageXmlBody = string.Empty;
            // This placeholder is replaced by the stored latest timestamp inside the try. It only
            // moves forward as accepted rows are processed, and it is the value the audit update
            // receives.
            DateTime configLatestServiceTimeStamp = new DateTime(1900, 1, 1);
            // bSuccess becomes true only when a reply arrives. A rejected row, a missing reply or
            // an exception leaves it false, and it decides the returned Success.
            bool bSuccess = false;
            int failedCount = 0;
            int addedCount = 0;
            int nDeletedCount = 0;

            //Clear message logs.
            MessageLog.Clear();
            // The configuration must be enabled and match this service type and name; if several
            // rows match, the first one is used.
            ServiceConfiguration serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "Sagev1000v2" && sc.ServiceName == "ImportPricePointers");

            // A missing configuration is reported as success, not failure. It returns before the
            // try, so no DataExchange row is created and no audit update is made.
            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("ImportPricePointers Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("ImportPricePointers Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            // Get existing record
            DataExchange existingDataExchange = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.InProcess);
            // An in-process row acts as a run lock. If it is more than one day old it is treated
            // as abandoned and deleted; otherwise this call returns success with a NotRun message.
            // Example: a row stamped 25 hours ago is deleted and the import goes ahead, while one
            // stamped 2 hours ago blocks it.
            if (existingDataExchange != null)
            {
                if (existingDataExchange.DateTimeStamp.AddDays(1) < DateTime.Now)
                    dataExchangeRepository.Delete(existingDataExchange);
                else
                {
                    response.Success = true;
                    logger.Info("NotRun - ImportPricePointers still running.");
                    MessageLog.AppendLine("NotRun - ImportPricePointers still running.</br>");
                    response.Message = MessageLog.ToString();
                    return response;
                }
            }

            try
            {
                CommonUtils commonUtils = GetCommonUtils();
                configLatestServiceTimeStamp = serviceConfiguration.LatestServiceUpdateDateTimeStamp;

                // The row is saved at once with InProcess status so that a concurrent call finds
                // it at the check above. Its final status and counts are filled in by the finally
                // block.
                dataExchange = new DataExchange();
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchange.Status = DataExchangeStatusType.InProcess;
                dataExchange.FailedAttempts = 0;
                dataExchange.DateTimeStamp = DateTime.Now;
                dataExchange.LastUpdateTimeStamp = commonUtils.GetLastUpdateDateServiceConfiguration("ImportPricePointers", "Sagev1000v2"); // Get latest update time from Service Config
                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();

                Sagev1000v2ServiceIntegration apiHelper = GetSagev1000v2Integration();
                ServiceClient serviceRef = null;

                // Get Sage1000v2 service reference.
                serviceRef = apiHelper.GetSage1000v2ServiceReference();

                // A null client skips the remote call entirely and ends in the failure branch at
                // the bottom, which clears bSuccess.
                if (serviceRef != null)
                {
                    try
                    {
                        // You need to keep track of the latest update time for the next request.
                        DateTime latestModifiedDate = new DateTime(1900, 1, 1);

                        // An explicit fromDate overrides the stored last update date, so the same
                        // rows can be requested again from an earlier point.
                        if (fromDate == null)
                        {
                            latestModifiedDate = commonUtils.GetLastUpdateDateServiceConfiguration("ImportPricePointers", "Sagev1000v2");
                        }
                        else
                        {
                            latestModifiedDate = fromDate.Value;
                        }

                        // Prepare request and send it, by calling sage service client method.
                        requestGetPricePointers = new GetPricePointersType
                        {
                            UpdateDate = latestModifiedDate.ToString("yyyy-MM-dd HHmmss.fff")
                        };

                        // The modified-since date is sent as text. The pattern is year-month-day,
                        // a space, then hours, minutes and seconds with no separators, then
                        // milliseconds after a dot.
                        responseGetPricePointers = serviceRef.GetPricePointers(requestGetPricePointers);

                    }
                    catch (FaultException ex)
                    {
                        // A SOAP fault marks the exchange Failed and stores the fault text as the
                        // response body. The reply stays null, so the null-reply branch below also
                        // runs. The finally block keeps this text because it serializes only a
                        // non-null reply.
                        bSuccess = false;
                        responseMessagXmlBody = "";
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + ex.Message);
                        logger.Error("SOAP Message Reason : " + ex.Reason?.ToString());
                        responseMessagXmlBody = "SOAP Error Message : " + ex.Message + " , SOAP Error Reason : " + ex.Reason?.ToString();
                        dataExchange.Status = DataExchangeStatusType.Failed;
                    }
                    catch (Exception ex)
                    {
                        // Other errors are only logged here. The reply stays null, so control then
                        // reaches the failure branch below, which clears bSuccess.
                        logger.Error("Failed GetPricePointers request : " + ex.ToString());
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetPricePointers request : " + ex.ToString() + "</b><br>");
                    }



                    // Only a non-null reply sets bSuccess to true; from here on, a rejected row
                    // can only clear it.
                    if (responseGetPricePointers != null)
                    {
                        response.Success = true; // Will update at the end of the method.
                        m_PricePointersResult = responseGetPricePointers.GetPricePointersResult;

                        bSuccess = true;

                        // Get Sage1000v2 PricePointers List.
                        foreach (var PricePointer in responseGetPricePointers.GetPricePointersResult.OrderBy(m => m.ModifiedDate))
                        {
                            // Rows are processed in ModifiedDate order, each on its own context
                            // and transaction. The repositories are rebuilt on that context so
                            // SavePricePointer's writes fall inside the transaction.
                            using (var eCommerceDbContext = GetNORDEMEXDbContext())
                            {
                                using (var dbContextTransaction = eCommerceDbContext.Database.BeginTransaction())
                                {
                                    eCommerceDbContext.Configuration.AutoDetectChangesEnabled = true;

                                    priceListRespository = new PriceListRepository(eCommerceDbContext);
                                    pricePointerRepository = new PricePointerRepository(eCommerceDbContext);
                                    promotionRepository = new PromotionRepository(eCommerceDbContext);
                                    promotionHeaderRepository = new PromotionHeaderRepository(eCommerceDbContext);
                                    promotionlineRepository = new PromotionLineRepository(eCommerceDbContext);
                                    promotionTypeRepository = new PromotionTypeRepository(eCommerceDbContext);
                                    promotionOfferTypeRepository = new PromotionOfferTypeRepository(eCommerceDbContext);
                                    promotionPriceOfferTypeRepository = new PromotionPriceOfferTypeRepository(eCommerceDbContext);
                                    eCommerceControlRepository = new ECommerceControlRepository(eCommerceDbContext);
                                    companyDetailRepository = new CompanyDetailRepository(eCommerceDbContext);
                                    accountRepository = new AccountRepository(eCommerceDbContext);

                                    bool bProcess = false;
                                    // The reply row is copied into the type SavePricePointer
                                    // expects; only these five fields are passed on.
                                    CommonClasses.ManagementPricePointer managedPricePointer = new CommonClasses.ManagementPricePointer();

                                    managedPricePointer.PriceListName = PricePointer.PriceListName;
                                    managedPricePointer.CustomerCode = PricePointer.CustomerCode;
                                    managedPricePointer.ModifiedDate = PricePointer.ModifiedDate;
                                    managedPricePointer.PriceType = PricePointer.PriceType;
                                    managedPricePointer.UpdateType = PricePointer.UpdateType;

                                    string managementErrorMessage = "";
                                    PricePointerSave savePricePointer = new PricePointerSave(ECommerceConnectionString);
                                    // SavePricePointer reports its outcome through the result
                                    // flags. It can also fill managementErrorMessage whether or
                                    // not it accepts the row, and that text is shown in red either
                                    // way.
                                    CommonClasses.SaveResult result = savePricePointer.SavePricePointer(managedPricePointer, pricePointerRepository, priceListRespository, companyDetailRepository, promotionRepository, promotionHeaderRepository, promotionlineRepository, promotionTypeRepository, promotionOfferTypeRepository, promotionPriceOfferTypeRepository, eCommerceControlRepository, accountRepository, ref managementErrorMessage);

                                    if (!String.IsNullOrEmpty(managementErrorMessage))
                                    {
                                        MessageLog.AppendLine("<b style='color: red;'>" + managementErrorMessage + "</b>");
                                        managementErrorMessage = "";
                                    }

                                    // bContinue means the row was accepted. Only an add or a
                                    // delete commits, and an add takes precedence if both flags
                                    // are set. An accepted row that is neither commits nothing and
                                    // moves no count, and the uncommitted transaction is disposed
                                    // at the end of the using block.
                                    if (result.bContinue)
                                    {
                                        bProcess = true;
                                        if (result.bAddedValue)
                                        {
                                            dbContextTransaction.Commit();
                                            ++addedCount;
                                        }
                                        else if (result.bDeletedValue)
                                        {
                                            dbContextTransaction.Commit();
                                            ++nDeletedCount;
                                        }

                                        // bProcess is always true at this point, so the timestamp
                                        // check runs for every accepted row, whether or not it
                                        // committed.
                                        if (bProcess)
                                        {
                                            DateTime pricePointerModifiedDate = new DateTime(1900, 1, 1);
                                            // TryParse yields MinValue when the text does not
                                            // parse, which never exceeds the stored timestamp, so
                                            // an unparsable date leaves it unchanged. Example:
                                            // with the stored value at noon, a row modified at 3
                                            // pm moves it to 3 pm, and a later row at 1 pm leaves
                                            // it at 3 pm.
                                            DateTime.TryParse(PricePointer.ModifiedDate, out pricePointerModifiedDate);
                                            if (configLatestServiceTimeStamp.CompareTo(pricePointerModifiedDate) < 0)
                                            {
                                                configLatestServiceTimeStamp = pricePointerModifiedDate; // Keep track of latest data processed.
                                            }
                                        }

                                        // Because bProcess is true here, this leaves bSuccess as
                                        // it was; only the rejected branch clears it.
                                        bSuccess &= bProcess;
                                    }
                                    else
                                    {
                                        // A record the save rejects is counted as failed, clears
                                        // bSuccess and is rolled back; it does not change the
                                        // latest timestamp.
                                        ++failedCount;
                                        bSuccess = false;
                                        dbContextTransaction.Rollback();
                                        MessageLog.AppendLine("<b style='color: red;'>Failed to add promotion pointer details :" + PricePointer.PriceListName + "</b><br>");
                                        logger.Error("Failed to add  promotion pointer details :" + PricePointer.PriceListName);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // This branch is reached after a SOAP fault or a client-side exception, as
                        // well as when the service itself returns nothing.
                        bSuccess = false;
                        logger.Error("Failed ImportPricePointers request. Reply is null.");
                        MessageLog.AppendLine("<b style='color: red;'>Failed ImportPricePointers request. Reply is null.</b><br>");
                    }
                }
                else
                {
                    bSuccess = false;
                    logger.Error("Failed to get the sage Service Reference. Please contact the administrator. ");
                    MessageLog.AppendLine("<b style='color: red;'>Failed to get the sage Service Reference. Please contact the administrator. </b><br>");
                }
            }
            catch (Exception ex)
            {
                // An exception escaping the try counts as one more failed record on top of any
                // per-row failures. The exception and up to two levels of inner exceptions go to
                // both the log and MessageLog.
                bSuccess = false;
                MessageLog.AppendLine("<b style='color: red;'>" + ex.ToString() + "</b><br>");
                ++failedCount;
                logger.Error("Exception :  " + ex.ToString());
                if (ex.InnerException != null)
                {
                    logger.Error("Inner Exception : " + ex.InnerException?.ToString());
                    MessageLog.AppendLine("<b style='color: red;'>Inner Exception : " + ex.InnerException?.ToString() + "</b><br>");
                    if (ex.InnerException.InnerException != null)
                    {
                        logger.Error("Inner Exception : " + ex.InnerException.InnerException?.ToString());
                        MessageLog.AppendLine("<b style='color: red;'>Inner Exception : " + ex.InnerException.InnerException?.ToString() + "</b><br>");
                    }
                }
            }
            finally
            {
                var eCommerceContext = GetNORDEMEXDbContext();
                //inti all repositories again after net time out issues arise from using the global repositories...
                dataExchangeRepository = new DataExchangeRepository(eCommerceContext);
                dataExchangeAuditRepository = new DataExchangeAuditRepository(eCommerceContext);
                serviceConfigurationRepository = new ServiceConfigurationRepository(eCommerceContext);
                dataExchangeMessageRepository = new DataExchangeMessageRepository(eCommerceContext);
                systemConfigurationRepository = new SystemConfigurationRepository(eCommerceContext);

                // Update any status before calling UpdateSystemConfigurationAndDataExchange            
                string summaryMessage = string.Empty;
                // These counts cover the whole run: added and deleted are committed rows, and
                // failed is rejected rows plus one for any outer exception.
                summaryMessage += "------ Summary ------<br>";
                summaryMessage += "<b style='color: green;'>Number of records imported : " + addedCount.ToString() + "</b><br>";
                summaryMessage += "<b style='color: green;'>Number of records deleted :" + nDeletedCount.ToString() + "</b><br>";
                summaryMessage += "<b style='color: red;'>Number of records failed to be imported : " + failedCount.ToString() + "</b><br>";
                MessageLog.AppendLine(summaryMessage);
                // The summary is appended to MessageLog before this closing hint is added, so only
                // SummaryMessage carries the hint.
                summaryMessage += "Please check data exchange records for more details.<br>";
                response.SummaryMessage = summaryMessage;

                CommonUtils commonUtils = GetCommonUtils();

                // Request and reply are serialized only when they exist. With a null reply, the
                // response body stays empty or keeps the SOAP fault text set in the catch above.
                if (requestGetPricePointers != null)
                {
                    requestMessageXmlBody = commonUtils.ObjectToXmlString(requestGetPricePointers);
                }
                if (responseGetPricePointers != null)
                {
                    responseMessagXmlBody = commonUtils.ObjectToXmlString(responseGetPricePointers);
                }

                try
                {
                    // Updated is set to zero because this import counts only adds and deletes.
                    dataExchange.Added = addedCount;
                    dataExchange.Updated = 0;
                    dataExchange.Deleted = nDeletedCount; // We want to keep track of deleted rows processed
                    dataExchange.Failed = failedCount;
                    // errorMessage starts as the whole MessageLog and is passed by reference. If
                    // the update call changes it, the new text is appended to MessageLog and
                    // logged.
                    string errorMessage = MessageLog.ToString();

                    // This call receives the run outcome, both XML bodies, the newest modified
                    // date seen, the counted DataExchange and the freshly rebound repositories.
                    this.GetCommonUtils().UpdateSystemConfigurationAndDataExchange(bSuccess,
                                                                serviceConfiguration,
                                                                requestMessageXmlBody,
                                                                responseMessagXmlBody,
                                                                startDate,
                                                                configLatestServiceTimeStamp,
                                                                dataExchange,
                                                                ref errorMessage,
                                                                dataExchangeRepository,
                                                                dataExchangeAuditRepository,
                                                                serviceConfigurationRepository,
                                                                dataExchangeMessageRepository,
                                                                systemConfigurationRepository, true);
                    if (MessageLog.ToString() != errorMessage)
                    {
                        MessageLog.AppendLine(errorMessage);
                        logger.Error(errorMessage);
                    }

                }
                catch (System.Data.Entity.Core.EntityException ex)
                {
                    // Only Entity Framework's EntityException is caught here; it is logged and
                    // added to the message.
                    logger.Error("Database operation failed : " + ex.ToString());
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + ex.ToString() + "</b></br>");
                    response.Success = false;
                }

                // The returned Success is bSuccess, which replaces any value assigned to it
                // earlier in the method.
                response.Success = bSuccess;
                response.Message = MessageLog.ToString();
                // MessageLog is cleared after its text is copied, so the next call starts empty.
                // The early returns above the try never reach this point.
                MessageLog.Clear();
            }

            return response;
        }
    }
}
