/*
 * Recalculates product sales scores as a scheduled job behind the same kind of gate: an enabled
 * service configuration must exist and be due, and no Started DataExchange younger than one day
 * may exist. It then saves a new Started exchange and calls the repository's best-selling update.
 * In a finally block it hands the outcome to UpdateSystemConfigurationAndDataExchange, together
 * with the exchange, the message text and the repositories. Progress and errors are gathered as
 * HTML fragments in MessageLog, which becomes the returned message and is cleared at the end.
 */
using log4net;
using System;
using System.Linq;
using System.Reflection;
using NORDEMEX.eCommerce.Domain;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Utils;

namespace NORDEMEX.eCommerce.Integration.Services.Management.NORDEMEXTasks
{
    internal class ProductSalesScoreManagement : ManagementBase
    {
        private IECommerceControlRepository eCommerceControlRepository { get; set; }
        private IProductDetailRepository productDetailRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public ProductSalesScoreManagement(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            // All repositories are built on the one context returned here, so the entities they
            // track live in the same context.
            var dbContext = this.GetNORDEMEXDbContext();
            productDetailRepository = new ProductDetailRepository(dbContext);
            eCommerceControlRepository = new ECommerceControlRepository(dbContext);
            serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
            dataExchangeRepository = new DataExchangeRepository(dbContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
        }

        public NORDEMEX.eCommerce.Integration.Services.Helpers.Response UpdateProductSalesScore()
        {
            // Stays false unless the repository update returns without throwing; the finally block
            // passes it on as the outcome of the run.
            bool completedWithoutError = false;
            NORDEMEX.eCommerce.Integration.Services.Helpers.Response result = new NORDEMEX.eCommerce.Integration.Services.Helpers.Response();
            MessageLog.Clear();

            // This lookup and the checks below sit outside any try block, so an exception from
            // them reaches the caller. No matching enabled row means the job is off, which is
            // reported as success.
            var serviceConfiguration = this.serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.Trim().ToUpper() == "NORDEMEXTasks" && sc.ServiceName == "UpdateProductSalesScore");
            if (serviceConfiguration == null)
            {
                result.Success = true;
                logger.Info("UpdateProductSalesScore Not Enabled. Please check service configuration.");
                MessageLog.AppendLine($"UpdateProductSalesScore Not Enabled. Please check service configuration.</br>");
                result.Message = MessageLog.ToString();
                return result;
            }

            // A run that is not due is also reported as success, with a NotRun message explaining
            // why.
            bool IsDue = this.GetCommonUtils().GetJobRunTime(serviceConfiguration);
            if (!IsDue)
            {
                result.Success = true;
                logger.Info("NotRun - UpdateProductSalesScore Not Due to run yet.");
                MessageLog.AppendLine($"NotRun - UpdateProductSalesScore Not Due to run yet.</br>");
                result.Message = MessageLog.ToString();
                return result;
            }

            // A Started exchange older than one day is treated as abandoned. For example, one
            // stamped Monday 09:00 is deleted by a call on Tuesday at 10:00, while a call on
            // Tuesday at 08:00 returns still running.
            var dataExchange = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.Started);
            if (dataExchange != null)
            {
                if (dataExchange.DateTimeStamp.AddDays(1) < DateTime.Now)
                    this.dataExchangeRepository.Delete(dataExchange);
                else
                {
                    result.Success = true;
                    logger.Info("NotRun - UpdateProductSalesScore still running.");
                    MessageLog.AppendLine($"NotRun - UpdateProductSalesScore still running.</br>");
                    result.Message = MessageLog.ToString();
                    return result;
                }
            }

            // The exchange is created with status Started, zero failed attempts and both
            // timestamps set to now. Saving it before the work begins leaves a Started row, so an
            // overlapping call takes the still-running path above.
            var newDataExchange = new DataExchange { DateTimeStamp = DateTime.Now, LastUpdateTimeStamp = DateTime.Now, ServiceConfigurationId = serviceConfiguration.Id, FailedAttempts = 0, Status = DataExchangeStatusType.Started };
            this.dataExchangeRepository.Add(newDataExchange);
            this.dataExchangeRepository.SaveChanges();

            try
            {
                // A normal return appends a green success line; any exception is caught below and
                // appended as a red error line instead.
                productDetailRepository.UpdateBestSellingProduct(ECommerceConnectionString);
                MessageLog.AppendLine($"<span style='color:green'> Updated product sales score successfully.</span></br>");
                completedWithoutError = true;              
            }
            catch (Exception ex)
            {
                // The exception text comes from the GetException call and goes both into
                // MessageLog and to the error log.
                var message = ex.GetException();
                MessageLog.AppendLine($"<span style='color:red'> Error: " + message + "</span></br>");
                logger.Error("Error: " + message);
                completedWithoutError = false;
            }
            finally
            {
                string message = MessageLog.ToString();
                // The message is passed by ref. If the call changes it, the check below appends
                // the changed text to MessageLog and logs it as an error.
                GetCommonUtils().UpdateSystemConfigurationAndDataExchange(completedWithoutError, serviceConfiguration, "", "", startDate, startDate, newDataExchange, ref message, dataExchangeRepository, dataExchangeAuditRepository, this.serviceConfigurationRepository, this.dataExchangeMessageRepository, null, true);
                if (MessageLog.ToString() != message)
                {
                    MessageLog.AppendLine(message);
                    logger.Error(message);
                }
                // MessageLog is copied into the result before it is cleared, so the returned
                // message keeps this run's lines while the next call starts empty.
                result.Success = completedWithoutError;
                result.Message = MessageLog.ToString();
                MessageLog.Clear();
            }
            return result;
        }
    }
}
