/*
 * Imports price pointers from the Sage 1000 v4 SOAP service into the eCommerce database and
 * records each run as a data-exchange entry. ImportPricePointers finds the enabled service
 * configuration and refuses to start while a recent Running exchange exists. It then adds a new
 * Running exchange and asks the service for pointers changed since a start date. Each returned row
 * is saved by PricePointerSave in its own context and transaction, and each saved row triggers a
 * price-list import for its list and customer. The finally block writes counts, request and
 * response XML and the new high-water date back through CommonUtils, while MessageLog gathers the
 * HTML text returned to the caller.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Data.Entity;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;

using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Utils;

using NORDEMEX.eCommerce.Integration.Services.Sage1000v4;

using System.Web.Script.Services;
using log4net;

using static NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// Runs the price-pointer import for the Sage 1000 v4 service type and keeps the repositories
    /// and the last service reply it uses.
    /// </summary>
    class PricePointersManagementSagev1000v4 : ManagementBase
    {
        #region Properties

        /// <summary>
        /// Only the four exchange and configuration repositories are built in the constructor. The
        /// others are assigned anew for every imported row on that row's own context, and the four
        /// are rebuilt on a fresh context in the finally block.
        /// </summary>
        IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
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
        #endregion

        /// <summary>
        /// Named after the declaring type, so log entries from this class can be filtered by its
        /// class name.
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Holds the raw rows of the last non-null service reply, so a caller can read what was
        /// fetched after ImportPricePointers returns.
        /// </summary>
        public ArrayOfGetPricePointersResponseTypeRowRow[] m_PricePointersResult { get; set; }

        public PricePointersManagementSagev1000v4(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            // This context backs the configuration lookup, the running-exchange check and the new
            // Running record made before the service call.
            NORDEMEXDbContext dbContext = GetNORDEMEXDbContext();

            dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
            dataExchangeRepository = new DataExchangeRepository(dbContext);
            serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
        }

        /// <summary>
        /// A null fromDate makes the request start from the last update date stored for this
        /// service. A supplied value is sent as given. The returned Response reports success, the
        /// HTML message log and a summary of the counts.
        /// </summary>
        public Response ImportPricePointers(DateTime? fromDate)
        {
            // Success starts false and is only set true on the early-return paths or from the
            // final value of success in the finally block.
            Response response = new Response();
            response.Success = false;
            DataExchange dataExchange = null;
            string responseXml = string.Empty;
            string requestXml = string.Empty;
            GetPricePointersType getPricePointers = null;
            GetPricePointersResponseType getPricePointersResult = null;
            // Placeholder only; it is replaced by the configuration's stored timestamp before any
            // row is processed.
            DateTime lastUpdate = new DateTime(1900, 1, 1);
            bool success = false;

            // These counters feed both the summary text and the Added, Deleted and Failed fields
            // of the exchange record.
            int dataExchangeAdded = 0;
            int dataExchangeDeleted = 0;
            int dataExchangeFailed = 0;

            // MessageLog is shared state on the base class, so it is emptied here so that earlier
            // runs do not leak into this response.
            MessageLog.Clear();

            Domain.Entities.ServiceConfiguration serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "Sagev1000v4" && sc.ServiceName == "ImportPricePointers");
            // A missing or disabled configuration counts as a successful no-op rather than an
            // error, so callers see Success true with an explanatory message.
            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("ImportPricePointers Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("ImportPricePointers Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }
            else
            {
                // A Running exchange for the same configuration acts as a lock against overlapping
                // imports.
                DataExchange checkDataExchange = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.Running);

                if (checkDataExchange != null)
                {
                    // The lock expires after one day: an exchange stamped 25 hours ago is deleted
                    // and the import proceeds, while one stamped 23 hours ago makes the method
                    // return at once.
                    if (checkDataExchange.DateTimeStamp.AddDays(1) < DateTime.Now)
                    {
                        dataExchangeRepository.Delete(checkDataExchange);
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
                    CommonUtils commonUtils = GetCommonUtils();
                    // lastUpdate starts at the stored high-water mark and is later only moved
                    // forward by row dates, so a run with no usable rows writes back the same
                    // value.
                    lastUpdate = serviceConfiguration.LatestServiceUpdateDateTimeStamp;
                    dataExchange = new DataExchange();
                    dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                    dataExchange.Status = DataExchangeStatusType.Running;
                    dataExchange.FailedAttempts = 0;
                    dataExchange.DateTimeStamp = DateTime.Now;
                    dataExchange.LastUpdateTimeStamp = commonUtils.GetLastUpdateDateServiceConfiguration("ImportPricePointers","Sagev1000v4");
                    // The new Running record is saved before the slow service call, so a second
                    // run started meanwhile finds it in the lock check above.
                    dataExchangeRepository.Add(dataExchange);
                    dataExchangeRepository.SaveChanges();


                    Sagev1000v4ServiceIntegration sage1000v4ServiceIntegration = GetSagev1000v4Integration();
                    ServiceClient sage1000v4Client = null;

                    // A null client skips the request entirely and falls through to the failure
                    // branch further down.
                    sage1000v4Client = sage1000v4ServiceIntegration.GetSage1000v4ServiceReference();

                    if (sage1000v4Client != null)
                    {
                        try
                        {
                            DateTime dtFrom = new DateTime(1900, 1, 1);
                            if (!fromDate.HasValue)
                            {
                                dtFrom = commonUtils.GetLastUpdateDateServiceConfiguration("ImportPricePointers", "Sagev1000v4");
                            }
                            else
                            {
                                dtFrom = fromDate.Value;
                            }

                            // The time part has no separators, so 14:05:09.120 is sent as
                            // 140509.120 after the date.
                            getPricePointers = new GetPricePointersType
                            {
                                UpdateDate = dtFrom.ToString("yyyy-MM-dd HHmmss.fff")
                            };

                            // call method
                            getPricePointersResult = sage1000v4Client.GetPricePointers(getPricePointers);
                        }
                        catch (FaultException eFault)
                        {
                            // A SOAP fault marks the exchange Failed and keeps the fault text as
                            // the response XML. getPricePointersResult stays null, so the
                            // null-reply branch below also runs.
                            success = false;
                            responseXml = "";
                            MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + eFault.Message + "</b></br>");
                            MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + eFault.Reason?.ToString() + "</b></br>");
                            logger.Error("SOAP Message Error : " + eFault.Message);
                            logger.Error("SOAP Message Reason : " + eFault.Reason?.ToString());

                            responseXml = "SOAP Error Message : " + eFault.Message + " , SOAP Error Reason : " + eFault.Reason?.ToString();

                            dataExchange.Status = DataExchangeStatusType.Failed;
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is only logged here. The status is not changed,
                            // and the null result again leads to the null-reply branch.
                            logger.Error("Failed GetPricePointers request : " + ex);
                            MessageLog.AppendLine("<b style='color: red;'>Failed GetPricePointers request : " + ex + "</b><br>");
                        }

                        // Success is set true on receipt of a reply, before any row is saved, and
                        // later rows can turn it back to false.
                        if (getPricePointersResult != null)
                        {
                            response.Success = true;
                            m_PricePointersResult = getPricePointersResult.GetPricePointersResult;
                            success = true;


                            // Rows are processed from oldest to newest ModifiedDate, ordered on
                            // the value as the proxy types it.
                            var items = from m in getPricePointersResult.GetPricePointersResult
                                        orderby m.ModifiedDate ascending
                                        select m;

                            foreach (ArrayOfGetPricePointersResponseTypeRowRow item in items)
                            {

                                // A separate context and transaction per row means a failed row
                                // rolls back only its own changes, and earlier committed rows stay
                                // saved.
                                using (NORDEMEXDbContext dbOscContext = GetNORDEMEXDbContext())
                                {
                                    using (var transaction = dbOscContext.Database.BeginTransaction())
                                    {
                                        priceListRespository = new PriceListRepository(dbOscContext);
                                        pricePointerRepository = new PricePointerRepository(dbOscContext);
                                        promotionRepository = new PromotionRepository(dbOscContext);
                                        promotionHeaderRepository = new PromotionHeaderRepository(dbOscContext);
                                        promotionlineRepository = new PromotionLineRepository(dbOscContext);
                                        promotionTypeRepository = new PromotionTypeRepository(dbOscContext);
                                        promotionOfferTypeRepository = new PromotionOfferTypeRepository(dbOscContext);
                                        promotionPriceOfferTypeRepository = new PromotionPriceOfferTypeRepository(dbOscContext);
                                        eCommerceControlRepository = new ECommerceControlRepository(dbOscContext);
                                        companyDetailRepository = new CompanyDetailRepository(dbOscContext);
                                        accountRepository = new AccountRepository(dbOscContext);


                                        bool bContinue = false;
                                        // Copies only the fields PricePointerSave needs from the
                                        // service row.
                                        CommonClasses.ManagementPricePointer pricepointerdetail = new ManagementPricePointer()
                                        {

                                            PriceListName = item.PriceListName
                                            ,
                                            CustomerCode = item.CustomerCode
                                            ,
                                            ModifiedDate = item.ModifiedDate,
                                            PriceType = item.PriceType,
                                            UpdateType = item.UpdateType
                                        };

                                        string sMessage = "";
                                        PricePointerSave cSPP = new PricePointerSave(ECommerceConnectionString);

                                        // All repositories share this row's context, so everything
                                        // the save touches falls under the same transaction. Any
                                        // text the save puts in sMessage is appended to the log in
                                        // red.
                                        CommonClasses.SaveResult SAVE = cSPP.SavePricePointer(pricepointerdetail, pricePointerRepository, priceListRespository, companyDetailRepository, promotionRepository, promotionHeaderRepository, promotionlineRepository, promotionTypeRepository, promotionOfferTypeRepository, promotionPriceOfferTypeRepository, eCommerceControlRepository, accountRepository, ref sMessage);
                                        if (!string.IsNullOrEmpty(sMessage))
                                        {
                                            MessageLog.AppendLine("<b style='color: red;'>" + sMessage + "</b>");
                                            sMessage = "";
                                        }


                                        // The transaction is committed only when the save reports
                                        // an addition or a deletion, and each outcome raises its
                                        // own counter.
                                        if (SAVE.bContinue)
                                        {
                                            bContinue = true;

                                            if (SAVE.bAddedValue)
                                            {
                                                transaction.Commit();
                                                dataExchangeAdded++;
                                            }
                                            else if (SAVE.bDeletedValue)
                                            {
                                                transaction.Commit();
                                                dataExchangeDeleted++;
                                            }


                                        }
                                        if (bContinue)
                                        {
                                            if (bContinue)
                                            {
                                                DateTime dCompare = new DateTime();
                                                // A ModifiedDate that cannot be parsed leaves
                                                // dCompare at DateTime.MinValue, which never
                                                // compares later than lastUpdate, so the high-water
                                                // mark is unchanged.
                                                DateTime.TryParse(item.ModifiedDate, out dCompare);
                                                if (lastUpdate.CompareTo(dCompare) < 0)
                                                {
                                                    lastUpdate = dCompare;
                                                }
                                            }
                                            // success stays true only while every processed row
                                            // has continued since the reply arrived.
                                            success = success && bContinue;

                                            Sagev1000v4Integration sagev1000v4Integration = new Sagev1000v4Integration(ECommerceConnectionString);
                                            MessageLog.AppendLine("<b style='color: green;'>Started running GetPriceLists for " + pricepointerdetail.PriceListName + ".</b></br>");
                                            // After the row's changes, the matching price list is
                                            // imported for this customer with a null date and an
                                            // empty third argument. Its message is appended to the
                                            // log whatever its outcome.
                                            Sagev1000v4Integration.GetPriceListsResponse importResult = sagev1000v4Integration.ImportPriceLists(null, pricepointerdetail.CustomerCode, "", pricepointerdetail.PriceListName);
                                            MessageLog.AppendLine("<b style='color: green;'> " + importResult.Message + "</b>");

                                        }
                                        else
                                        {
                                            // A row whose save does not continue is counted as
                                            // failed, rolls back its transaction and makes the
                                            // whole run unsuccessful.
                                            dataExchangeFailed++;
                                            success = false;
                                            transaction.Rollback();
                                            MessageLog.AppendLine("<b style='color: red;'>Failed to add promotion pointer details :" + item.PriceListName + "</b><br>");
                                            logger.Error("Failed to add  promotion pointer details :" + item.PriceListName);
                                        }
                                    }
                                }
                            }

                        }
                        else
                        {
                            // Reached for a genuinely empty reply and also after either exception
                            // caught around the service call.
                            success = false;
                            logger.Error("Failed ImportPricePointers request. Reply is null.");
                            MessageLog.AppendLine("<b style='color: red;'>Failed ImportPricePointers request. Reply is null.</b><br>");
                        }
                    }
                    else
                    {
                        success = false;
                        logger.Error("Failed to get the sage Service Reference. Please contact the administrator. ");
                        MessageLog.AppendLine("<b style='color: red;'>Failed to get the sage Service Reference. Please contact the administrator. </b><br>");
                    }
                }
                catch (Exception ex)
                {
                    // Errors outside the per-call handlers, such as creating the exchange record
                    // or saving a row, end the loop early and count as one extra failed record.
                    success = false;
                    MessageLog.AppendLine("<b style='color: red;'>" + ex.GetException() + "</b><br>");
                    dataExchangeFailed++;

                    logger.Error("Exception :  " + ex.GetException());
                }
                finally
                {                  
                    // The final bookkeeping uses a fresh context and repositories rather than
                    // those created in the constructor.
                    NORDEMEXDbContext dbContext = GetNORDEMEXDbContext();                 

                    dataExchangeRepository = new DataExchangeRepository(dbContext);
                    dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
                    serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
                    dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);

                    string smessage = string.Empty;
                    smessage += "------ Summary ------<br>";
                    smessage += "<b style='color: green;'>Number of records imported : " + dataExchangeAdded.ToString() + "</b><br>";
                    smessage += "<b style='color: green;'>Number of records deleted :" + dataExchangeDeleted.ToString() + "</b><br>";
                    smessage += "<b style='color: red;'>Number of records failed to be imported : " + dataExchangeFailed.ToString() + "</b><br>";
                    // The log gets the three counts, while SummaryMessage also gets the closing
                    // pointer to the data-exchange records.
                    MessageLog.AppendLine(smessage);

                    smessage += "Please check data exchange records for more details.<br>";
                    response.SummaryMessage = smessage;

                    CommonUtils commonUtils = GetCommonUtils();

                    // Request and response are only serialised when they exist, so a failed call
                    // keeps the empty string or the SOAP fault text set earlier.
                    if (getPricePointers != null)
                    {
                        requestXml = commonUtils.ObjectToXmlString(getPricePointers);
                    }

                    if (getPricePointersResult != null)
                    {
                        responseXml = commonUtils.ObjectToXmlString(getPricePointersResult);
                    }
                    try
                    {
                        // Update service configuration and data exchange
                        dataExchange.Added = dataExchangeAdded;
                        // This import never reports updated rows, only added, deleted and failed
                        // ones.
                        dataExchange.Updated = 0;
                        dataExchange.Deleted = dataExchangeDeleted;
                        dataExchange.Failed = dataExchangeFailed;

                        string errorMessage = MessageLog.ToString();

                        // Saves the outcome, XML, start time and new high-water date to the
                        // configuration and exchange records. errorMessage is passed by ref
                        // holding the whole log so far.
                        GetCommonUtils().UpdateSystemConfigurationAndDataExchange(success, serviceConfiguration, requestXml, responseXml, startDate, lastUpdate, dataExchange, ref errorMessage, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, null, true);

                        // If the update call changed the text it was given, the changed text is
                        // appended to the log and logged as an error.
                        if (MessageLog.ToString() != errorMessage) {
                            MessageLog.AppendLine(errorMessage);
                            logger.Error(errorMessage);
                        }
                    }
                    catch (System.Data.Entity.Core.EntityException dbEx)
                    {
                        // A database failure while saving the outcome is added to the returned
                        // message.
                        logger.Error("Database operation failed : " + dbEx);
                        MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + dbEx + "</b></br>");

                        response.Success = false;
                    }

                    // The response's final success comes from the run's success flag.
                    response.Success = success;
                    response.Message = MessageLog.ToString();
                    // The log is copied into the response first and then cleared, so the instance
                    // starts the next run empty.
                    MessageLog.Clear();
                }
                return response;
            }
        }
    }
}
