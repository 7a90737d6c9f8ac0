/*
 * Imports price pointers from the Sage v1000 service and records each run as a DataExchange.
 * ImportPricePointers first checks for an enabled service configuration and refuses to start while
 * another run for it is marked Running and less than a day old. It then saves a Running exchange
 * record, requests every pointer modified since a given date, and applies each returned row
 * through PricePointerSave. Each row gets its own context and transaction. Added, updated and
 * failed counts, the request and reply XML, and the newest modified date applied are passed to
 * CommonUtils in the finally block, which finishes the exchange record. MessageLog collects the
 * HTML run log and is cleared at both the start and the end of each call.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.ServiceModel;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Domain.Entities;
using ServiceConfiguration = NORDEMEX.eCommerce.Domain.Entities.ServiceConfiguration;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Utils;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.Sagev1000;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    internal class PricePointersManagementSage : ManagementBase
    {

        /// <summary>
        /// The exchange, configuration, message and system repositories are built on one shared
        /// context in the constructor and rebuilt in the finally block. The catalogue repositories
        /// are assigned per imported row.
        /// </summary>
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private IPriceListRepository priceListRespository { get; set; }
        private IPricePointerRepository pricePointerRepository { get; set; }
        private IAccountRepository accountRepository { get; set; }
        private IPromotionRepository promotionRepository { get; set; }
        private IPromotionHeaderRepository promotionHeaderRepository { get; set; }
        private IPromotionLineRepository promotionlineRepository { get; set; }
        private IPromotionTypeRepository promotionTypeRepository { get; set; }
        private IPromotionOfferTypeRepository promotionOfferTypeRepository { get; set; }
        private IPromotionPriceOfferTypeRepository promotionPriceOfferTypeRepository { get; set; }
        private IECommerceControlRepository eCommerceControlRepository { get; set; }
        private ICompanyDetailRepository companyDetailRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }

        /// <summary>
        /// Holds the raw rows of the last reply that was received.
        /// </summary>
        public ArrayOfGetPricePointersResponseTypeRowRow[] m_PricePointersResult { get; set; }

        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Only the audit and configuration repositories are created here. The price and account
        /// repositories are not set until the import loop runs.
        /// </summary>
        public PricePointersManagementSage(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            var nordemexContext = GetNORDEMEXDbContext();
            dataExchangeAuditRepository = new DataExchangeAuditRepository(nordemexContext);
            dataExchangeRepository = new DataExchangeRepository(nordemexContext);
            serviceConfigurationRepository = new ServiceConfigurationRepository(nordemexContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(nordemexContext);
            systemConfigurationRepository = new SystemConfigurationRepository(nordemexContext);
        }

        /// <summary>
        /// fromDate overrides the start of the requested range. When it is null, the last update
        /// date stored for the configuration is used instead.
        /// </summary>
        public Response ImportPricePointers(DateTime? fromDate)
        {
            Response response = new Response();
            response.Success = false;

            DataExchange dataExchange = null;
            var responseData = string.Empty;
            var requestData = string.Empty;

            GetPricePointersType requestType = null;
            GetPricePointersResponseType replyType = null;

            // Watermark for the modified dates that have been applied. It starts from the
            // configuration's stored value and only moves forward.
            DateTime lastServiceModifiedDateTime = new DateTime(1900, 1, 1);


            bool blnSuccess = false;
            int added = 0;
            int updated = 0;
            int failed = 0;

            MessageLog.Clear();

            ServiceConfiguration sConfiguration = serviceConfigurationRepository.Query
                .FirstOrDefault(sc =>
                                    sc.Enabled == true
                                    && sc.ServiceType.ToUpper() == "Sagev1000"
                                    && sc.ServiceName == "ImportPricePointers"
                                    );

            // A missing or disabled configuration is reported as success with a "not enabled"
            // message, and nothing is imported or recorded.
            if (sConfiguration == null)
            {
                response.Success = true;
                logger.Info("ImportPricePointers Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("ImportPricePointers Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();

                return response;
            }

            // A Running exchange for the same configuration blocks this run unless it is more than
            // one day old. A stale one is marked for deletion, and that deletion is written by the
            // SaveChanges after the new record is added, because both go through the same
            // repository.
            DataExchange data = dataExchangeRepository.Query
                .FirstOrDefault(d => d.ServiceConfigurationId == sConfiguration.Id
                                        && d.Status == DataExchangeStatusType.Running);

            if (data != null)
            {
                if (data.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    dataExchangeRepository.Delete(data);
                }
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
                CommonUtils utilities = GetCommonUtils();
                lastServiceModifiedDateTime = sConfiguration.LatestServiceUpdateDateTimeStamp;

                // Saving the Running record before calling Sage lets an overlapping call see it in
                // the check above and stop.
                dataExchange = new DataExchange();
                dataExchange.ServiceConfigurationId = sConfiguration.Id;
                dataExchange.Status = DataExchangeStatusType.Running;
                dataExchange.FailedAttempts = 0;
                dataExchange.DateTimeStamp = DateTime.Now;
                dataExchange.LastUpdateTimeStamp = utilities.GetLastUpdateDateServiceConfiguration("ImportPricePointers", "Sagev1000");


                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();

                // A null service reference skips the request, and the run is reported as failed.
                SageServiceIntegration sageSvcInt = GetSageServiceIntegration();
                ServiceClient svcSage = null;
                svcSage = sageSvcInt.GetSageServiceReference();

                if (svcSage != null)
                {
                    try
                    {
                        DateTime fromDatetime = new DateTime(1900, 1, 1);

                        if (!fromDate.HasValue)
                        {
                            fromDatetime = utilities.GetLastUpdateDateServiceConfiguration("ImportPricePointers", "Sagev1000");
                        }
                        else
                        {
                            fromDatetime = fromDate.Value;
                        }
                        // Sage receives the start date as text in the pattern "yyyy-MM-dd
                        // HHmmss.fff".
                        requestType = new GetPricePointersType
                        {
                            UpdateDate = fromDatetime.ToString("yyyy-MM-dd HHmmss.fff")
                        };
                        replyType = svcSage.GetPricePointers(requestType);
                    }
                    catch (FaultException ex)
                    {
                        blnSuccess = false;
                        responseData = "";

                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex.Reason + "</b></br>");

                        logger.Error("SOAP Message Error : " + ex.Message);
                        logger.Error("SOAP Message Reason : " + ex.Reason);

                        responseData = "SOAP Error Message : " + ex.Message + " , SOAP Error Reason : " + ex.Reason;
                        dataExchange.Status = DataExchangeStatusType.Failed;
                    }
                    catch (Exception ex)
                    {
                        blnSuccess = false;
                        logger.Error("Failed GetPricePointers request : " + ex);
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetPricePointers request. " + ex + "</b><br>");
                    }

                    if (replyType != null)
                    {
                        response.Success = true;

                        m_PricePointersResult = replyType.GetPricePointersResult;


                        blnSuccess = true;

                        if (blnSuccess)
                        {

                            // Rows are applied in order of their ModifiedDate value as returned,
                            // so later changes to the same pointer are applied after earlier ones.
                            foreach (var pricepointermain in replyType.GetPricePointersResult.OrderBy(m => m.ModifiedDate))
                            {
                                // A new context and transaction for each row means a failing row
                                // rolls back only its own changes, while earlier committed rows
                                // stay.
                                using (var context = GetNORDEMEXDbContext())
                                {
                                    using (var dbContextTransaction = context.Database.BeginTransaction())
                                    {
                                        try
                                        {
                                            context.Configuration.AutoDetectChangesEnabled = true;

                                            // The repositories are recreated on this row's context
                                            // so every SaveChanges inside SavePricePointer takes
                                            // part in the row's transaction.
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



                                            bool sResult = false;

                                            // create local price pointer for save method usage
                                            CommonClasses.ManagementPricePointer pricepointer = new CommonClasses.ManagementPricePointer
                                            {
                                                PriceListName = pricepointermain.PriceListName,
                                                CustomerCode = pricepointermain.CustomerCode,
                                                ModifiedDate = pricepointermain.ModifiedDate,
                                                PriceType = pricepointermain.PriceType,
                                                UpdateType = pricepointermain.UpdateType
                                            };

                                            // SavePricePointer appends its errors here. Non-empty
                                            // text is copied into MessageLog and the logger, even
                                            // when the row ends up succeeding.
                                            string localLog = "";
                                            // create class for save 
                                            PricePointerSave pricePointerSave = new PricePointerSave(ECommerceConnectionString);

                                            CommonClasses.SaveResult res = pricePointerSave.SavePricePointer(pricepointer, pricePointerRepository, priceListRespository, companyDetailRepository, promotionRepository, promotionHeaderRepository, promotionlineRepository, promotionTypeRepository, promotionOfferTypeRepository, promotionPriceOfferTypeRepository, eCommerceControlRepository, accountRepository, ref localLog);

                                            if (!string.IsNullOrEmpty(localLog))
                                            {
                                                MessageLog.AppendLine("<b style='color: red;'>" + localLog + "</b>");
                                                logger.Error(localLog);
                                                localLog = "";
                                            }

                                            if (res.bContinue)
                                            {
                                                sResult = true;


                                                // The transaction is committed only when the save
                                                // reports an added or updated value, and the
                                                // matching counter is increased.
                                                if (res.bAddedValue)
                                                {
                                                    dbContextTransaction.Commit();
                                                    added++;
                                                }
                                                else if (res.bUpdatedValue)
                                                {
                                                    dbContextTransaction.Commit();
                                                    updated++;
                                                }

                                                if (sResult)
                                                {
                                                    DateTime modifieddt = new DateTime(1900, 1, 1);

                                                    // If ModifiedDate does not parse, TryParse leaves
                                                    // DateTime.MinValue, so the comparison below does
                                                    // not move the watermark.
                                                    DateTime.TryParse(pricepointermain.ModifiedDate, out modifieddt);

                                                    // Keeps the latest date seen. For example, with a
                                                    // watermark of day 5 and a row of day 7, it becomes
                                                    // day 7, and a later row of day 6 leaves it at day
                                                    // 7.
                                                    if (lastServiceModifiedDateTime.CompareTo(modifieddt) < 0)
                                                    {
                                                        lastServiceModifiedDateTime = modifieddt;
                                                    }

                                                }
                                                // blnSuccess is true here; a failed row clears it
                                                // below, so the run is not reported successful
                                                // when individual rows fail.
                                                blnSuccess &= sResult;

                                            }
                                            else
                                            {
                                                // A row the save rejected counts as failed, and its
                                                // writes are rolled back.
                                                failed++;
                                                blnSuccess = false;
                                                dbContextTransaction.Rollback();
                                                MessageLog.AppendLine("<b style='color: red;'>Failed to add promotion pointer details :" + pricepointermain.PriceListName + "</b><br>");
                                                logger.Error("Failed to add  promotion pointer details :" + pricepointermain.PriceListName);
                                            }

                                        }
                                        catch (Exception ex)
                                        {
                                            // An exception inside a row is counted and rolled back
                                            // like a rejected row, and the loop goes on to the
                                            // next row.
                                            failed++;
                                            blnSuccess = false;
                                            MessageLog.AppendLine("<b style='color: red;'>Failed to add promotion pointer details :" + pricepointermain.PriceListName + " " + ex.GetException() + "</b><br>");
                                            logger.Error("Failed to add  promotion pointer details :" + pricepointermain.PriceListName + " " + ex.GetException());
                                            dbContextTransaction.Rollback();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        blnSuccess = false;
                        logger.Error("Failed ImportPricePointers request. Reply is null.");
                        MessageLog.AppendLine("<b style='color: red;'>Failed ImportPricePointers request. Reply is null.</b><br>");
                    }
                }
                else
                {
                    blnSuccess = false;
                    logger.Error("Failed to get the sage Service Reference. Please contact the administrator. ");
                    MessageLog.AppendLine("<b style='color: red;'>Failed to get the sage Service Reference. Please contact the administrator.</b><br>");
                }


            }
            catch (Exception ex)
            {
                // Errors outside the row loop, such as failing to save the Running record, count
                // as one failure.
                blnSuccess = false;
                MessageLog.AppendLine("<b style='color: red;'>" + ex.GetException() + "</b><br>");
                failed++;
                logger.Error("Exception :  " + ex.GetException());
            }
            finally
            {
                // get new context for save
                var nordemexContext = GetNORDEMEXDbContext();
                dataExchangeRepository = new DataExchangeRepository(nordemexContext);
                dataExchangeAuditRepository = new DataExchangeAuditRepository(nordemexContext);
                serviceConfigurationRepository = new ServiceConfigurationRepository(nordemexContext);
                dataExchangeMessageRepository = new DataExchangeMessageRepository(nordemexContext);
                systemConfigurationRepository = new SystemConfigurationRepository(nordemexContext);
                string summaryMessage = String.Empty;

                summaryMessage += "------ Summary ------<br>";
                summaryMessage += "<b style='color: green;'>Number of new records imported :" + added.ToString() + "</b><br>";
                summaryMessage += "<b style='color: red;'>Number of new records failed to be imported :" + failed.ToString() + "</b><br>";
                summaryMessage += "<b style='color: green;'>Number of records updated :" + updated.ToString() + "</b><br>";


                // MessageLog gets the summary without the closing hint, which is added only to
                // response.SummaryMessage.
                MessageLog.AppendLine(summaryMessage);

                summaryMessage += "Please check data exchange records for more details.<br>";

                response.SummaryMessage = summaryMessage;

                CommonUtils utilities = GetCommonUtils();


                // Request and reply are serialized to XML only if they were created, otherwise the
                // strings stay empty. For a SOAP fault, responseData keeps the fault text.
                if (requestType != null)
                {
                    requestData = utilities.ObjectToXmlString(requestType);
                }
                if (replyType != null)
                {
                    responseData = utilities.ObjectToXmlString(replyType);
                }
                try
                {
                    // Deleted is always recorded as zero, because this loop has no delete counter.
                    dataExchange.Added = added;
                    dataExchange.Updated = updated;
                    dataExchange.Deleted = 0;

                    dataExchange.Failed = failed;
                    String tmpMessageLog = MessageLog.ToString();

                    // blnSuccess and the watermark are passed along with the counts, so the helper
                    // can finish the exchange record and store the new update date. The final true
                    // argument is passed through unchanged.
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(blnSuccess, sConfiguration, requestData, responseData, startDate, lastServiceModifiedDateTime, dataExchange, ref tmpMessageLog, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, systemConfigurationRepository, true);
                    // The helper may change the log through the ref argument. If the text differs,
                    // the whole returned text is appended and logged as an error.
                    if (MessageLog.ToString() != tmpMessageLog)
                    {
                        MessageLog.AppendLine(tmpMessageLog);
                        logger.Error(tmpMessageLog);
                    }
                }

                catch (System.Data.Entity.Core.EntityException ex)
                {
                    logger.Error("Database operation failed : " + ex);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + ex + "</b></br>");
                    response.Success = false;
                }
                // The reported success is blnSuccess, which is false after any failed row, request
                // error or missing service reference.
                response.Success = blnSuccess;
                response.Message = MessageLog.ToString();


                // Clearing the shared log keeps text from this run out of the next call.
                MessageLog.Clear();
            }
            return response;
        }


    }
}
