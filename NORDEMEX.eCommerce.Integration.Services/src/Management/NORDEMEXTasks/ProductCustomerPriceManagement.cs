/*
 * Runs two scheduled jobs against the eCommerce database: generating customer product prices for a
 * configured set of B2C users, and purging customer product price records. Both public methods
 * follow the same sequence: find the enabled service configuration, check that the job is due,
 * back off while an earlier exchange for that configuration is still in process, save a new
 * in-process DataExchange, do the work, then in the finally block build an HTML summary and pass
 * the outcome to UpdateSystemConfigurationAndDataExchange. State shared across calls is the single
 * Response object and the inherited MessageLog, which is cleared only at the end of that finally
 * block.
 */
using NORDEMEX.eCommerce.Repositories;
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web.Security;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using log4net;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Utils;

namespace NORDEMEX.eCommerce.Integration.Services.Management.NORDEMEXTasks
{
    /// <summary>
    /// Each instance is built for one connection string, and every repository it holds is created
    /// from the same database context object.
    /// </summary>
    internal class ProductCustomerPriceManagement : ManagementBase
    {
        #region Properties
        /// <summary>
        /// One Response object is created per instance and returned by every call, so each call
        /// overwrites the fields a caller may still hold from an earlier call.
        /// </summary>
        private Response response;

        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }

