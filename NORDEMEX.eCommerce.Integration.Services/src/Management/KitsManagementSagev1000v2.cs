/*
 * Imports kit (bill-of-materials) component rows from a SOAP service into the local product BOM
 * tables and records each run as a data exchange entry. ImportKits checks the service
 * configuration, the job schedule and any in-progress exchange before doing any work. It then adds
 * an in-progress exchange record, requests every kit row changed since a given date, and passes
 * each row to KitsSave with the shared product and BOM repositories. The finally block always
 * builds a summary, serialises the request and reply, and hands the counts, the newest successful
 * modified date and the overall result to the common update routine.
 */
#region Using Directives

#region System

using System;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Principal;
using System.ServiceModel;

#endregion

#region Domain

using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain;
using NORDEMEX.eCommerce.Domain.Enums;

#endregion

#region Repositories

using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;

#endregion

#region Services

using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.CustomFields.Helpers;

#endregion

using NORDEMEX.Common.Domain;

#region Sage WebService

using NORDEMEX.eCommerce.Integration.Services.Sage1000v2;

#endregion

#endregion

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// Every repository is built on one database context from the base class, so the kit saves and
    /// the exchange record share that context until the finally block of ImportKits swaps the
    /// exchange-related repositories for new ones.
    /// </summary>
    class KitsManagementSagev1000v2 : ManagementBase
    {
        #region Private Fields

        /// <summary>
        /// The logger is named after the declaring type, so entries appear under this class.
        /// </summary>
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region properties
        /// <summary>
        /// Only the five exchange and configuration repositories are recreated in the finally
        /// block; the product and BOM repositories keep the constructor's context.
        /// </summary>
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private IBomHeaderRepository bomHeaderRepository { get; set; }
        private IBomComponentRepository bomComponentRepository { get; set; }
        private IProductDetailRepository productDetailRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        /// <summary>
        /// Holds the last non-null reply from GetKits; until a run gets one, it is the empty
        /// instance set in the constructor.
        /// </summary>
        public GetKitsResponseType m_sageKits { get; set; }
        #endregion
        #region Constructor
        /// <summary>
        /// All eight repositories receive the same context, so changes they track can be saved
        /// together.
        /// </summary>
        public KitsManagementSagev1000v2(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            var dbContext = GetNORDEMEXDbContext();

            m_sageKits = new GetKitsResponseType();

            dataExchangeRepository = new DataExchangeRepository(dbContext);
            serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
            bomHeaderRepository = new BomHeaderRepository(dbContext);
            bomComponentRepository = new BomComponentRepository(dbContext);
            productDetailRepository = new ProductDetailRepository(dbContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
            systemConfigurationRepository = new SystemConfigurationRepository(dbContext);
        }
        #endregion
        #region ImportKits

        /// <summary>
        /// When fromDate is null, the request date comes from the stored last update date for this
        /// service. The returned Response reports success only if every step and every row
        /// succeeded, or if the run was skipped on purpose.
        /// </summary>
        public Response ImportKits(DateTime? fromDate)
        {
            Response response = new Response();
            response.Success = false;
            DataExchange dataExchange = null;
            string responseMsg = string.Empty;
            string sRequest = string.Empty;
            GetKitsType kitsToGet = null;
            GetKitsResponseType sageKits = null;
            DateTime latestServiceDateTimestamp = new DateTime(1900, 1, 1);
            bool bAllDone = false;
            int NewKits = 0;
            int KitsUpdated = 0;
            int KitsFailed = 0;

            MessageLog.Clear();

            var serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && (sc.ServiceType.ToUpper() == "Sagev1000v2" && sc.ServiceName == "ImportKits"));

            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("ImportKits Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("ImportKits Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            // A run that is not due is reported as a success, so callers cannot tell a skipped run
            // from a completed one by Success alone.
            var bDoJobRun = GetCommonUtils().GetJobRunTime(serviceConfiguration);

            if (!bDoJobRun)
            {
                response.Success = true;
                logger.Info("NotRun - ImportKits Not Due to run yet.");
                MessageLog.AppendLine("NotRun - ImportKits Not Due to run yet.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            var previousDataExchange = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.InProgress);

            if (previousDataExchange != null)
            {
                // A stale in-progress record is removed so the run can go ahead. For example, a
                // record stamped yesterday at 08:00, checked today at 09:00, gives AddDays(1) =
                // today 08:00, which is before now, so it is deleted. If it is checked today at
                // 07:00, the run stops as still running.
                if (previousDataExchange.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    dataExchangeRepository.Delete(previousDataExchange);
                }
                else
                {
                    response.Success = true;
                    logger.Info("NotRun - ImportKits Still Running.");
                    MessageLog.AppendLine("NotRun - ImportKits Still Running.</br>");
                    response.Message = MessageLog.ToString();
                    return response;
                }
            }
            try
            {
                var CommonUtilsNew = GetCommonUtils();

                latestServiceDateTimestamp = serviceConfiguration.LatestServiceUpdateDateTimeStamp;

                // add a new dataExchange for each execution
                dataExchange = new DataExchange();
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchange.Status = DataExchangeStatusType.InProgress;
                dataExchange.FailedAttempts = 0;
                dataExchange.DateTimeStamp = DateTime.Now;
                // The stored last update date is recorded on the exchange even when the caller
                // passes fromDate, so this field may differ from the date that was actually
                // requested.
                dataExchange.LastUpdateTimeStamp = CommonUtilsNew.GetLastUpdateDateServiceConfiguration("ImportKits", "Sagev1000v2");

                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();


                var sage1000v2Integration = GetSagev1000v2Integration();
                ServiceClient serviceReference = null;

                serviceReference = sage1000v2Integration.GetSage1000v2ServiceReference();

                if (serviceReference != null)
                {
                    try
                    {
                        DateTime lastUpdateDate = new DateTime(1900, 1, 1);

                        if(!fromDate.HasValue)
                        {
                            lastUpdateDate = CommonUtilsNew.GetLastUpdateDateServiceConfiguration("ImportKits", "Sagev1000v2");
                        }
                        else
                        {
                            lastUpdateDate = fromDate.Value;
                        }
                        
                        // The service expects the date as text: dash-separated date, a space, then
                        // hours, minutes and seconds with no separators, followed by milliseconds.
                        kitsToGet = new GetKitsType() { UpdateDate =  lastUpdateDate.ToString("yyyy-MM-dd HHmmss.fff")};

                        sageKits = serviceReference.GetKits(kitsToGet);

                    }
                    catch (System.ServiceModel.FaultException ex)
                    {
                        bAllDone = false;
                        // The fault text is kept in responseMsg because sageKits stays null here.
                        // The finally block then does not overwrite it with a serialised reply,
                        // and this text reaches the update routine as the response.
                        responseMsg = "";
                        MessageLog.AppendLine("<b style='color: red;'>" + "SOAP Message Error : " + ex.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>" + "SOAP Message Reason : " + ex.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + ex.Message);
                        logger.Error("SOAP Message Reason : " + ex.Reason?.ToString());
                        responseMsg = "SOAP Error Message : " + ex.Message + " , SOAP Error Reason : " + ex.Reason?.ToString();
                        dataExchange.Status = DataExchangeStatusType.Failed;
                    }
                    catch (Exception ex)
                    {
                        // A non-SOAP error leaves sageKits null, so the else branch below marks
                        // the run as failed.
                        logger.Error("Failed GetKits request : " + ex);
                        MessageLog.AppendLine("<b style='color: red;'>" + ex + "</b></br>");
                    }

                    if (sageKits != null)
                    {
                        // This early success is provisional; the finally block overwrites Success
                        // with bAllDone.
                        response.Success = true;
                        m_sageKits = sageKits;
                        bAllDone = true;

                        // An empty result array leaves bAllDone true, the counts at zero and the
                        // timestamp unchanged.
                        foreach (ArrayOfGetKitsResponseTypeRowRow item in sageKits.GetKitsResult)
                        {
                            bool bAllDoneItem = false;
                            
                            CommonClasses.ManagementKitsDetail kit = new CommonClasses.ManagementKitsDetail();

                            kit.ItemCode = item.Code;
                            kit.ComponentCode = item.ComponentCode;
                            kit.ComponentQuantity = item.ComponentQuantity;
                            kit.ComponentType = item.ComponentType;

                            // A new saver is created for each row, but it works through the same
                            // repositories and context for every row.
                            KitsSave kitsave = new KitsSave(ECommerceConnectionString);

                            var result = kitsave.SaveKits(kit, productDetailRepository, bomHeaderRepository, bomComponentRepository);

                            if (result.bContinue)
                            {
                                bAllDoneItem = true;

                                // A row can return bContinue with neither flag set. It then counts
                                // as a success but adds to no counter, so Added + Updated + Failed
                                // can be less than the row count.
                                if (result.bAddedValue)
                                {
                                    NewKits += 1;
                                    MessageLog.AppendLine("Successfully added kit component : Code : " + item.Code + "<br>");
                                    logger.Info("Successfully added kit component : Code : " + item.Code);
                                }
                                else if (result.bUpdatedValue)
                                {
                                    KitsUpdated += 1;
                                    MessageLog.AppendLine("Successfully updated kit component : Code : " + item.Code + "<br>");
                                    logger.Info("Successfully updated kit component : Code : " + item.Code);
                                }
                            }
                            else
                            {
                                KitsFailed += 1;
                                logger.Error("Failed to add kit component : Code : " + item.Code);
                                MessageLog.AppendLine("<b style='color: red;'>" + "Failed to add kit component : Code : " + item.Code + "</b></br>");
                            }

                            // One failed row makes the whole run unsuccessful while the other rows
                            // are still saved. For example, with three rows where the second
                            // fails, bAllDone goes true, false, false.
                            bAllDone = bAllDone && bAllDoneItem;

                            // Only successful rows advance the timestamp, so the stored date
                            // cannot move past a row that was not saved into the local tables.
                            if (bAllDoneItem)
                            {
                                DateTime itemModifiedDate = new DateTime(1900, 1, 1);

                                // If parsing fails, TryParse sets itemModifiedDate to
                                // DateTime.MinValue. That is earlier than any stored value, so the
                                // comparison below leaves the timestamp unchanged.
                                DateTime.TryParse(item.ModifiedDate, out itemModifiedDate);

                                if (latestServiceDateTimestamp.CompareTo(itemModifiedDate) < 0)
                                {
                                    latestServiceDateTimestamp = itemModifiedDate;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Reached when the call threw a non-fault exception or returned nothing.
                        bAllDone = false;
                        logger.Error("Failed ImportKits request. Reply is null.");
                        MessageLog.AppendLine("<b style='color: red;'>" + "Failed ImportKits request. Reply is null." + "</b></br>");
                    }
                }
                else
                {
                    bAllDone = false;
                    logger.Error("Failed to get the sage Service Reference. Please contact the administrator. ");
                    MessageLog.AppendLine("<b style='color: red;'>" + "Failed to get the sage Service Reference. Please contact the administrator. " + "</b><br>");
                }
            }
            catch (System.Exception exception)
            {
                bAllDone = false;
                MessageLog.AppendLine("<b style='color: red;'> " + exception + "</b><br>");
                logger.Error("Exception :  " + exception);
            }
            finally
            {

                // translates any dbContext.Entry(entity).State = System.Data.Entity.EntityState.Detached; into a new dbContext.
                var dbContext = GetNORDEMEXDbContext();
                // The bookkeeping writes below go through these new repositories. Entities loaded
                // on the old context, such as serviceConfiguration and dataExchange, are passed in
                // as they are.
                dataExchangeRepository = new DataExchangeRepository(dbContext);
                dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
                serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
                dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
                systemConfigurationRepository = new SystemConfigurationRepository(dbContext);


                string sMessageLogAux = string.Empty;
                sMessageLogAux += "--------- Summary --------<br>";
                sMessageLogAux = sMessageLogAux + "<b style='color: green;'>" + "Number of new Bom Product Components imported :" + NewKits.ToString() + "</b><br>";
                sMessageLogAux = sMessageLogAux + "<b style='color: red;'>" + "Number of new Bom Product Components failed to be imported :" + KitsFailed.ToString() + "</b><br>";
                sMessageLogAux = sMessageLogAux + "<b style='color: green;'>" + "Number of Bom Product Components updated :" + KitsUpdated.ToString() + "</b><br>";

                // The summary is appended to the running log before the pointer line is added, so
                // only SummaryMessage carries "Please check data exchange records".
                MessageLog.AppendLine(sMessageLogAux);
                sMessageLogAux += "Please check data exchange records for more details.<br>";
                response.SummaryMessage = sMessageLogAux;

                CommonUtils CommonUtilsNew = GetCommonUtils();

                // Either value can be null if the run failed before building the request or
                // receiving the reply; the matching string then keeps its earlier value.
                if (kitsToGet != null)
                {
                    sRequest = CommonUtilsNew.ObjectToXmlString(kitsToGet);
                }

                if (sageKits != null)
                {
                    responseMsg = CommonUtilsNew.ObjectToXmlString(sageKits);
                }

                try
                {
                    dataExchange.Added = NewKits;
                    dataExchange.Updated = KitsUpdated;
                    dataExchange.Deleted = 0;
                    dataExchange.Failed = KitsFailed;

                    string fileLogMessage = MessageLog.ToString();

                    // fileLogMessage is passed by reference so the routine can return a changed
                    // log text. The final argument is passed as true.
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(bAllDone, serviceConfiguration, sRequest, responseMsg, startDate, latestServiceDateTimestamp,
                        dataExchange, ref fileLogMessage, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository,
                        dataExchangeMessageRepository, systemConfigurationRepository, true);


                    // Only a changed text is appended and logged as an error. The whole returned
                    // text is appended again, not just the difference.
                    if (MessageLog.ToString() != fileLogMessage)
                    {
                        MessageLog.AppendLine(fileLogMessage);
                        logger.Error(fileLogMessage);
                    }
                }
                catch (System.Data.Entity.Core.EntityException ex)
                {
                    logger.Error("Database operation failed : " + ex);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + ex + "</b></br>");
                    response.Success = false;
                    bAllDone = false;
                }

                // Success is set here, overwriting the provisional value from the loop. A database
                // failure above also clears bAllDone, so Success stays false.
                response.Success = bAllDone;
                response.Message = MessageLog.ToString();
                // The shared MessageLog is cleared after its text is copied into the response, so
                // the next call starts with an empty log.
                MessageLog.Clear();
            }
            return response;
        }
        #endregion
    }
}
