/*
 * Imports kit component rows from a remote SOAP service into the local BOM tables. ImportKits
 * first checks that an enabled configuration exists, that the job is due, and that no recent run
 * is still marked Running. It then saves a Running data exchange row and asks the service for kits
 * changed since a date. Each returned row goes to KitsSave together with the product, BOM header
 * and BOM component repositories built in the constructor. The counts of added, updated and failed
 * rows, plus the newest modified date, feed a summary that the finally block writes back through
 * freshly built repositories on every path past the guards.
 */
using System;
using System.Linq;
using CommonClasses = NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;
using NORDEMEX.eCommerce.Domain.Entities;
using System.Reflection;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Domain.Enums;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// Each ImportKits call runs one import, and the last non-null service reply is kept in
    /// m_sageKits.
    /// </summary>
    class KitsManagementSagev1000v3 : ManagementBase
    {
        #region Properties

        /// <summary>
        /// All seven repositories are built on one shared context in the constructor; ImportKits
        /// later swaps four of them for repositories on a new context.
        /// </summary>
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private IBomHeaderRepository bomHeaderRepository { get; set; }
        private IBomComponentRepository bomComponentRepository { get; set; }
        private IProductDetailRepository productDetailRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }

        /// <summary>
        /// Combined reponse from sage web service. Result of GetKits
        /// </summary>
        public Sage1000v3.GetKitsResponseType m_sageKits { get; set; }

        #endregion

        /// <summary>
        /// The logger is named after the declaring type, resolved through reflection at
        /// construction.
        /// </summary>
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public KitsManagementSagev1000v3(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            // A single context instance backs every repository created below.
            NORDEMEXDbContext _dbContext = GetNORDEMEXDbContext();

            // m_sageKits starts as an empty response, so readers never see null before the first
            // successful import.
            m_sageKits = new Sage1000v3.GetKitsResponseType();
            dataExchangeRepository = new DataExchangeRepository(_dbContext);
            serviceConfigurationRepository = new ServiceConfigurationRepository(_dbContext);
            bomHeaderRepository = new BomHeaderRepository(_dbContext);
            bomComponentRepository = new BomComponentRepository(_dbContext);
            productDetailRepository = new ProductDetailRepository(_dbContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(_dbContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(_dbContext);
        }

        #region Import Kits

        /// <summary>
        /// Get the kits from sage.
        /// </summary>
        /// <param name="fromDate">Optional parameter for input date</param>
        public Helpers.Response ImportKits(DateTime? fromDate)
        {
            Helpers.Response generalResponse = new Helpers.Response();
            // Success starts false. The early exits set it to true, because a skipped run is not a
            // failure.
            generalResponse.Success = false;
            DataExchange dataExchange = null;
            string sageResponseData = String.Empty;
            string requestData = String.Empty;

            Sage1000v3.GetKitsType getKitsType = null;
            Sage1000v3.GetKitsResponseType sageKits = null;

            // This is only a placeholder; it is replaced by the configuration's latest update
            // timestamp once the guards pass, and it can only move later from there.
            DateTime updateDate = new DateTime(1900, 1, 1);
            bool isSuccess = false;

            // The nullable counters are written straight into the data exchange row; ++ on an int?
            // that holds a value behaves like ++ on an int.
            int? iAdded = 0;
            int? iUpdated = 0;
            int? iFailed = 0;

            // MessageLog is shared state on the instance, so it is cleared here to keep text from
            // an earlier call out of this run's message.
            MessageLog.Clear();

            // #### get ServiceConfiguration values ###
            ServiceConfiguration serviceConfiguration = serviceConfigurationRepository.Query.Where(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "Sagev1000v3" && sc.ServiceName == "ImportKits").FirstOrDefault();
            // When no enabled configuration exists, the method returns before any data exchange
            // row is created, and nothing is written to the database.
            if (serviceConfiguration == null)
            {
                // NO CONFIG. Job not run.
                generalResponse.Success = true;
                logger.Info("ImportKits Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("ImportKits Not Enabled. Please check service configuration.</br>");
                generalResponse.Message = MessageLog.ToString();
                return generalResponse;
            }

            // Test if it is due for a run
            if (GetCommonUtils().GetJobRunTime(serviceConfiguration) == false)
            {
                // NotRun. Do not run as its not due. Return true i.e. its not failed
                generalResponse.Success = true;
                logger.Info("NotRun - ImportKits Not Due to run yet.");
                MessageLog.AppendLine("NotRun - ImportKits Not Due to run yet.</br>");
                generalResponse.Message = MessageLog.ToString();
                return generalResponse;
            }
            // ### get dataExchange class
            DataExchange dataExchangeJobRunning = dataExchangeRepository.Query.Where(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.Running).FirstOrDefault();
            // A Running row for this configuration means another import may still be in progress.
            if (dataExchangeJobRunning != null)
            {
                // A Running row older than one day counts as stale and is removed so this run can
                // proceed. For example, a row stamped 25 hours ago is deleted, but one stamped 23
                // hours ago makes this call return without running.
                if (dataExchangeJobRunning.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    // No SaveChanges follows straight away; the next one on this repository comes
                    // after the new Running row is added.
                    dataExchangeRepository.Delete(dataExchangeJobRunning);
                }
                else
                {
                    generalResponse.Success = true;
                    logger.Info("NotRun - ImportKits Still Running.");
                    MessageLog.AppendLine("NotRun - ImportKits Still Running.</br>");
                    generalResponse.Message = MessageLog.ToString();
                    return generalResponse;
                }
            }

            // Everything past the guards sits in this try so that the finally block always records
            // statistics and the outcome.
            try
            {
                #region Pre-sage login
                Helpers.CommonUtils cmnUtils = GetCommonUtils();
                // updateDate starts at the stored latest timestamp, so a run that accepts no rows
                // hands the same value back to the configuration update.
                updateDate = serviceConfiguration.LatestServiceUpdateDateTimeStamp;

                #region Create data exchange in progress for tracking
                // The Running row is saved before the service is called, so an overlapping call
                // hits the still-running guard above.
                dataExchange = new DataExchange();
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchange.Status = DataExchangeStatusType.Running;
                dataExchange.FailedAttempts = 0;
                dataExchange.DateTimeStamp = DateTime.Now;
                dataExchange.LastUpdateTimeStamp = cmnUtils.GetLastUpdateDateServiceConfiguration("ImportKits", "Sagev1000v3");
                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();
                #endregion
                #endregion

                Helpers.Sagev1000v3ServiceIntegration id = GetSagev1000v3Integration();

                Sage1000v3.ServiceClient serviceClient = null;

                // A null client skips the whole import and is reported as a failure.
                serviceClient = id.GetSage1000v3ServiceReference();
                if (serviceClient != null)
                {
                    #region get Kits

                    #region call sage
                    try
                    {
                        DateTime innerUpdateDate = new DateTime(1900, 1, 1);

                        // An explicit fromDate overrides the stored last update date as the lower
                        // bound sent to the service.
                        if (fromDate.HasValue == false)
                        {
                            innerUpdateDate = cmnUtils.GetLastUpdateDateServiceConfiguration("ImportKits", "Sagev1000v3");
                        }
                        else
                        {
                            innerUpdateDate = fromDate.Value;
                        }
                        // The format is year-month-day, then a space, then hours, minutes and
                        // seconds with no separators, then a dot and milliseconds.
                        getKitsType = new Sage1000v3.GetKitsType
                        {
                            UpdateDate = innerUpdateDate.ToString("yyyy-MM-dd HHmmss.fff")
                        };

                        sageKits = serviceClient.GetKits(getKitsType);
                    }
                    catch (System.ServiceModel.FaultException fe)
                    {
                        // On a SOAP fault, the fault text becomes the response data that is saved,
                        // and the exchange is marked Failed. sageKits stays null, so the
                        // null-reply branch below also runs and logs its own error.
                        isSuccess = false;
                        sageResponseData = "";
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + fe.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + fe.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + fe.Message);
                        logger.Error("SOAP Message Reason : " + fe.Reason?.ToString());
                        sageResponseData = "SOAP Error Message : " + fe.Message + " , SOAP Error Reason : " + fe.Reason?.ToString();
                        dataExchange.Status = DataExchangeStatusType.Failed;
                    }
                    catch (Exception ex)
                    {
                        // Any other exception here is only logged. The exchange status is not
                        // changed, and sageKits stays null, which sends control to the null-reply
                        // branch.
                        logger.Error("Failed GetKits request : " + ex);
                        MessageLog.AppendLine("<b style='color: red;'>" + ex + "</b></br>");
                    }
                    #endregion

                    #region Analyse sage response message
                    if (sageKits != null)
                    {
                        // This early true is overwritten at the end by isSuccess, which also
                        // reflects the outcome of each row.
                        generalResponse.Success = true;
                        m_sageKits = sageKits;
                        isSuccess = true;

                        // Each row is one component line of a kit, carrying the kit Code plus one
                        // component's code, quantity and type.
                        foreach (Sage1000v3.ArrayOfGetKitsResponseTypeRowRow _sageRecord in sageKits.GetKitsResult)
                        {
                            bool kitItemSuccess = false;
                            CommonClasses.ManagementKitsDetail _kit = new CommonClasses.ManagementKitsDetail
                            {
                                ItemCode = _sageRecord.Code,
                                ComponentCode = _sageRecord.ComponentCode,
                                ComponentQuantity = _sageRecord.ComponentQuantity,
                                ComponentType = _sageRecord.ComponentType
                            };

                            // A new KitsSave is built for every row. It receives the connection
                            // string, but it saves through the repositories passed in.
                            KitsSave _kitsSave = new KitsSave(this.ECommerceConnectionString);
                            CommonClasses.SaveResult _saveResult = _kitsSave.SaveKits(_kit, productDetailRepository, bomHeaderRepository, bomComponentRepository);

                            // A row with bContinue set but neither bAddedValue nor bUpdatedValue
                            // still counts as a success, yet it raises no counter.
                            if (_saveResult.bContinue)
                            {
                                kitItemSuccess = true;

                                if (_saveResult.bAddedValue)
                                {
                                    iAdded++;

                                    MessageLog.AppendLine("Successfully added kit component : Code : " + _sageRecord.Code + "<br>");
                                    logger.Info("Successfully added kit component : Code : " + _sageRecord.Code);
                                }
                                else if (_saveResult.bUpdatedValue)
                                {
                                    iUpdated++;

                                    MessageLog.AppendLine("Successfully updated kit component : Code : " + _sageRecord.Code + "<br>");
                                    logger.Info("Successfully updated kit component : Code : " + _sageRecord.Code);
                                }
                            }
                            else
                            {
                                iFailed++;

                                logger.Error("Failed to add kit component : Code : " + _sageRecord.Code);
                                MessageLog.AppendLine("<b style='color: red;'>Failed to add kit component : Code : " + _sageRecord.Code + "</b></br>");
                            }

                            // The first failed row turns isSuccess false for the rest of the run.
                            // For example, the outcomes ok, fail, ok give false.
                            isSuccess = isSuccess && kitItemSuccess;

                            // Only rows that saved successfully may move updateDate forward, so a
                            // failed row's date is fetched again on the next run.
                            if (kitItemSuccess)
                            {
                                //Analyze IAS updated date to get the latest date of transaction
                                DateTime tmpDateTime = new DateTime(1900, 1, 1);

                                // Converting to DateTime. IAS returns String
                                DateTime.TryParse(_sageRecord.ModifiedDate, out tmpDateTime);

                                // If TryParse fails, tmpDateTime is DateTime.MinValue, which never
                                // beats updateDate, so unparsable dates are ignored.
                                if (updateDate.CompareTo(tmpDateTime) < 0)
                                {
                                    updateDate = tmpDateTime;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Reached both for an empty reply and after either catch above, because
                        // sageKits is still null in those cases.
                        isSuccess = false;
                        logger.Error("Failed ImportKits request. Reply is null.");
                        MessageLog.AppendLine("<b style='color: red;'>Failed ImportKits request. Reply is null.</b></br>");
                    }
                    #endregion

                    #endregion
                }
                else
                {
                    isSuccess = false;
                    logger.Error("Failed to get the sage Service Reference. Please contact the administrator. ");
                    MessageLog.AppendLine("<b style='color: red;'>Failed to get the sage Service Reference. Please contact the administrator. </b><br>");
                }
            }
            catch (Exception ex)
            {
                // This catches failures outside the service call, for example while creating the
                // Running row or while saving a row. Counts gathered before the failure are still
                // reported.
                isSuccess = false;
                MessageLog.AppendLine("<b style='color: red;'> " + ex + "</b><br>");
                logger.Error("Exception :  " + ex);
            }
            finally
            {
                #region log message summary in email notification

                #region re-attach dbcontext

                // The final write uses a new context and new repositories rather than the context
                // used during the import.
                NORDEMEXDbContext _dbContext = GetNORDEMEXDbContext();
                dataExchangeRepository = new DataExchangeRepository(_dbContext);
                dataExchangeAuditRepository = new DataExchangeAuditRepository(_dbContext);
                serviceConfigurationRepository = new ServiceConfigurationRepository(_dbContext);
                dataExchangeMessageRepository = new DataExchangeMessageRepository(_dbContext);
                #endregion

                string summaryMessage = string.Empty;
                summaryMessage = "--------- Summary --------<br>";

                // For 3 added, 1 failed and 2 updated, the three lines read 3, 1 and 2 in that
                // order: imported, failed, updated.
                summaryMessage = summaryMessage + "<b style='color: green;'>Number of new Bom Product Components imported :" + iAdded.ToString() + "</b><br>";
                summaryMessage = summaryMessage + "<b style='color: red;'>Number of new Bom Product Components failed to be imported :" + iFailed.ToString() + "</b><br>";
                summaryMessage = summaryMessage + "<b style='color: green;'>Number of Bom Product Components updated :" + iUpdated.ToString() + "</b><br>";

                // MessageLog gets the summary without the closing hint; only SummaryMessage
                // carries the extra line about data exchange records.
                MessageLog.AppendLine(summaryMessage);
                summaryMessage = summaryMessage + "Please check data exchange records for more details.<br>";
                generalResponse.SummaryMessage = summaryMessage;

                Helpers.CommonUtils cmnUtils = GetCommonUtils();
                // The request and the reply are serialised to XML only if they exist. After a SOAP
                // fault, sageResponseData keeps the fault text set in that catch.
                if (getKitsType != null)
                {
                    requestData = cmnUtils.ObjectToXmlString(getKitsType);
                }
                if (sageKits != null)
                {
                    sageResponseData = cmnUtils.ObjectToXmlString(sageKits);
                }

                try
                {
                    // Updating the record with statistcs
                    dataExchange.Added = iAdded;
                    dataExchange.Updated = iUpdated;
                    // Deleted is always 0, because this import only adds or updates.
                    dataExchange.Deleted = 0;
                    dataExchange.Failed = iFailed;

                    #region Update system configuration and data exchange
                    // tempMsg is a copy of the log passed by ref. If the helper changes it, the
                    // changed text is appended to the log and written out as an error.
                    string tempMsg = MessageLog.ToString();

                    // Update config with date and end of add/update.
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(isSuccess, serviceConfiguration, requestData, sageResponseData, startDate, updateDate, dataExchange, ref tempMsg, 
                        dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, null, true);

                    if (MessageLog.ToString() != tempMsg)
                    {
                        MessageLog.AppendLine(tempMsg);
                        logger.Error(tempMsg);
                    }
                    #endregion
                }
                catch (System.Data.Entity.Core.EntityException ex)
                {
                    // Only EntityException is handled here; it forces the final result to failure.
                    logger.Error("Database operation failed : " + ex);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + ex + "</b></br>");

                    generalResponse.Success = false;
                    isSuccess = false;
                }
                // The returned Success mirrors isSuccess, so a non-null reply with any failed row
                // still reports failure.
                generalResponse.Success = isSuccess;
                generalResponse.Message = MessageLog.ToString();
                // The log is cleared after being copied into Message, so the next call starts
                // empty.
                MessageLog.Clear();
                #endregion
            }
            return generalResponse;
        }
        #endregion

    }
}
