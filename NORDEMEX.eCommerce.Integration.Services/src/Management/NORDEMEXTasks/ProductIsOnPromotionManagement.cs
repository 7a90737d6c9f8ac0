/*
 * Sets the promotion flag on products as a scheduled job, guarded by a service configuration
 * record and by a DataExchange row that marks a run in progress. UpdateProductIsOnPromotionFlag
 * first requires an enabled configuration that is due to run. It returns without work while a
 * Started exchange younger than one day exists. Otherwise it records a new exchange, calls the
 * repository update and then the web data refresh. The outcome is written back as an audit entry,
 * an exchange status and the configuration's timestamps. All repositories share the one database
 * context created in the constructor.
 */
using log4net;
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using NORDEMEX.eCommerce.Domain;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Utils;

namespace NORDEMEX.eCommerce.Integration.Services.Management.NORDEMEXTasks
{
    internal class ProductIsOnPromotionManagement : ManagementBase
    {
        private IProductDetailRepository productDetailRepository { get; set; }
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private SystemConfigurationRepository systemConfigurationRepository { get; set; }
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public ProductIsOnPromotionManagement(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            // One context instance is handed to all five repositories, so the configuration,
            // exchange and audit entities they load and save belong to the same context.
            var dbContext = this.GetNORDEMEXDbContext();
            productDetailRepository = new ProductDetailRepository(dbContext);
            serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
            dataExchangeRepository = new DataExchangeRepository(dbContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
            systemConfigurationRepository = new SystemConfigurationRepository(dbContext);
        }

        public NORDEMEX.eCommerce.Integration.Services.Helpers.Response UpdateProductIsOnPromotionFlag()
        {
            // The result starts as a failure with a generic message, so a path that never
            // overwrites it reports failure.
            var result = new NORDEMEX.eCommerce.Integration.Services.Helpers.Response();
            result.Success = false;
            result.Message = "ProductIsOnPromotionManagement operation failed";
            // MessageLog is cleared so that text from an earlier call on this instance does not
            // leak into this run.
            MessageLog.Clear();
            
            try
            {
                // Only an enabled row matching both service type and service name is used; when
                // none is found the job counts as switched off, and that is reported as success
                // rather than failure.
                var serviceConfiguration = this.serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "NORDEMEXTasks" && sc.ServiceName == "SetIsOnPromotionFlag");
                DataExchange newDataExchange = null;
                var csvData = string.Empty;
                var fileName = string.Empty;
                if (serviceConfiguration == null)
                {
                    result.Success = true;
                    result.Message = "ProductIsOnPromotionManagement Not Enabled";
                    return result;
                }
                // A job that is not due also returns success, so a caller can tell a skipped run
                // from a completed one only by the message.
                bool IsDue = this.GetCommonUtils().GetJobRunTime(serviceConfiguration);
                if (!IsDue)
                {

                    result.Success = true;
                    result.Message = "ProductIsOnPromotionManagement Not Due to run yet";
                    return result;
                }

                // A Started exchange for this configuration means a run is in progress unless it
                // is stale: one stamped Monday 09:00 is kept until Tuesday 09:00, so a call on
                // Tuesday at 10:00 deletes it and proceeds, while one at 08:00 returns Still
                // Running.
                var dataExchange = this.dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.Started);
                if (dataExchange != null)
                {
                    if (dataExchange.DateTimeStamp.AddDays(1) < DateTime.Now)
                    {                        
                        // This Delete is not followed by its own SaveChanges call.
                        this.dataExchangeRepository.Delete(dataExchange);
                    }
                    else
                    {
                        result.Success = true;
                        result.Message = "ProductIsOnPromotionManagement Still Running";
                       
                        return result;
                    }
                }

                // The new exchange is added and saved before the update starts, so the run is
                // recorded even if the work below throws.
                newDataExchange = new DataExchange();
                this.GetCommonUtils().InitializeDataExchange(newDataExchange, "SetIsOnPromotionFlag", "NORDEMEXTasks");
                newDataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                this.dataExchangeRepository.Add(newDataExchange);
                this.dataExchangeRepository.SaveChanges();

                

                try
                {
                    // Success is first set after the repository update, then overwritten by the
                    // result of UpdateWebData. A failed web refresh therefore fails the run even
                    // though the flag update itself returned normally.
                    productDetailRepository.UpdateProductIsOnPromotionFlag(ECommerceConnectionString);
                    result.Success = true;
                    result.Message = "Updated Product IsOnPromotion Flag successfully.";
                    var message = new StringBuilder();
                    result.Success =this.GetCommonUtils().UpdateWebData(ref message, string.Empty, true, true);
                    // Message is replaced by the text UpdateWebData wrote into the builder, with
                    // an HTML line break and a summary appended.
                    result.Message = message.ToString();
                    result.Message += $"<br>Updated Product IsOnPromotion Flag updated successfully on server.";
                    logger.Info(result.Message);
                }
                catch (Exception ex)
                {
                    // An exception from either call is kept in full as the message, and execution
                    // still continues to the audit and status steps below.
                    result.Success = false;
                    result.Message = ex.ToString();
                }
                
                // The audit entry is attached through the exchange's collection and saved
                // regardless of the update's outcome.
                var dataExchangeAudit = new DataExchangeAudit();
                dataExchangeAudit.AuditMessage = "SetIsOnPromotionFlag updated successfully";
                dataExchangeAudit.DateTimeStamp = DateTime.Now;
                newDataExchange.DataExchangeAudits.Add(dataExchangeAudit);
                this.dataExchangeAuditRepository.SaveChanges();

                // The final status follows result.Success, which after a normal return reflects
                // UpdateWebData.
                if (result.Success)
                    newDataExchange.Status = DataExchangeStatusType.Completed;
                else
                    newDataExchange.Status = DataExchangeStatusType.Failed;

                newDataExchange.LastUpdateTimeStamp = DateTime.Now;
                fileName = string.Empty;
                csvData = string.Empty;
               
                this.dataExchangeRepository.SaveChanges();
               
                // Both configuration timestamps are set on every run that reaches this point,
                // whether it completed or failed.
                serviceConfiguration.LatestServiceUpdateDateTimeStamp = DateTime.Now;
                serviceConfiguration.DateTimeStamp = DateTime.Now;
                this.serviceConfigurationRepository.SaveChanges();

               
            }
            catch (Exception ex)
            {
                result.Success = false;
                // An exception from the queries or saves sets Success to false and is logged at
                // Info level. Message keeps whatever it held last, which is the initial failure
                // text if no later step had replaced it.
                logger.Info(ex); ;
            }
            return result;
        }
    }
}
