/*
 * Imports customer part numbers from the SAP B1 service into the eCommerce database, but only when
 * an enabled "ImportProductCustPartNo" configuration exists, its schedule says it is due, and no
 * recent pending run is found. Each run is recorded as a DataExchange row that is saved as Pending
 * before the service is called. Rows come either from the live SOAP call or from an XML response
 * document supplied by the caller. Each row is then saved in its own database context and
 * transaction through ProductCustomerPartNumberSave. The finally block always builds the summary,
 * serialises the request and reply, and hands everything to
 * CommonUtils.UpdateSystemConfigurationAndDataExchange on fresh repositories.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using ServiceConfiguration = NORDEMEX.eCommerce.Domain.Entities.ServiceConfiguration;
using System.Xml.Linq;
using System.Xml.Serialization;

using log4net;

using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using sapmodel = NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    public class GetCustPartNoManagementNORDEMEXSapB1v1 : ManagementBase
    {
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private IProductDetailRepository productDetailRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        private ICustomerPartNumberRepository customerPartNumberRepository { get; set; }
        private IAccountRepository accountRepository { get; set; }
        /// <summary>
        /// Holds the raw rows of the last reply that was not null, so callers can read what was
        /// imported after ImportProductCustPartNo returns; it is not cleared when a later run gets
        /// no reply.
        /// </summary>
        public sapmodel.GetCustPartNosResponseTypeRow[] m_GetCustPartNosResult { get; set; }
    
        /// <summary>
        /// All five repositories built here share one context; the product detail, customer part
        /// number and account repositories are not created here but once per imported row.
        /// </summary>
        public GetCustPartNoManagementNORDEMEXSapB1v1(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            NORDEMEXDbContext _dbContext = GetNORDEMEXDbContext() as NORDEMEXDbContext;
            dataExchangeRepository = new DataExchangeRepository(_dbContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(_dbContext);
            serviceConfigurationRepository = new ServiceConfigurationRepository(_dbContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(_dbContext);
            systemConfigurationRepository = new SystemConfigurationRepository(_dbContext);
        }

        /// <summary>
        /// fromDate, when given, replaces the stored last-update date as the service filter;
        /// xmlRequest, when given, replaces the SAP call with a deserialised response, while the
        /// request object is still built and logged.
        /// </summary>
        public Response ImportProductCustPartNo(DateTime? fromDate, XDocument xmlRequest = null)
        {
            Response resp = new Response();
            resp.Success = false;

            DataExchange dataExchange = null;

            string strAck = string.Empty;
            string strMsg = string.Empty;

            sapmodel.GetCustPartNosType GetPartNoParam = null;
            GetCustPartNosResponseType replyGetPartNo = null;

            DateTime ServiceConfigurationUpdate = new DateTime(1900, 01, 01);

            DateTime startDate = new DateTime(1900, 01, 01);
            // Marks when this run started; it is passed to the update helper in the finally block
            // together with the newest ModifiedDate found.
            startDate = DateTime.Now;


            CommonUtils commonUtils = GetCommonUtils();
            bool bProceed = false;
            int nAddedRecords = 0, nUpdatedRecords = 0, nFailedRecords = 0;
            // MessageLog is not declared in this method and outlives the call, so it is emptied at
            // the start here and again at the end of the finally block.
            MessageLog.Clear();

            // ServiceType is upper-cased before the compare, so "sapb1" or "SapB1" also match,
            // while ServiceName must match exactly; the first enabled match wins.
            ServiceConfiguration serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "SAPB1" && sc.ServiceName == "ImportProductCustPartNo");
            if (serviceConfiguration == null)
            {
                // A missing or disabled configuration counts as a successful no-op, so callers see
                // Success true with only an informational message.
                resp.Success = true;
                logger.Info("ImportProductCustPartNo Not Enabled. Please check service configuration.");
                MessageLog.AppendLine($"ImportProductCustPartNo Not Enabled. Please check service configuration.</br>");
                resp.Message = MessageLog.ToString();
                return resp;
            }
            //Check if the service should continue based on the service configuration schedule
            bool bContinue = commonUtils.GetJobRunTime(serviceConfiguration);
            if (!bContinue)
            {
                resp.Success = true;
                logger.Info("NotRun - ImportProductCustPartNo Not Due to run yet.");
                MessageLog.AppendLine($"NotRun - ImportProductCustPartNo Not Due to run yet.</br>");
                resp.Message = MessageLog.ToString();
                return resp;
            }
            else
            {
                //check if the earlier process is completed
                DataExchange pendingDataExchange = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.Pending);
                // A pending exchange for this configuration means another run may still be in
                // progress, and starting a second import would overlap it.
                if (pendingDataExchange != null)
                {
                    //This may be pending for days in other cases..
                    //That's why added a timer to monior if pending more than 1 day..delete the data exchange and rerun it. 
                    if (pendingDataExchange.DateTimeStamp.AddDays(1) < DateTime.Now)
                        dataExchangeRepository.Delete(pendingDataExchange);
                    else
                    {
                        resp.Success = true;
                        logger.Info("NotRun - ImportProductCustPartNo still running.");
                        MessageLog.AppendLine($"NotRun - ImportProductCustPartNo still running.</br>");
                        resp.Message = MessageLog.ToString();
                        return resp;
                    }
                }
            }

            try
            {
                ServiceConfigurationUpdate = serviceConfiguration.LatestServiceUpdateDateTimeStamp;
                // The exchange is saved as Pending before the service call, which is what the
                // pending check above finds if another run starts while this one is working.
                dataExchange = new DataExchange();
                dataExchange.Status = DataExchangeStatusType.Pending;
                dataExchange.FailedAttempts = 0;
                dataExchange.DateTimeStamp = DateTime.Now;
                // Uses the same service name and type lookup as the default filter date further
                // down, so the exchange records the date the import starts from.
                dataExchange.LastUpdateTimeStamp = commonUtils.GetLastUpdateDateServiceConfiguration("ImportProductCustPartNo", "SAPB1");
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;

                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();

                //Generic SAP B1 Service 
                NORDEMEXSapB1v1ServiceIntegation _sapService = GetSapServiceIntegration();
                ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient _nordemexServiceRef = null;
                _nordemexServiceRef = _sapService.GetNORDEMEXServiceReference();

                if (_nordemexServiceRef != null)
                {
                    try
                    {
                        //Get Item List for Import
                        DateTime LastUpdateDate = new DateTime(1900, 01, 01);

                        // A null fromDate means an incremental import from the stored last update;
                        // a supplied value forces the import to start from that moment instead.
                        if (fromDate == null)
                            LastUpdateDate = commonUtils.GetLastUpdateDateServiceConfiguration("ImportProductCustPartNo", "SAPB1");
                        else
                            LastUpdateDate = fromDate.Value;

                        GetPartNoParam = new GetCustPartNosType
                        {
                            UpdateDate = (LastUpdateDate).ToString("yyyy-MM-dd HH:mm:ss.fff"),
                            Company = GetCompanyCode(systemConfigurationRepository)
                        };

                        if (xmlRequest != null)
                        {
                            // The supplied document must have the shape of a
                            // GetCustPartNosResponseType, which is the SAP reply and not the
                            // request, because it is used in place of that reply.
                            XmlSerializer serializer = new XmlSerializer(typeof(GetCustPartNosResponseType));
                            System.Xml.XmlDocument doc = xmlRequest.ToXmlDocument();

                            using (StringReader reader = new StringReader(doc.InnerXml))
                            {
                                replyGetPartNo = ((GetCustPartNosResponseType)serializer.Deserialize(reader));
                            }
                        }
                        else
                            replyGetPartNo = _nordemexServiceRef.ODSUKGetCustPartNos(GetPartNoParam);

                    }
                    catch (FaultException ex)
                    {
                        // A SOAP fault leaves replyGetPartNo null, so the null-reply branch below
                        // also runs and adds its own message, and strAck keeps this fault text
                        // because there is no reply to serialise in the finally block.
                        bProceed = false;
                        strAck = "";
                        MessageLog.AppendLine($"<b style='color: red;'>SOAP Message Error : {ex.Message}</b></br>");
                        MessageLog.AppendLine($"<b style='color: red;'>SOAP Message Reason : {ex.Reason?.ToString()}</b></br>");
                        logger.Error($"SOAP Message Error : {ex.Message}");
                        logger.Error($"SOAP Message Reason : {ex.Reason?.ToString()}");
                        strAck = $"SOAP Error Message : {ex.Message} , SOAP Error Reason : {ex.Reason?.ToString()}";
                        dataExchange.Status = DataExchangeStatusType.Failed;
                    }
                    catch (Exception ex)
                    {
                        // Unlike the fault branch, a general failure here does not mark the
                        // exchange Failed; only bProceed and the log record it.
                        bProceed = false;
                        logger.Error($"Failed ODSUKGetCustPartNos request. {ex}");
                        MessageLog.AppendLine($"<b style='color: red;'>Failed ODSUKGetCustPartNos request. {ex}</b><br>");
                    }

                    if (replyGetPartNo != null)
                    {
                        resp.Success = true;
                        m_GetCustPartNosResult = replyGetPartNo.GetCustPartNosResult;
                        // bProceed starts true before the loop and is only ever lowered by a row
                        // that fails, so a reply with zero rows still ends the run as a success.
                        bProceed = true;
                        
                        foreach (GetCustPartNosResponseTypeRow _nordemexProduct in replyGetPartNo.GetCustPartNosResult)
                        {                       
                            bool bSingleItemSuccess = false;
                            // Each row gets its own context and transaction, so a failure rolls
                            // back only that row and rows committed earlier stay saved.
                            using (NORDEMEXDbContext _dbContext = GetNORDEMEXDbContext() as NORDEMEXDbContext)
                            {
                                using (var _dbContextTransaction = _dbContext.Database.BeginTransaction())
                                {
                                    // These repository fields are rebound to the new per-row
                                    // context on every pass, so after the loop they refer to a
                                    // context that has already been disposed.
                                    productDetailRepository = new ProductDetailRepository(_dbContext);
                                    customerPartNumberRepository = new CustomerPartNumberRepository(_dbContext);
                                    accountRepository = new AccountRepository(_dbContext);

                                    //Adding customer product part numbers into the ecommerce DB
                                    CommonClasses.ManagementProductCustomerPartNumber _productCustomerPartNumberClassParam = 
                                                                                new CommonClasses.ManagementProductCustomerPartNumber
                                    {
                                        EcomProductCode = _nordemexProduct.ItemCode,
                                        CardCode = _nordemexProduct.CardCode,
                                        CustomerPartNumber = _nordemexProduct.CustomerPartNumber
                                    };

                                    ProductCustomerPartNumberSave productCustomerPartNumberSave = new ProductCustomerPartNumberSave(ECommerceConnectionString);
                                    string outMessage = "";
                                    // outMessage is passed by ref and may come back filled even
                                    // when the save succeeds; any text is logged as an error and
                                    // then reset.
                                    CommonClasses.SaveResult result = productCustomerPartNumberSave.SaveProductCustomerPartNumberDetails
                                        (_productCustomerPartNumberClassParam, customerPartNumberRepository,
                                        accountRepository, productDetailRepository, ref outMessage);

                                    if (!string.IsNullOrEmpty(outMessage))
                                    {
                                        MessageLog.AppendLine(outMessage);
                                        logger.Error(outMessage);
                                        outMessage = "";
                                    }

                                    // The two flags are tested separately, so a result with both
                                    // bAddedValue and bUpdatedValue set is counted once as added
                                    // and once as updated.
                                    if (result.bContinue)
                                    {
                                        _dbContextTransaction.Commit();
                                        bSingleItemSuccess = true;

                                        if (result.bAddedValue == true)
                                        {
                                            nAddedRecords++;
                                        }
                                        if (result.bUpdatedValue == true)
                                        {
                                            nUpdatedRecords++;
                                        }

                                    }
                                    else
                                    {
                                        // A rolled-back row is counted as failed and lowers
                                        // bProceed below, but the loop carries on with the
                                        // remaining rows.
                                        nFailedRecords += 1;
                                        _dbContextTransaction.Rollback();

                                        MessageLog.AppendLine($"<b style='color: red;'>Failed to add CustomerPartNumber details : {_nordemexProduct.CustomerPartNumber}</b><br>");
                                        logger.Error($"Failed to add CustomerPartNumber details : {_nordemexProduct.CustomerPartNumber}");
                                    }

                          }
                            }
                            // One failed row makes the whole run report failure, even if every
                            // other row was committed.
                            bProceed = bProceed && bSingleItemSuccess;

                            // The update timestamp ends as the latest parsable ModifiedDate,
                            // whatever the order the service returns the rows in. A value that
                            // does not parse leaves it unchanged.
                            DateTime modifiedDate;
                            if (!string.IsNullOrEmpty(_nordemexProduct.ModifiedDate) && DateTime.TryParse(_nordemexProduct.ModifiedDate, out modifiedDate) && modifiedDate > ServiceConfigurationUpdate)
                                ServiceConfigurationUpdate = modifiedDate;

                        }
                    }
                    else
                    {
                        // Reached both when the service truly returns nothing and when either
                        // catch above has already run.
                        bProceed = false;
                        MessageLog.AppendLine($"<b style='color: red;'>Failed ImportProductCustPartNo request. Reply is null.</b><br>");
                        logger.Error($"Failed ImportProductCustPartNo request. Reply is null.");
                    }
                }
                else
                {
                    bProceed = false;
                    MessageLog.AppendLine($"<b style='color: red;'>Failed to get the sap Service Reference. Please contact the administrator.</b><br>");
                    logger.Error($"Failed to get the sap Service Reference. Please contact the administrator.");
                }

            }
            catch (Exception ex)
            {
                bProceed = false;
                MessageLog.AppendLine($"<b style='color: red;'>{ex}</b><br>");
                logger.Error($"ImportProductCustPartNo - Exception:  {ex}");
            }
            finally
            {
                //Saving of MessageLog and update of the Summary in the data exchange must always happen so we use the finally section
                //Resetting needed entities to avoid re-iteration problems
                NORDEMEXDbContext _dbContext = GetNORDEMEXDbContext() as NORDEMEXDbContext;
                // Creating the repositories again on a new context keeps the final bookkeeping
                // apart from the per-row contexts and from any state the failed steps may have
                // left behind.
                dataExchangeRepository = new DataExchangeRepository(_dbContext);
                dataExchangeAuditRepository = new DataExchangeAuditRepository(_dbContext);
                serviceConfigurationRepository = new ServiceConfigurationRepository(_dbContext);
                dataExchangeMessageRepository = new DataExchangeMessageRepository(_dbContext);
                systemConfigurationRepository = new SystemConfigurationRepository(_dbContext);

                //Compose message log

                string SummaryMessage = string.Empty;
                SummaryMessage += "------ Summary -------<br>";
                SummaryMessage += $"<b style='color: green;'>Number of new records imported : {nAddedRecords.ToString()}</b><br>";
                SummaryMessage += $"<b style='color: green;'>Number of new records updated : {nUpdatedRecords.ToString()}</b><br>";
                SummaryMessage += $"<b style='color: red;'>Number of new records failed to be imported : {nFailedRecords.ToString()}</b><br>";
                // The closing "Please check data exchange records" line is added only after this
                // append, so it appears in resp.SummaryMessage but not in the message log.
                MessageLog.AppendLine(SummaryMessage);
                SummaryMessage += "Please check data exchange records for more details.<br>";
                resp.SummaryMessage = SummaryMessage;


                // These are serialised only when they exist, so a run that failed before the
                // request was built saves an empty message, and a run that got no reply keeps the
                // fault text or an empty string as the acknowledgement.
                if (GetPartNoParam != null)
                {
                    strMsg = commonUtils.ObjectToXmlString(GetPartNoParam);
                }
                if (replyGetPartNo != null)
                {
                    strAck = commonUtils.ObjectToXmlString(replyGetPartNo);
                }

                try
                {                        
                    dataExchange.Added = nAddedRecords;
                    dataExchange.Updated = nUpdatedRecords++;
                    dataExchange.Deleted = 0;
                    dataExchange.Failed = nFailedRecords;

                    string outMessageLog = MessageLog.ToString();
                    // The helper receives bProceed, the start time and the newest ModifiedDate,
                    // and persists the exchange, its message and the configuration on the fresh
                    // repositories.
                    commonUtils.UpdateSystemConfigurationAndDataExchange(bProceed, serviceConfiguration, strMsg, strAck,
                                                        startDate, ServiceConfigurationUpdate, dataExchange, ref outMessageLog,
                                                        dataExchangeRepository, dataExchangeAuditRepository,
                                                        serviceConfigurationRepository, dataExchangeMessageRepository, systemConfigurationRepository, true);

                    // The log is passed by ref; if the helper changed it, the whole returned
                    // string is appended, not only the part that was added.
                    if (MessageLog.ToString() != outMessageLog)
                        MessageLog.AppendLine(outMessageLog);

                }
                catch (System.Data.Entity.Core.EntityException ex)
                {
                    logger.Error($"Database operation failed : {ex}");
                    MessageLog.AppendLine($"<b style='color: red;'>Database operation failed : {ex}</b></br>");
                    resp.Success = false;
                    bProceed = false;
                }

                // bProceed alone decides the returned Success, and the catch just above clears it
                // as well.
                resp.Success = bProceed;
                resp.Message = MessageLog.ToString();
                MessageLog.Clear();
            }

            return resp;
        }

       
    }
}
