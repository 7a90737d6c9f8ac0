/*
 * Imports price pointers from the SAP Business One integration service and records each run as a
 * data-exchange entry. ImportPricePointers first checks that the service is enabled and that no
 * recent run is still marked Running, then saves a new Running record so later calls see it. It
 * either calls the service or, when an XML reply is passed in, deserializes that reply instead,
 * and sorts the rows by customer code. Each row is saved through PricePointerSave inside its own
 * context and transaction. Counts of inserts, deletes and failures then feed the summary and the
 * audit update done in the finally block.
 */
namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Data.Entity;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Reflection;
    using System.Web.Security;
    using static CommonClasses;
    using Domain.Entities;
    using NORDEMEX.eCommerce.Domain.Enums;
    using Repositories;
    using log4net;
    using NORDEMEX.eCommerce.Repositories.EntityFramework;
    using NORDEMEX.Common;
    using NORDEMEX.eCommerce.Integration.Services.Helpers;
    using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
    using System.Xml.Linq;
    using System.ServiceModel;
    using System.IO;
    using System.Xml.Serialization;
    using NORDEMEX.eCommerce.Utils;

    internal class PricePointersManagementNORDEMEXSapB1v2 : ManagementBase
    {
        /// <summary>
        /// The bookkeeping repositories start on the constructor's context. The price, promotion,
        /// account and company repositories stay unset until each row rebinds them to that row's
        /// own transaction context.
        /// </summary>
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private IPriceListRepository priceListRespository { get; set; }
        private IPricePointerRepository pricePointerRepository { get; set; }
        private IPromotionRepository promotionRepository { get; set; }
        private IPromotionHeaderRepository promotionHeaderRepository { get; set; }
        private IPromotionLineRepository promotionlineRepository { get; set; }
        private IPromotionTypeRepository promotionTypeRepository { get; set; }
        private IPromotionOfferTypeRepository promotionOfferTypeRepository { get; set; }
        private IPromotionPriceOfferTypeRepository promotionPriceOfferTypeRepository { get; set; }
        private IECommerceControlRepository eCommerceControlRepository { get; set; }
        private ICompanyDetailRepository companyDetailRepository { get; set; }
        private IAccountRepository accountRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }

        private readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public PricePointersManagementNORDEMEXSapB1v2(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            var ecommerceDbContext = GetNORDEMEXDbContext();
            this.dataExchangeAuditRepository = new DataExchangeAuditRepository(ecommerceDbContext);
            this.dataExchangeRepository = new DataExchangeRepository(ecommerceDbContext);
            this.serviceConfigurationRepository = new ServiceConfigurationRepository(ecommerceDbContext);
            this.dataExchangeMessageRepository = new DataExchangeMessageRepository(ecommerceDbContext);
            this.systemConfigurationRepository = new SystemConfigurationRepository(ecommerceDbContext);
        }

        /// <summary>
        /// Rows of the last reply, sorted by customer code. It is set whenever a reply arrives,
        /// even if every row later fails to save.
        /// </summary>
        public GetPricePointersResponseTypeRow[] m_PricePointersResult { get; set; }
        /// <summary>
        /// fromDate overrides the stored last-update time as the start of the request. xmlRequest,
        /// when given, is read as a GetPricePointersResponseType and replaces the SAP call.
        /// runOnDemand lets a run clear a Running record that is less than a day old.
        /// </summary>
        public Response ImportPricePointers(DateTime? fromDate, XDocument xmlRequest, bool runOnDemand = false)
        {
            Response result = new Response();
            result.Success = false;
            DataExchange dataExchange = null;
            string sResponseText = string.Empty;
            string sRequestText = string.Empty;

            GetPricePointersType request = null;
            GetPricePointersResponseType response = null;
            // This placeholder is replaced by the service configuration's stored latest timestamp
            // before any row is read.
            DateTime maxdatetimeStamp = new DateTime(1900, 1, 1);
            bool bAddSuccess = false;
            int iCountIns = 0;
            int iCountFail = 0;
            int iCountDel = 0;

            // Cleared on entry so the returned Message holds only this run's lines.
            MessageLog.Clear();

            // ServiceType is compared after upper-casing, so 'sapb1' matches, while ServiceName
            // must match exactly. A missing or disabled entry is not treated as an error: the
            // method returns Success true with an explanatory message and writes no exchange
            // record.
            var serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "SAPB1" && sc.ServiceName == "ImportPricePointers");
            if (serviceConfiguration == null)
            {
                result.Success = true;
                logger.Info("ImportPricePointers Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("ImportPricePointers Not Enabled. Please check service configuration.</br>");
                result.Message = MessageLog.ToString();
                return result;
            }

            // If already in progress skip 
            DataExchange exchange = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.Running);
            if (exchange != null)
            {
                // A Running record older than one day is treated as abandoned. For example, a
                // stamp at 08:00 checked at 09:00 the next day gives stamp plus one day = 08:00,
                // which is earlier than now, so the record is deleted and this run proceeds.
                // runOnDemand deletes the record at any age; otherwise the call returns Success
                // true without importing.
                if (exchange.DateTimeStamp.AddDays(1).CompareTo(DateTime.Now) < 0 || runOnDemand)
                {
                    dataExchangeRepository.Delete(exchange);
                }
                else
                {
                    result.Success = true;
                    logger.Info("NotRun - ImportPricePointers still running.");
                    MessageLog.AppendLine("NotRun - ImportPricePointers still running.</br>");
                    result.Message = MessageLog.ToString();
                    return result;
                }
            }

            try
            {
                var commonUtils = GetCommonUtils();
                maxdatetimeStamp = serviceConfiguration.LatestServiceUpdateDateTimeStamp;
                //Add Data Exchange
                dataExchange = new DataExchange();
                // The new record is saved as Running before the service call, so a concurrent call
                // finds it at the check above and skips.
                this.GetCommonUtils().InitializeDataExchange(dataExchange, "ImportPricePointers", "SAPB1");
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchange.Status = DataExchangeStatusType.Running;
                dataExchange.FailedAttempts = 0;
                dataExchange.DateTimeStamp = DateTime.Now;
                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();

                NORDEMEXSapB1v1ServiceIntegation sapServiceIntegration = GetSapServiceIntegration();
                ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient clientNordemexServiceReference = null;
                clientNordemexServiceReference = sapServiceIntegration.GetNORDEMEXServiceReference();
                // Only the client is tested here. A null client sends the run to the failure
                // branch with bAddSuccess false.
                if (clientNordemexServiceReference != null)
                {
                    try
                    {
                        // Without fromDate, the start comes from the last update time stored for
                        // this service, so each scheduled run asks only for rows changed since
                        // then.
                        DateTime initialDate = new DateTime(1900, 1, 1);
                        if (fromDate == null)
                        {
                            initialDate = commonUtils.GetLastUpdateDateServiceConfiguration("ImportPricePointers", "SAPB1");
                        }
                        else
                        {
                            initialDate = fromDate.Value;
                        }

                        // UpdateDate is sent as text in 24-hour form with milliseconds, so a time
                        // of 2:05:09.5 pm becomes 14:05:09.500 after the date part.
                        request =
                                                new GetPricePointersType()
                                                {
                                                    UpdateDate = initialDate.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                                                    Company = GetCompanyCode(systemConfigurationRepository)
                                                };

                        // A supplied XML document is taken as a ready reply and no SOAP call is
                        // made. The request is still built, so its XML is stored with the exchange
                        // record.
                        if (xmlRequest != null)
                        {
                            XmlSerializer serializer = new XmlSerializer(typeof(GetPricePointersResponseType));
                            using (StringReader reader = new StringReader(xmlRequest.ToXmlDocument().InnerXml))
                            {
                                response = (GetPricePointersResponseType)serializer.Deserialize(reader);
                            }
                        }
                        else
                            response = clientNordemexServiceReference.ODSUKGetPricePointers(request);
                        // Rows are sorted by customer code before saving, so the per-row
                        // transactions run in that order. If the reply itself is null, this line
                        // throws and the general handler below takes over.
                        response.GetPricePointersResult = response.GetPricePointersResult.OrderBy(m => m.CustomerCode).ToArray();
                    }
                    catch (FaultException ex)
                    {
                        bAddSuccess = false;
                        sRequestText = "";
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + ex.Message);
                        logger.Error("SOAP Message Reason : " + ex.Reason?.ToString());

                        sRequestText = "SOAP Error Message : " + ex.Message + " , SOAP Error Reason : " + ex.Reason?.ToString();
                        // Marks the exchange record as Error before the audit update in the
                        // finally block.
                        dataExchange.Status = DataExchangeStatusType.Error;
                    }
                    catch (Exception ex)
                    {
                        // A failure here leaves response as it was; when it is still null, the
                        // else branch below also logs the missing reply.
                        bAddSuccess = false;
                        logger.Error("Failed GetPricePointers request : " + ex);
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetPricePointers request. " + ex + "</b><br>");
                    }
                    if (response != null)
                    {
                        // This Success value is provisional; the finally block replaces it with
                        // bAddSuccess.
                        result.Success = true;
                        m_PricePointersResult = response.GetPricePointersResult;
                        // bAddSuccess starts true for the row loop and is only ever cleared after
                        // that. One failed row therefore marks the whole run failed, while the
                        // remaining rows are still processed.
                        bAddSuccess = true;

                        if (bAddSuccess)
                        {
                            List<string> list = new List<string>();
                            foreach (GetPricePointersResponseTypeRow pricePointer in response.GetPricePointersResult)
                            {
                                // Each row gets its own context and transaction, and every
                                // repository passed to PricePointerSave is rebuilt on that
                                // context. All writes for one row therefore commit or roll back
                                // together without affecting other rows.
                                using (NORDEMEXDbContext dataContext = GetNORDEMEXDbContext())
                                {
                                    using (System.Data.Entity.DbContextTransaction transaction = dataContext.Database.BeginTransaction())
                                    {
                                        dataContext.Configuration.AutoDetectChangesEnabled = true;
                                        priceListRespository = new PriceListRepository(dataContext);
                                        pricePointerRepository = new PricePointerRepository(dataContext);
                                        promotionRepository = new PromotionRepository(dataContext);
                                        promotionHeaderRepository = new PromotionHeaderRepository(dataContext);
                                        promotionlineRepository = new PromotionLineRepository(dataContext);
                                        promotionTypeRepository = new PromotionTypeRepository(dataContext);
                                        promotionOfferTypeRepository = new PromotionOfferTypeRepository(dataContext);
                                        promotionPriceOfferTypeRepository = new PromotionPriceOfferTypeRepository(dataContext);
                                        eCommerceControlRepository = new ECommerceControlRepository(dataContext);
                                        companyDetailRepository = new CompanyDetailRepository(dataContext);
                                        accountRepository = new AccountRepository(dataContext);
                                        // This also replaces the instance field, so after the loop
                                        // it refers to the last row's disposed context. The
                                        // finally block rebuilds it before the audit update.
                                        systemConfigurationRepository = new SystemConfigurationRepository(dataContext);

                                        bool bAddSubRecords = false;

                                        // The Back Office System Codes entry is looked up again
                                        // for each row inside that row's context. When it is
                                        // missing, the row is skipped without a commit and without
                                        // counting as a failure, and the run is marked failed.
                                        var sysconfigEntity = this.systemConfigurationRepository.Query.FirstOrDefault(s =>
                                                                                        s.MainCategory == "ERP System Setup"
                                                                                        && s.SubCategory == "Back Office System Codes"
                                                                                        && s.SystemConfigType.ToUpper() == "Back Office System Codes".ToUpper());
                                        if (sysconfigEntity == null)
                                        {
                                            MessageLog.AppendLine("<b style='color: red;'>Failed to retrieve data dictionary values for Back Office System Codes </b><br>");
                                            logger.Error("Failed to retrieve data dictionary values for Back Office System Codes");
                                            bAddSuccess = false;
                                        }
                                        else
                                        {
                                            CommonClasses.ManagementPricePointer mpp = new ManagementPricePointer()
                                            {
                                                PriceListName = pricePointer.PriceListName,
                                                CustomerCode = pricePointer.CustomerCode,
                                                ModifiedDate = pricePointer.ModifiedDate,
                                                PriceType = pricePointer.PriceListType,
                                                UpdateType = pricePointer.UpdateType
                                            };
                                            string errorMessage = "";
                                            // A new saver is created for each row with the
                                            // connection string and the row-bound repositories.
                                            // Its errorMessage text is copied into the log whether
                                            // or not the save succeeded.
                                            PricePointerSave ppSave = new Management.PricePointerSave(this.ECommerceConnectionString);
                                            SaveResult saveResult = ppSave.SavePricePointer(mpp,
                                                                                       pricePointerRepository,
                                                                                       priceListRespository,
                                                                                       companyDetailRepository,
                                                                                       promotionRepository,
                                                                                       promotionHeaderRepository,
                                                                                       promotionlineRepository,
                                                                                       promotionTypeRepository,
                                                                                       promotionOfferTypeRepository,
                                                                                       promotionPriceOfferTypeRepository,
                                                                                       eCommerceControlRepository,
                                                                                       accountRepository,
                                                                                       ref errorMessage);
                                            if (!string.IsNullOrEmpty(errorMessage))
                                            {
                                                MessageLog.AppendLine("<b style='color: red;'>" + errorMessage + "</b>");
                                                errorMessage = "";
                                            }
                                            // bContinue means the row was handled. An insert or a
                                            // delete is committed and counted. When neither flag
                                            // is set, nothing is committed, disposing the
                                            // transaction discards any pending work, and the row
                                            // is not counted anywhere.
                                            if (saveResult.bContinue)
                                            {
                                                bAddSubRecords = true;
                                                if (saveResult.bAddedValue)
                                                {
                                                    transaction.Commit();
                                                    iCountIns++;
                                                }
                                                else if (saveResult.bDeletedValue)
                                                {
                                                    transaction.Commit();
                                                    iCountDel++;
                                                }
                                            }
                                            else
                                            {
                                                iCountFail++;
                                                // Only this row's writes are rolled back; rows
                                                // committed earlier stay.
                                                transaction.Rollback();
                                                MessageLog.AppendLine("<b style='color: red;'>Failed to add promotion pointer details :" + pricePointer.PriceListName + "</b><br>");
                                                logger.Error("Failed to add  promotion pointer details :" + pricePointer.PriceListName);
                                            }

                                            DateTime modifiedDate;
                                            if (!string.IsNullOrEmpty(pricePointer.ModifiedDate) && DateTime.TryParse(pricePointer.ModifiedDate, out modifiedDate) && modifiedDate > maxdatetimeStamp)
                                            {
                                                // The newest parsed date is kept, whatever the
                                                // customer-code order of the rows. A date that fails
                                                // to parse leaves it unchanged.
                                                maxdatetimeStamp = modifiedDate;
                                            }
                                            // Example: with three rows where the first and third
                                            // insert and the second fails, the run ends with
                                            // iCountIns 2, iCountFail 1 and bAddSuccess false.
                                            bAddSuccess &= bAddSubRecords;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        bAddSuccess = false;
                        logger.Error("Failed ImportPricePointers request. Reply is null.");
                        MessageLog.AppendLine("<b style='color: red;'>Failed ImportPricePointers request. Reply is null.</b><br>");
                    }
                }
                else
                {
                    bAddSuccess = false;
                    logger.Error("Failed to get the sap Service Reference. Please contact the administrator.");
                    MessageLog.AppendLine("<b style='color: red;'>Failed to get the sap Service Reference. Please contact the administrator.</b><br>");
                }
            }
            catch (Exception ex)
            {
                // An exception outside the inner handlers, such as one raised while walking the
                // rows, counts as one failure however many rows were left.
                bAddSuccess = false;
                MessageLog.AppendLine("<b style='color: red;'>" + ex.GetException() + "</b><br>");
                iCountFail++;
                logger.Error("Exception :  " + ex.GetException());
            }
            finally
            {
                // All bookkeeping repositories are rebuilt on a new context, so the audit update
                // does not depend on any context used earlier in the run.
                var eCommerceDbContext = GetNORDEMEXDbContext();
                dataExchangeRepository = new DataExchangeRepository(eCommerceDbContext);
                dataExchangeAuditRepository = new DataExchangeAuditRepository(eCommerceDbContext);
                serviceConfigurationRepository = new ServiceConfigurationRepository(eCommerceDbContext);
                dataExchangeMessageRepository = new DataExchangeMessageRepository(eCommerceDbContext);
                systemConfigurationRepository = new SystemConfigurationRepository(eCommerceDbContext);

                string localsSummaryMessage = string.Empty;
                // The summary goes into MessageLog without its last line, while SummaryMessage
                // also carries the pointer to the data exchange records.
                localsSummaryMessage += "------ Summary ------<br>";
                localsSummaryMessage += "<b style='color: green;'>Number of new records imported : " + iCountIns.ToString() + "</b><br>";
                localsSummaryMessage += "<b style='color: green;'>Number of records deleted : " + iCountDel.ToString() + "</b><br>";
                localsSummaryMessage += "<b style='color: red;'>Number of records failed to be imported : " + iCountFail.ToString() + "</b><br>";
                MessageLog.AppendLine(localsSummaryMessage);
                localsSummaryMessage += "Please check data exchange records for more details.<br>";
                result.SummaryMessage = localsSummaryMessage;
                CommonUtils commonUtils = GetCommonUtils();

                // Request and reply are stored as XML only when they exist; a replayed XML reply
                // is stored the same way as one from the service.
                if (request != null)
                {
                    sRequestText = commonUtils.ObjectToXmlString(request);
                }
                if (response != null)
                {
                    sResponseText = commonUtils.ObjectToXmlString(response);
                }

                try
                {
                    //Add Data Exchange
                    dataExchange.Added = iCountIns;
                    // Updated is always 0 because each row is counted only as an insert, a delete
                    // or a failure.
                    dataExchange.Updated = 0;
                    dataExchange.Deleted = iCountDel;
                    dataExchange.Failed = iCountFail;
                    string newlogMessages = MessageLog.ToString();
                    // The helper receives the run's outcome, the request and reply text,
                    // maxdatetimeStamp and the repositories on the new context. Its message text
                    // is passed by reference, and any change it makes is detected on the next
                    // line.
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(
                        bAddSuccess
                        , serviceConfiguration
                        , sRequestText
                        , sResponseText
                        , startDate
                        , maxdatetimeStamp
                        , dataExchange
                        , ref newlogMessages
                        , dataExchangeRepository
                        , dataExchangeAuditRepository
                        , serviceConfigurationRepository
                        , dataExchangeMessageRepository
                        , systemConfigurationRepository
                        , true);

                    // When the helper changed the text, the whole returned text is appended after
                    // the existing lines.
                    if (MessageLog.ToString() != newlogMessages) MessageLog.AppendLine(newlogMessages);
                }
                catch (System.Data.Entity.Core.EntityException entityException)
                {
                    // Only EntityException is handled here; any other exception from the audit
                    // update propagates to the caller.
                    logger.Error("Database operation failed : " + entityException);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + entityException + "</b></br>");
                    result.Success = false;
                    bAddSuccess = false;
                }
                // The EntityException handler clears bAddSuccess as well, so a failed audit write
                // fails the result.
                result.Success = bAddSuccess;
                result.Message = MessageLog.ToString();
                // Cleared after copying, so the next call on this instance starts with an empty
                // log.
                MessageLog.Clear();
            }
            return result;
        }
    }
}
