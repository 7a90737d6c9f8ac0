/*
 * Runs one scheduled import of kit rows from a Sage SOAP service into the e-commerce BOM tables
 * and records the run as a data-exchange entry. ImportKits first checks for an enabled
 * configuration, the job schedule and any run still marked Running. It then adds a Running
 * data-exchange record, requests kits changed since a start date and hands each returned row to
 * KitsSave. While it works it counts added, updated and failed rows and tracks the newest row
 * modification time. In the finally block it writes a summary, serializes the request and reply to
 * XML and passes everything to the common update routine. MessageLog is shared state: it is
 * cleared at the start and at the end, and its text becomes the returned message.
 */
using log4net;
using System;
using System.Linq;
using System.Reflection;
using System.Data;
using System.Data.Entity.Core;
using System.ServiceModel;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    class KitsManagementSage : ManagementBase
    {
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private Repositories.IDataExchangeRepository dataExchangeRepository { get; set; }
        private Repositories.IServiceConfigurationRepository serviceConfigurationRepository { get; set; }

        private Repositories.IBomHeaderRepository bomHeaderRepository { get; set; }
        private Repositories.IBomComponentRepository bomComponentRepository { get; set; }

        private Repositories.IProductDetailRepository productDetailRepository { get; set; }

        private Repositories.IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private Repositories.IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }

        private Repositories.ISystemConfigurationRepository systemConfigurationRepository { get; set; }

       /// <summary>
       /// Holds the most recent reply after a non-null GetKits result. It starts as an empty
       /// response object and is left unchanged when a call returns nothing.
       /// </summary>
       public Sagev1000.GetKitsResponseType m_sageKits { get; set; }
        public KitsManagementSage(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            // Every repository is built over this one context, so entities read or added through
            // one repository are tracked by the same context as the others, including the three
            // passed into KitsSave.SaveKits.
            var dataContext = GetNORDEMEXDbContext();
            m_sageKits = new Sagev1000.GetKitsResponseType();
            dataExchangeRepository = new Repositories.EntityFramework.DataExchangeRepository(dataContext);
            serviceConfigurationRepository = new Repositories.EntityFramework.ServiceConfigurationRepository(dataContext);
            bomHeaderRepository = new Repositories.EntityFramework.BomHeaderRepository(dataContext);
            bomComponentRepository = new Repositories.EntityFramework.BomComponentRepository(dataContext);
            productDetailRepository = new Repositories.EntityFramework.ProductDetailRepository(dataContext);
            dataExchangeAuditRepository = new Repositories.EntityFramework.DataExchangeAuditRepository(dataContext);
            dataExchangeMessageRepository = new Repositories.EntityFramework.DataExchangeMessageRepository(dataContext);
            systemConfigurationRepository = new Repositories.EntityFramework.SystemConfigurationRepository(dataContext);
        }
        /// <summary>
        /// this method will get the kits from Sage and save it
        /// </summary>
        public Helpers.Response ImportKits(DateTime? fromDate)
        {
            // Starts as a failure. The early exits below set Success = true, and the finally block
            // sets the final outcome from success.
            var response = new Helpers.Response() { Success = false, Message = "ImportKits operation failed" };
            Domain.Entities.DataExchange dataExchange = null;
            string xmlResponse = string.Empty;
            string MessageResponse = string.Empty;
            Sagev1000.GetKitsType request = null;
            Sagev1000.GetKitsResponseType reply = null;
            // Placeholder only; inside the try it is replaced by the configuration's stored
            // timestamp before any row is read.
            DateTime requestLatestTimestamp = new DateTime(1900, 1, 1);
            bool success = false;
            int addVal = 0;
            int updateVal = 0;
            int failVal = 0;

            // MessageLog is inherited state shared across the whole run; clearing it here keeps
            // text from an earlier call out of this response.
            MessageLog.Clear();

            // Only the first enabled configuration for the ImportKits service is used. When none
            // matches, the method returns Success = true with a not-enabled message, so a missing
            // configuration is not reported as a failure.
            var serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "Sagev1000" && sc.ServiceName == "ImportKits");
            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("ImportKits Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("ImportKits Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            // The schedule check comes before the running check, so a run that is not due returns
            // without touching data-exchange records.
            var dueToRun = GetCommonUtils().GetJobRunTime(serviceConfiguration);
            if (!dueToRun)
            {
                response.Success = true;
                logger.Info("NotRun - ImportKits Not Due to run yet.");
                MessageLog.AppendLine("NotRun - ImportKits Not Due to run yet.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            //check if the service is still running, if it is running then stop now. Otherwise create a new data exchange.
            var runningDataExchangeObject = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == Domain.Enums.DataExchangeStatusType.Running);
            if (runningDataExchangeObject != null)
            {
                // A Running record older than one day is treated as abandoned and deleted so this
                // run can go ahead. For example, a record stamped 25 hours ago is removed, while
                // one stamped 3 hours ago makes this call return with a still-running message.
                if (runningDataExchangeObject.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    dataExchangeRepository.Delete(runningDataExchangeObject);
                }
                else
                {
                    response.Success = true;
                    logger.Info("NotRun - ImportKits still running.");
                    MessageLog.AppendLine("NotRun - ImportKits still running.</br>");
                    response.Message = MessageLog.ToString();
                    return response;
                }
            }

            try
            {
                Helpers.CommonUtils utils = GetCommonUtils();

                // This becomes the high-water mark handed to the final update. It starts at the
                // stored service timestamp and only moves forward, to newer ModifiedDate values of
                // saved rows.
                requestLatestTimestamp = serviceConfiguration.LatestServiceUpdateDateTimeStamp;
                dataExchange = new Domain.Entities.DataExchange
                {
                    ServiceConfigurationId = serviceConfiguration.Id,
                    Status = Domain.Enums.DataExchangeStatusType.Running,
                    FailedAttempts = 0,
                    DateTimeStamp = DateTime.Now,
                    LastUpdateTimeStamp = utils.GetLastUpdateDateServiceConfiguration("ImportKits", "Sagev1000")
                };

                // The Running record is saved right away, so a parallel call sees this run at the
                // check above and stops.
                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();

                Helpers.SageServiceIntegration serviceIntegration = GetSageServiceIntegration();
                Sagev1000.ServiceClient sageService = null; ;
                sageService = serviceIntegration.GetSageServiceReference();

                // A null client skips the request entirely, and the run ends as failed through the
                // else branch below.
                if (sageService != null)
                {
                    try
                    {
                        DateTime latesttime = new DateTime(1900, 1, 1);
                        // An explicit fromDate overrides the stored last-update date, so a caller
                        // can re-import from an earlier point.
                        if (!fromDate.HasValue)
                        {
                            latesttime = utils.GetLastUpdateDateServiceConfiguration("ImportKits", "Sagev1000");
                        }
                        else
                        {
                            latesttime = fromDate.Value;
                        }

                        // The time part is sent with no separators: 14:05:09.120 on a given day
                        // becomes the yyyy-MM-dd date, a space, then 140509.120.
                        request = new Sagev1000.GetKitsType() { UpdateDate = latesttime.ToString("yyyy-MM-dd HHmmss.fff") };
                        reply = sageService.GetKits(request);
                    }
                    catch (FaultException ex)
                    {
                        success = false;
                        xmlResponse = "";
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + ex.Message);
                        logger.Error("SOAP Message Reason : " + ex.Reason?.ToString());
                        xmlResponse = "SOAP Error Message : " + ex.Message + " , SOAP Error Reason : " + ex.Reason?.ToString();
                        dataExchange.Status = Domain.Enums.DataExchangeStatusType.Failed; //save the data as failed
                    }
                    catch (Exception ex)
                    {
                        success = false;
                        logger.Error("Failed GetKits request : " + ex);
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetKits request. " + ex + "</b></br>");
                    }

                    if (reply != null)
                    {
                        // Set as soon as a reply arrives, but the finally block replaces it with
                        // success, so any row that fails still makes the overall result false.
                        response.Success = true;
                        m_sageKits = reply;
                        success = true;
                        // Each row describes one kit-to-component link and is saved on its own, so
                        // a failing row does not stop the loop.
                        foreach (Sagev1000.ArrayOfGetKitsResponseTypeRowRow row in reply.GetKitsResult)
                        {
                            var saveContinue = false;

                            CommonClasses.ManagementKitsDetail kitsSageObject = new CommonClasses.ManagementKitsDetail()
                            {
                                ItemCode = row.Code,
                                ComponentCode = row.ComponentCode,
                                ComponentQuantity = row.ComponentQuantity,
                                ComponentType = row.ComponentType,
                            };



                            // A new KitsSave is built for each row, and its constructor reassigns
                            // the connection string of the Membership and Roles providers every
                            // time.
                            KitsSave kitsSave = new KitsSave(ECommerceConnectionString);

                            var kitsResult = kitsSave.SaveKits(kitsSageObject, productDetailRepository, bomHeaderRepository, bomComponentRepository);
                            // bContinue false means SaveKits rejected the row or failed on it,
                            // which clears success for the whole run.
                            if (kitsResult.bContinue != true)
                            {
                                success = false;
                            }
                            if (kitsResult.bContinue == true)
                            {
                                saveContinue = true;
                                if (kitsResult.bAddedValue == true)
                                {
                                    addVal++;
                                    MessageLog.AppendLine("Successfully added kit component code  : " + row.Code + "<br>");
                                    logger.Info("Successfully added kit component code  : " + row.Code);
                                }
                                else if (kitsResult.bUpdatedValue == true)
                                {
                                    updateVal++;
                                    MessageLog.AppendLine("Successfully updated kit component code : " + row.Code);
                                    logger.Info("Successfully updated kit component code : " + row.Code);
                                }
                                else
                                {
                                    failVal++;
                                    logger.Error("Failed to add kit component code  : " + row.Code);
                                    MessageLog.AppendLine("<b style='color: red;'>Failed to add kit component code  : " + row.Code + "</b><br>");
                                }


                                success &= saveContinue;
                                if (saveContinue)
                                {
                                    DateTime parsedDateTime = new DateTime(1900, 1, 1);
                                    // If ModifiedDate cannot be parsed, TryParse sets
                                    // parsedDateTime to DateTime.MinValue. That value never
                                    // exceeds the current mark, so the high-water mark stays where
                                    // it is.
                                    DateTime.TryParse(row.ModifiedDate, out parsedDateTime);
                                    if (requestLatestTimestamp.CompareTo(parsedDateTime) < 0)
                                    {
                                        requestLatestTimestamp = parsedDateTime;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        success = false;
                        logger.Error("Failed ImportKits request. Reply is null.");
                        MessageLog.AppendLine("<b style='color: red;'>Failed ImportKits request. Reply is null.</b></br>");
                    }
                }
                else
                {
                    success = false;
                    logger.Error("Failed to get the sage Service Reference. Please contact the administrator. ");
                    MessageLog.AppendLine("<b style='color: red;'>Failed to get the sage Service Reference. Please contact the administrator. </b></br>");
                }


            }
            catch (Exception ex)
            {
                success = false;
                MessageLog.AppendLine("<b style='color: red;'> " + Utils.ErrorExtention.GetException(ex) + "</b><br>");
                logger.Error("Exception :  " + Utils.ErrorExtention.GetException(ex));
            }
            finally
            {
                // The closing bookkeeping uses repositories over a newly obtained context rather
                // than the one used for the row changes.
                var dataContext = GetNORDEMEXDbContext();
                dataExchangeRepository = new Repositories.EntityFramework.DataExchangeRepository(dataContext);
                dataExchangeAuditRepository = new Repositories.EntityFramework.DataExchangeAuditRepository(dataContext);
                serviceConfigurationRepository = new Repositories.EntityFramework.ServiceConfigurationRepository(dataContext);
                dataExchangeMessageRepository = new Repositories.EntityFramework.DataExchangeMessageRepository(dataContext);
                systemConfigurationRepository = new Repositories.EntityFramework.SystemConfigurationRepository(dataContext);

                string summaryMessage = string.Empty;
                summaryMessage += "--------- Summary --------</b><br>";
                summaryMessage += "<b style='color: green;'>Number of new Bom Product Components imported :" + addVal.ToString() + "</b><br>";
                summaryMessage += "<b style='color: red;'>Number of new Bom Product Components failed to be imported :" + failVal.ToString() + "</b><br>";
                summaryMessage += "<b style='color: green;'>Number of Bom Product Components updated :" + updateVal.ToString() + "</b><br>";

                MessageLog.AppendLine(summaryMessage);
                // This line is added after the summary went into MessageLog, so it appears only in
                // SummaryMessage.
                summaryMessage += "Please check data exchange records for more details.<br>";
                response.SummaryMessage = summaryMessage;

                Helpers.CommonUtils utilsHelper = GetCommonUtils();

                // Request and reply are serialized only when they exist, so a run that failed
                // before the call passes an empty request string.
                if (request != null)
                {
                    MessageResponse = utilsHelper.ObjectToXmlString(request);
                }
                if (reply != null)
                {
                    xmlResponse = utilsHelper.ObjectToXmlString(reply);
                }

                try
                {
                    // Deleted is set to 0 because this import path removes no BOM rows.
                    dataExchange.Added = addVal;
                    dataExchange.Updated = updateVal;
                    dataExchange.Deleted = 0;
                    dataExchange.Failed = failVal;

                    string messageLogToLong = MessageLog.ToString();
                    // messageLogToLong is passed by reference, so the routine may rewrite it; the
                    // check right after the call looks for that.
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(
                        success
                        , serviceConfiguration
                        , MessageResponse
                        , xmlResponse
                        , startDate, requestLatestTimestamp
                        , dataExchange
                        , ref messageLogToLong
                        , dataExchangeRepository
                        , dataExchangeAuditRepository
                        , serviceConfigurationRepository
                        , dataExchangeMessageRepository
                        , systemConfigurationRepository
                        , true);

                    // When the routine changed the text, the changed version is appended to
                    // MessageLog and also logged as an error.
                    if (MessageLog.ToString() != messageLogToLong)
                    {
                        MessageLog.AppendLine(messageLogToLong);
                        logger.Error(messageLogToLong);
                    }

                }
                catch (EntityException ex)
                {
                    logger.Error("Database operation failed : " + ex);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + ex + "</b></br>");
                    response.Success = false;
                    success = false;
                }

                // The final result comes from success alone and overrides the Success = true set
                // when the reply arrived. MessageLog is then cleared so the next call starts
                // empty.
                response.Success = success;
                response.Message = MessageLog.ToString();
                MessageLog.Clear();
            }

            return response;
        }

    }
}