        private IDataExchangeRepository dataExchangeRepository { get; set; }

        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }

        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }

        private IProductCustomerPriceRepository productCustomerPriceRepository { get; set; }

        private IUserRepository userRepository { get; set; }

        private IAccountRepository accountRepository { get; set; }

        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }

        /// <summary>
        /// The logger is named after the declaring type, so both jobs log under this class's name.
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region Constructor
        public ProductCustomerPriceManagement(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            // The context is created once here and passed to every repository below.
            var nordemexContext = GetNORDEMEXDbContext();

            // Reflection writes the private _sqlConnectionString field of the configured
            // membership provider so that it uses this instance's connection string; if the
            // provider type has no such field, the lookup returns null and nothing is changed.
            System.Reflection.FieldInfo sqlConnectionString = System.Web.Security.Membership.Provider.GetType().GetField("_sqlConnectionString", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            if (sqlConnectionString != null) sqlConnectionString.SetValue(System.Web.Security.Membership.Provider, eCommerceConnectionString);

            // Applies the same redirection to the configured role provider.
            System.Reflection.FieldInfo sqlConnectionString1 = System.Web.Security.Roles.Provider.GetType().GetField("_sqlConnectionString", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            if (sqlConnectionString1 != null) sqlConnectionString1.SetValue(System.Web.Security.Roles.Provider, eCommerceConnectionString);

            serviceConfigurationRepository = new ServiceConfigurationRepository(nordemexContext);
            dataExchangeRepository = new DataExchangeRepository(nordemexContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(nordemexContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(nordemexContext);
            productCustomerPriceRepository = new ProductCustomerPriceRepository(nordemexContext);
            userRepository = new UserRepository(nordemexContext);
            accountRepository = new AccountRepository(nordemexContext);
            systemConfigurationRepository = new SystemConfigurationRepository(nordemexContext);

            // MessageLog is inherited; it gathers the HTML-formatted text that ends up in
            // Response.Message.
            MessageLog = new StringBuilder();

            response = new Response();
        }

        #endregion

        #region Methods

        /// <summary>
        /// When runOnDemand is true the schedule check is skipped, and any in-process exchange is
        /// deleted whatever its age, so a manual run is never blocked by an earlier one.
        /// </summary>
        public Response UpdateProductPriceB2CUsers(bool runOnDemand = false)
        {
            // Reset first because the shared response may still show the previous call's result.
            response.Success = false;
            DataExchange dataExchange = null;
            // Captured once and later passed as both date arguments of the bookkeeping update.
            DateTime dataExchangeDate = DateTime.Now;
            bool success = false;

            ServiceConfiguration serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "NORDEMEXTasks" && sc.ServiceName == "UpdateProductPriceB2CUsers");

            // A missing or disabled configuration is reported as Success = true, so a switched-off
            // job is not counted as a failure.
            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("UpdateProductPriceB2CUsers Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("UpdateProductPriceB2CUsers Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            if (!runOnDemand)
            {
                // GetJobRunTime decides from the configuration whether the job is due; when it
                // returns false the method returns success without doing anything.
                bool runJob = GetCommonUtils().GetJobRunTime(serviceConfiguration);
                if (!runJob)
                {
                    response.Success = true;
                    logger.Info("NotRun - UpdateProductPriceB2CUsers Not Due to run yet.");
                    MessageLog.AppendLine("NotRun - UpdateProductPriceB2CUsers Not Due to run yet.</br>");
                    response.Message = MessageLog.ToString();
                    return response;
                }
            }

            // Only one in-process exchange per configuration is allowed to run at a time.
            DataExchange inProcessDataExchange = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.InProcess);
            if (inProcessDataExchange != null)
            {
                // An exchange older than one day is treated as stuck: one stamped Monday 08:00 is
                // deleted on Tuesday at 09:00 (08:00 Tuesday < 09:00), but at 07:00 Tuesday the
                // new run returns "still running" instead.
                if (inProcessDataExchange.DateTimeStamp.AddDays(1) < DateTime.Now || runOnDemand) // Stuck data exchange where exchange with status still in process but not updated to success or failed
                {
                    dataExchangeRepository.Delete(inProcessDataExchange);
                }
                else
                {
                    response.Success = true;
                    logger.Info("NotRun - UpdateProductPriceB2CUsers still running.");
                    MessageLog.AppendLine("NotRun - UpdateProductPriceB2CUsers still running.</br>");
                    response.Message = MessageLog.ToString();
                    return response;
                }
            }

            try
            {
                CommonUtils commonUtils = GetCommonUtils();
                dataExchange = new DataExchange();
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchange.Status = DataExchangeStatusType.InProcess;
                dataExchange.FailedAttempts = 0;
                dataExchange.DateTimeStamp = DateTime.Now;
                dataExchange.LastUpdateTimeStamp = commonUtils.GetLastUpdateDateServiceConfiguration("UpdateProductPriceB2CUsers", "NORDEMEXTasks");

                // Saving the in-process record before the work starts means a concurrent call
                // finds it at the check above and backs off.
                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();

                // Without a BOSystemId the loop is skipped, success stays false, and the summary
                // reports failure.
                if (!string.IsNullOrEmpty(this.ERPCredentials.BOSystemId))
                {
                    string[] users = GetB2CAnonymUserIds(systemConfigurationRepository);

                    // An empty user list still ends with success = true, because no per-user work
                    // is needed.
                    foreach (string B2CUser in users)
                    {
                        // Ids are matched on their string form; an id with no matching user is
                        // skipped silently.
                        User e = userRepository.Query.Where(s => s.Id.ToString() == B2CUser).FirstOrDefault();
                        if (e != null)
                        {
                            // Called once per user; an exception for one user stops the loop,
                            // leaves the later users unprocessed, and is handled by the catch
                            // below.
                            productCustomerPriceRepository.GenerateProductPricesUser(ECommerceConnectionString, this.ERPCredentials.BOSystemId, e.Id);
                        }
                    }

                    success = true;
                }
                else
                {
                    MessageLog.AppendLine("The BOSystemId is not setup in Ecommerce Control.");
                }
            }
            catch (Exception ex)
            {
                // Uses the inner exception's text when there is one, going only one level deep,
                // and otherwise the exception itself.
                string exceptionMessage = ex.InnerException != null ? ex.InnerException.ToString() : ex.ToString();

                logger.Error("UpdateProductPriceB2CUsers : " + exceptionMessage);
                MessageLog.AppendLine("<b style='color: red;'>UpdateProductPriceB2CUsers : " + exceptionMessage + "</b><br>");
            }
            finally
            {
                // The finally block runs after success, early failure or exception alike, so the
                // exchange record is always closed out once it has been created.
                string summaryMessage = string.Empty;
                summaryMessage += "------ Summary ------<br>";

                if (success)
                    summaryMessage += "<b style='color: green;'>Updated prices for B2C users successfully.</b><br>";

                else
                    summaryMessage += "<b style='color: red;'>Failed to update prices for B2C users.</b><br>";

                // MessageLog gets the summary without the closing hint line; only
                // response.SummaryMessage carries that extra line.
                MessageLog.AppendLine(summaryMessage);
                summaryMessage += "Please check data exchange records for more details.<br>";
                response.SummaryMessage = summaryMessage;

                CommonUtils commonUtils = GetCommonUtils();
                try
                {
                    // The current log is passed by ref so that the callee can report its own save
                    // errors through it.
                    string tempExceptionMessage = MessageLog.ToString();
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(success, serviceConfiguration, string.Empty, string.Empty, dataExchangeDate, dataExchangeDate, dataExchange, ref tempExceptionMessage, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, null, true);

                    // Additional exception, if there is an issue when calling UpdateSystemConfigurationAndDataExchange
                    if (MessageLog.ToString() != tempExceptionMessage)
                    {
                        MessageLog.AppendLine(tempExceptionMessage);
                        // Log this to mimic what was done in the UpdateSystemConfigurationAndDataExchange method where on save changes exception, the error is logged in log4net
                        logger.Error(tempExceptionMessage);
                    }
                }
                catch (System.Data.Entity.Core.EntityException ex)
                {
                    var exceptionMessage = ex.InnerException != null ? ex.InnerException.ToString() : ex.ToString();
                    logger.Error("UpdateProductPriceB2CUsers : " + exceptionMessage);
                    MessageLog.AppendLine("<b style='color: red;'>UpdateProductPriceB2CUsers : " + exceptionMessage + "</b><br>");
                }

                // Success reflects only the job's work, not whether the bookkeeping update
                // succeeded.
                response.Success = success;
                // The message is copied out before the log is cleared, so the next call on this
                // instance starts with an empty log.
                response.Message = MessageLog.ToString();
                MessageLog.Clear();
            }

            return response;
        }

        #region Purge Customer Product Price

        /// <summary>
        /// Unlike the B2C price job, this one has no on-demand flag: it always checks the schedule
        /// and only clears an in-process exchange once it is more than a day old.
        /// </summary>
        public Response PurgeCustomerProductPrice()
        {
            // Reset because the same response object is shared with the other job.
            response.Success = false;

            DataExchange dataExchange = null;
            DateTime dataExchangeDate = DateTime.Now;
            bool success = false;

            ServiceConfiguration serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "NORDEMEXTasks" && sc.ServiceName == "PurgeCustomerProductPrice");

            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("PurgeCustomerProductPrice Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("PurgeCustomerProductPrice Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            // When the job is not due, the method returns success and leaves the log uncleared.
            bool runJob = GetCommonUtils().GetJobRunTime(serviceConfiguration);
            if (!runJob)
            {
                response.Success = true;
                logger.Info("NotRun - PurgeCustomerProductPrice Not Due to run yet.");
                MessageLog.AppendLine("NotRun - PurgeCustomerProductPrice Not Due to run yet.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            DataExchange inProcessDataExchange = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.InProcess);
            if (inProcessDataExchange != null)
            {
                // Uses the same one-day rule for stuck exchanges as the B2C price job, with no
                // override.
                if (inProcessDataExchange.DateTimeStamp.AddDays(1) < DateTime.Now) // Stuck data exchange where exchange with status still in process but not updated to success or failed
                {
                    dataExchangeRepository.Delete(inProcessDataExchange);
                }
                else
                {
                    response.Success = true;
                    logger.Info("NotRun - PurgeCustomerProductPrice still running.");
                    MessageLog.AppendLine("NotRun - PurgeCustomerProductPrice still running.</br>");
                    response.Message = MessageLog.ToString();
                    return response;
                }
            }

            try
            {
                CommonUtils commonUtils = GetCommonUtils();
                dataExchange = new DataExchange();
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchange.Status = DataExchangeStatusType.InProcess;
                dataExchange.FailedAttempts = 0;
                dataExchange.DateTimeStamp = DateTime.Now;
                dataExchange.LastUpdateTimeStamp = commonUtils.GetLastUpdateDateServiceConfiguration("PurgeCustomerProductPrice", "NORDEMEXTasks");

                // Stored before the purge so that an overlapping call sees an in-process exchange
                // and returns early.
                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();

                // The whole purge is a single repository call given the raw connection string; any
                // exception from it leaves success false.
                productCustomerPriceRepository.PurgeProductCustomerPrice(ECommerceConnectionString);

                success = true;
            }
            catch (Exception ex)
            {
                // Exception text comes from the GetException extension rather than from the
                // inner-exception check used in the other job.
                string exceptionMessage = ex.GetException();

                logger.Error("PurgeCustomerProductPrice : " + exceptionMessage);
                MessageLog.AppendLine("<b style='color: red;'>PurgeCustomerProductPrice : " + exceptionMessage + "</b><br>");
            }
            finally
            {
                // Builds the same kind of summary as the B2C price job, in green on success and
                // red on failure.
                string summaryMessage = string.Empty;
                summaryMessage += "------ Summary ------<br>";

                if (success)
                    summaryMessage += "<b style='color: green;'>Purged customer product price records successfully.</b><br>";

                else
                    summaryMessage += "<b style='color: red;'>Failed to purge customer product price records.</b><br>";

                MessageLog.AppendLine(summaryMessage);
                summaryMessage += "Please check data exchange records for more details.<br>";
                response.SummaryMessage = summaryMessage;

                CommonUtils commonUtils = GetCommonUtils();
                try
                {
                    string tempExceptionMessage = MessageLog.ToString();
                    // Same bookkeeping call as the B2C price job: it records the outcome against
                    // this configuration and the exchange created above.
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(success, serviceConfiguration, string.Empty, string.Empty, dataExchangeDate, dataExchangeDate, dataExchange, ref tempExceptionMessage, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, null, true);

                    // Additional exception, if there is an issue when calling UpdateSystemConfigurationAndDataExchange
                    if (MessageLog.ToString() != tempExceptionMessage)
                    {
                        MessageLog.AppendLine(tempExceptionMessage);
                        // Log this to mimic what was done in the UpdateSystemConfigurationAndDataExchange method where on save changes exception, the error is logged in log4net
                        logger.Error(tempExceptionMessage);
                    }
                }
                catch (System.Data.Entity.Core.EntityException ex)
                {
                    var exceptionMessage = ex.GetException();
                    logger.Error("PurgeCustomerProductPrice : " + exceptionMessage);
                    MessageLog.AppendLine("<b style='color: red;'>PurgeCustomerProductPrice : " + exceptionMessage + "</b><br>");
                }

                // Success and Message are set from this run before the shared log is cleared for
                // the next call.
                response.Success = success;
                response.Message = MessageLog.ToString();
                MessageLog.Clear();
            }

            return response;
        }
        #endregion //Purge Customer Product Price
        #endregion //Methods
    }
}
