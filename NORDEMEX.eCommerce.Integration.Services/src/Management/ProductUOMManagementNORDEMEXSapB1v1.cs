/*
 * Imports product unit-of-measure rows from a remote SOAP service into the eCommerce database,
 * with one database transaction per row. ImportProductUom first looks for an enabled service
 * configuration and asks commonUtils whether the job is due. It will not start while an InProgress
 * DataExchange record for that configuration is less than a day old. It then saves its own
 * InProgress DataExchange and gets the rows either from the service or, when an XDocument is
 * passed, by deserializing that document as a reply; each row goes to ProductUOMSave. Once the try
 * block is entered, the finally block rebuilds the repositories on a fresh context, writes the
 * counts, the request and reply XML and the latest ModifiedDate through
 * UpdateSystemConfigurationAndDataExchange, and returns the collected MessageLog.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using System;
using System.Data.Entity;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using log4net;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
using System.Xml.Serialization;
using System.IO;
using System.Xml.Linq;
using NORDEMEX.eCommerce.Utils;
using System.Data.Entity.Core;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// The repositories built in the constructor share one context and serve the early checks and
    /// the DataExchange insert. The per-row repositories are rebuilt on a new context for every
    /// row, and the finally block replaces the constructor's set with a new one.
    /// </summary>
    public class ProductUOMManagementNORDEMEXSapB1v1 : ManagementBase
    {
        #region Variables/Properties

        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        /// <summary>
        /// productDetailRepository and the three unit-of-measurement repositories stay null until
        /// the import loop assigns them, each time on that row's own context.
        /// </summary>
        private IProductDetailRepository productDetailRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        private IUnitOfMeasurementRepository unitOfMeasurementRepository { get; set; }
        private IUnitOfMeasurementGroupRepository unitOfMeasurementGroupRepository { get; set; }
        private IUnitOfMeasurementGroupDetailRepository unitOfMeasurementGroupDeatailRepository {get;set; }

        /// <summary>
        /// Holds the raw reply rows of the last run that got a reply. A run is not cleared at its
        /// start, so a run that gets no reply leaves the previous rows in place.
        /// </summary>
        public GetProductUOMResponseTypeRow[] m_GetProductUomResult { get; set; }
        #endregion

        /// <summary>
        /// Only the configuration, exchange, audit, message and system-configuration repositories
        /// are created here; the product and unit-of-measurement ones are created per row inside
        /// ImportProductUom.
        /// </summary>
        public ProductUOMManagementNORDEMEXSapB1v1(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            var nordemexDbContext = GetNORDEMEXDbContext();
            dataExchangeRepository = new DataExchangeRepository(nordemexDbContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(nordemexDbContext);
            serviceConfigurationRepository = new ServiceConfigurationRepository(nordemexDbContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(nordemexDbContext);
            systemConfigurationRepository = new SystemConfigurationRepository(nordemexDbContext);
        }

        /// <summary>
        /// fromDate, when set, replaces the stored last-update date sent to the service.
        /// xmlRequest, when set, replaces the remote call, though a service reference must still be
        /// obtained first. Skipped runs (not configured, not due, still running) return Success
        /// true.
        /// </summary>
        public Response ImportProductUom(DateTime? fromDate, XDocument xmlRequest = null)
        {
            var response = new Response();
            response.Success = false;

            DataExchange dataExchange = null;
            string requestString = string.Empty;
            string responseString = string.Empty;

            GetProductUOMType productUOMRequest = null;
            GetProductUOMResponseType productUOMResponse = null;

            // latestServiceUpdateDate is overwritten from the configuration inside the try.
            // requestDateTime records the start of this run and is handed to the final update
            // call.
            DateTime latestServiceUpdateDate = new DateTime(1900, 1, 1);
            DateTime requestDateTime = new DateTime(1900, 1, 1);
            requestDateTime = DateTime.Now;

            var commonUtils = GetCommonUtils();
            bool successMethodState = false;
            int totalAdded = 0;
            int totalUpdated = 0;
            int totalFailed = 0;

            // The log starts empty so that text from an earlier run on this instance is not
            // carried into this run's Message. It is cleared again once copied into the response.
            MessageLog.Clear();

            // ServiceType is compared after upper-casing, so "sapb1" also matches, while
            // ServiceName must match exactly. If several enabled rows match, only the first
            // returned is used.
            var serviceConfiguration = serviceConfigurationRepository.Query.Where(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "SAPB1" && sc.ServiceName == "ImportProductUOM").FirstOrDefault();

            // No enabled configuration counts as a skip rather than a failure, so Success is true
            // and no DataExchange record is written.
            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("ImportProductUom Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("ImportProductUom Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            // GetJobRunTime decides from the configuration whether this run is due; a run that is
            // not due also returns Success true without touching DataExchange.
            var dueToRun = commonUtils.GetJobRunTime(serviceConfiguration);

            if (!dueToRun)
            {
                response.Success = true;
                logger.Info("NotRun - ImportProductUom Not Due to run yet.");
                MessageLog.AppendLine("NotRun - ImportProductUom Not Due to run yet.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            // An InProgress record for this configuration works as a run lock. Example: a record
            // stamped at 10:00 the day before gives AddDays(1) = 10:00 today. At 10:05 that is
            // earlier than now, so the record is deleted and the import proceeds; at 09:55 it is
            // not, so this call returns as still running.
            var dataExcahangeRecord = dataExchangeRepository.Query.Where(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.InProgress).FirstOrDefault();
            if (dataExcahangeRecord != null)
            {
                //Record found, determine if it is stuck 24 hrs??
                if (dataExcahangeRecord.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    //Zap the record and continue
                    dataExchangeRepository.Delete(dataExcahangeRecord);
                }
                else
                {
                    response.Success = true;
                    logger.Info("NotRun - ImportProductUom still running.");
                    MessageLog.AppendLine("NotRun - ImportProductUom still running.</br>");
                    response.Message = MessageLog.ToString();
                    return response;
                }
            }

            try
            {
                // Starting from the stored value means the tracked date only moves forward when a
                // row's ModifiedDate is later than it.
                latestServiceUpdateDate = serviceConfiguration.LatestServiceUpdateDateTimeStamp;

                // The new record is marked InProgress and saved at once, so a concurrent run's
                // lock lookup finds it and stops.
                dataExchange = new DataExchange();
                dataExchange.Status = DataExchangeStatusType.InProgress;
                dataExchange.FailedAttempts = 0;
                dataExchange.DateTimeStamp = DateTime.Now;
                dataExchange.LastUpdateTimeStamp = commonUtils.GetLastUpdateDateServiceConfiguration("ImportProductUOM", "SAPB1");
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;

                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();

                NORDEMEXSapB1v1ServiceIntegation integration = GetSapServiceIntegration();
                NORDEMEXSapB1v1.ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient sapService = null;

                {
                    sapService = integration.GetNORDEMEXServiceReference();
                    if (sapService != null)
                    {
                        try
                        {
                            // The date sent comes from fromDate when given, otherwise from the
                            // stored last-update date of the ImportProductUOM configuration.
                            var lastUpdateDateTime = new DateTime(1900, 1, 1);

                            if (!fromDate.HasValue)
                                lastUpdateDateTime = commonUtils.GetLastUpdateDateServiceConfiguration("ImportProductUOM", "SAPB1");
                            else
                                lastUpdateDateTime = fromDate.Value;

                            // UpdateDate is sent as text with three millisecond digits; Company
                            // comes from the system configuration.
                            productUOMRequest = new GetProductUOMType
                            {
                                UpdateDate = lastUpdateDateTime.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                                Company = this.GetCompanyCode(systemConfigurationRepository),
                            };

                            // The passed document is deserialized as a reply type, not a request,
                            // and the remote call is skipped. productUOMRequest is still built and
                            // is later logged as the request.
                            if (xmlRequest != null)
                            {
                                XmlSerializer serializer = new XmlSerializer(typeof(GetProductUOMResponseType));
                                using (StringReader sr = new StringReader(xmlRequest.ToXmlDocument().InnerXml))
                                {
                                    productUOMResponse = (GetProductUOMResponseType)serializer.Deserialize(sr);
                                }
                            }
                            else
                            {
                                productUOMResponse = sapService.ODSUKGetProductUOM(productUOMRequest);
                            }

                        }
                        catch (FaultException ex)
                        {
                            successMethodState = false;
                            responseString = "";
                            MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex.Message + "</b></br>");
                            MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex.Reason?.ToString() + "</b></br>");
                            logger.Error("SOAP Message Error : " + ex.Message);
                            logger.Error("SOAP Message Reason : " + ex.Reason?.ToString());

                            responseString = "SOAP Error Message : " + ex.Message + " , SOAP Error Reason : " + ex.Reason?.ToString();
                            dataExchange.Status = DataExchangeStatusType.Error;
                        }
                        catch (Exception e)
                        {
                            successMethodState = false;
                            logger.Error("Failed ODSUKGetProductUOM request. " + e);
                            MessageLog.AppendLine("<b style='color: red;'>Failed ODSUKGetProductUOM request. " + e + "</b><br>");
                        }

                        // successMethodState starts true and is ANDed with each row's result.
                        // Example: with three rows where the second fails, true & true & false &
                        // true ends false, while rows one and three stay committed and counted. A
                        // reply with no rows leaves it true.
                        if (productUOMResponse != null)
                        {
                            response.Success = true;
                            m_GetProductUomResult = productUOMResponse.GetProductUOMResult;
                            successMethodState = true;
                            foreach (var uom in productUOMResponse.GetProductUOMResult)
                            {
                                bool bContinue = false;

                                // Each row gets its own context and transaction, so a failing row
                                // is rolled back alone. The repositories are rebuilt on that
                                // context so the save runs inside this transaction.
                                using (NORDEMEXDbContext nordemexDbContext = GetNORDEMEXDbContext())
                                using (var dbContextTransaction = nordemexDbContext.Database.BeginTransaction())
                                {
                                    productDetailRepository = new ProductDetailRepository(nordemexDbContext);
                                    unitOfMeasurementRepository = new UnitOfMeasurementRepository(nordemexDbContext);
                                    unitOfMeasurementGroupRepository = new UnitOfMeasurementGroupRepository(nordemexDbContext);
                                    unitOfMeasurementGroupDeatailRepository = new UnitOfMeasurementGroupDetailRepository(nordemexDbContext);

                                    CommonClasses.ManagementProductUOM managementProductUOM = new CommonClasses.ManagementProductUOM
                                    {
                                        EcomProductCode = uom.U_EcomProductCode,
                                        UomCode = uom.UomCode,
                                        UomName = uom.UomName,
                                        Qty = uom.Qty,
                                        GroupName = uom.GroupName,
                                        GroupDesc = uom.GroupDesc,
                                        DefaultSalesUnit = uom.DefaultSalesUnit,
                                        ModifiedDate = uom.ModifiedDate
                                    };

                                    // ProductUOMSave receives the connection string, but the row
                                    // is saved through the repositories passed to it, which share
                                    // this row's transaction.
                                    ProductUOMSave productUOMSave = new ProductUOMSave(this.ECommerceConnectionString);

                                    var productUOMLoggings = "";
                                    var result = productUOMSave.SaveProductUOMDetails(managementProductUOM,
                                                                                      unitOfMeasurementRepository,
                                                                                      unitOfMeasurementGroupRepository,
                                                                                      unitOfMeasurementGroupDeatailRepository,
                                                                                      productDetailRepository,
                                                                                      ref productUOMLoggings);

                                    // Any text the save reports is appended and logged as an error
                                    // whether or not the row succeeded, then reset.
                                    if (!string.IsNullOrEmpty(productUOMLoggings))
                                    {
                                        MessageLog.AppendLine(productUOMLoggings);
                                        logger.Error(productUOMLoggings);
                                        productUOMLoggings = "";
                                    }

                                    // bContinue from the save means success. The added and updated
                                    // flags are counted independently, so one row can raise both
                                    // totals.
                                    if (result.bContinue)
                                    {
                                        dbContextTransaction.Commit();
                                        bContinue = true;

                                        if (result.bAddedValue)
                                            totalAdded++;

                                        if (result.bUpdatedValue)
                                            totalUpdated++;
                                    }
                                    else
                                    {
                                        // A failed row is counted and its changes rolled back;
                                        // later rows still run.
                                        totalFailed++;

                                        dbContextTransaction.Rollback();
                                        MessageLog.AppendLine("<b style='color: red;'>Failed to add UOM details : " + uom.UomCode + "</b><br>");
                                        logger.Error("Failed to add UOM details : " + uom.UomCode);
                                    }

                                    successMethodState &= bContinue;
                                }

                                // The latest parsable ModifiedDate wins, whatever the reply
                                // order. A row with an unparsable date leaves the value
                                // unchanged.
                                DateTime modifiedDate;
                                if (!string.IsNullOrEmpty(uom.ModifiedDate) && DateTime.TryParse(uom.ModifiedDate, out modifiedDate) && modifiedDate > latestServiceUpdateDate)
                                    latestServiceUpdateDate = modifiedDate;
                            }
                        }
                        else
                        {
                            // This branch also runs after either catch above, since those leave
                            // the reply null.
                            successMethodState = false;
                            MessageLog.AppendLine("<b style='color: red;'>Failed ImportProductUom request. Reply is null.</b><br>");
                            logger.Error("Failed ImportProductUom request. Reply is null.");
                        }
                    }
                    else
                    {
                        // Without a service reference nothing is fetched and the run ends
                        // unsuccessful; the exchange record keeps its InProgress status for the
                        // final update.
                        successMethodState = false;
                        MessageLog.AppendLine("<b style='color: red;'>Failed to get the sap Service Reference. Please contact the administrator.</b><br>");
                        logger.Error("Failed to get the sap Service Reference. Please contact the administrator.");
                    }
                }

            }
            catch (Exception ex)
            {
                // This catches failures outside the per-row work, such as the record insert or a
                // row's save throwing; the counts gathered so far are kept.
                successMethodState = false;
                MessageLog.AppendLine("<b style='color: red;'>" + ex + "</b><br>");
                logger.Error("ProductUOMManagementNORDEMEXSapB1v1 - Exception:  " + ex);
            }
            finally
            {
                // The final bookkeeping runs on a new context and new repositories rather than on
                // the one used for the lock check and the insert.
                var nordemexDbContext = GetNORDEMEXDbContext();
                dataExchangeRepository = new DataExchangeRepository(nordemexDbContext);
                dataExchangeAuditRepository = new DataExchangeAuditRepository(nordemexDbContext);
                serviceConfigurationRepository = new ServiceConfigurationRepository(nordemexDbContext);
                dataExchangeMessageRepository = new DataExchangeMessageRepository(nordemexDbContext);
                systemConfigurationRepository = new SystemConfigurationRepository(nordemexDbContext);

                //Write Summary
                var summary = string.Empty;
                // The counts go into MessageLog. The closing hint about data exchange records is
                // added only to SummaryMessage.
                summary += "------ Summary -------<br>";
                summary += "<b style='color: green;'>Number of new records imported : " + totalAdded + "</b><br>";
                summary += "<b style='color: green;'>Number of new records updated : " + totalUpdated + "</b><br>";
                summary += "<b style='color: red;'>Number of new records failed to be imported : " + totalFailed + "</b><br>";

                MessageLog.AppendLine(summary);
                summary += "Please check data exchange records for more details.<br>";
                response.SummaryMessage = summary;

                //Get the request and response
                if (productUOMRequest != null)
                    requestString = commonUtils.ObjectToXmlString(productUOMRequest);

                if (productUOMResponse != null)
                    responseString = commonUtils.ObjectToXmlString(productUOMResponse);

                try
                {
                    // Deletions are never tracked by this import, so Deleted is written as 0.
                    dataExchange.Added = totalAdded;
                    dataExchange.Updated = totalUpdated;
                    dataExchange.Deleted = 0;
                    dataExchange.Failed = totalFailed;

                    var messageLogs = MessageLog.ToString();
                    // The helper gets the run result, the request and reply text, the start time,
                    // the latest ModifiedDate, the exchange record and the fresh repositories.
                    // messageLogs is passed by ref and may come back changed.
                    commonUtils.UpdateSystemConfigurationAndDataExchange(successMethodState,
                                                                         serviceConfiguration,
                                                                         requestString,
                                                                         responseString,
                                                                         requestDateTime,
                                                                         latestServiceUpdateDate,
                                                                         dataExchange, ref messageLogs,
                                                                         dataExchangeRepository,
                                                                         dataExchangeAuditRepository,
                                                                         serviceConfigurationRepository,
                                                                         dataExchangeMessageRepository,
                                                                         systemConfigurationRepository,
                                                                         true);

                    // If the helper returned different text, that text is appended to MessageLog.
                    if (MessageLog.ToString() != messageLogs)
                    {
                        MessageLog.AppendLine(messageLogs);
                    }

                }
                catch (EntityException ex)
                {
                    logger.Error("Database operation failed : " + ex);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + ex + "</b></br>");
                    response.Success = false;
                }

                // Success ends as successMethodState: true only when a reply arrived and every
                // row, if any, committed.
                response.Success = successMethodState;
                response.Message = MessageLog.ToString();
                MessageLog.Clear();
            }

            return response;
        }
    }
}
