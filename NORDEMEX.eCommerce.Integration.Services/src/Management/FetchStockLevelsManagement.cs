/*
 * Runs one scheduled stock-level fetch from a remote list service and records that run in the
 * database. FetchStockLevels first checks for an enabled service configuration, then asks whether
 * the job is due, then looks for an exchange that is still in progress. If it goes ahead, it saves
 * an in-progress DataExchange and calls the service with the control node key and the company
 * warehouse code. It stores the serialized request and reply as a DataExchangeMessage and passes
 * that message's id to the product repository to update stock-available flags. A finally block
 * stamps the configuration, marks the exchange Completed with counts, and saves an audit row
 * holding the accumulated MessageLog.
 */
using log4net;
using NORDEMEX.eCommerce.Domain.Entities;
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using Helpers = NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXAstuteStockLevelList;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// One instance holds the repositories and the inherited MessageLog across calls, so calls to
    /// FetchStockLevels on the same instance are expected to run one at a time.
    /// </summary>
    class FetchStockLevelsManagement : ManagementBase
    {
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        IECommerceControlRepository eCommerceControlRepository;
        IDataExchangeRepository dataExchangeRepository { get; set; }
        IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        ICompanyDetailRepository companyDetailRepository { get; set; }
        IWebContentRepository webContentRepository { get; set; }
        IProductDetailRepository productDetailRepository { get; set; }
        IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        int SendMailUserCount = 0;
        int failedToSentMailUserCount = 0;
        /// <summary>
        /// Every repository is built on the single context returned by GetNORDEMEXDbContext, so
        /// entities loaded through one repository are tracked by the same context that the others
        /// save.
        /// </summary>
        public FetchStockLevelsManagement(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            NORDEMEXDbContext eCommerceDbContext = GetNORDEMEXDbContext();
            serviceConfigurationRepository = new ServiceConfigurationRepository(eCommerceDbContext);
            systemConfigurationRepository = new SystemConfigurationRepository(eCommerceDbContext);
            dataExchangeRepository = new DataExchangeRepository(eCommerceDbContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(eCommerceDbContext);
            companyDetailRepository = new CompanyDetailRepository(eCommerceDbContext);
            webContentRepository = new WebContentRepository(eCommerceDbContext);
            eCommerceControlRepository = new ECommerceControlRepository(eCommerceDbContext);
            productDetailRepository = new ProductDetailRepository(eCommerceDbContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(eCommerceDbContext);
            MessageLog = new StringBuilder();
        }

        public Helpers.Response FetchStockLevels()
        {
            Helpers.Response response = new Helpers.Response();
            // The response starts as a failure and is only set to success on an early return or
            // after the flag update completes, so any path that skips those steps reports failure.
            response.Success = false;
            response.Message = "NORDEMEXFetchStockLevels operation failed";
            // MessageLog is cleared at the start of each run, so the audit text and the response
            // message hold only this run's lines.
            MessageLog.Clear();
            Domain.Entities.DataExchange dataExchange = null;
            string responseMessage = string.Empty;
            string requestMessage = string.Empty;
            // If no enabled configuration passes this filter, the service counts as disabled.
            ServiceConfiguration serviceConfigration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "Astute" && sc.ServiceName == "FetchStockLevels");
            dataExchange = new DataExchange();
            /* Return in-case service is disabled */
            if (serviceConfigration == null)
            {
                // Skipped runs report Success = true, so a disabled, not-due or overlapping run is
                // not reported as a failure.
                response.Success = true;
                logger.Info("NORDEMEXFetchStockLevels Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("NORDEMEXFetchStockLevels Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            bool timeToRunTask = GetCommonUtils().GetJobRunTime(serviceConfigration);

            /* Return in-case not due to run yet */
            if (!timeToRunTask)
            {
                response.Success = true;
                logger.Info("NotRun - NORDEMEXFetchStockLevels Not Due to run yet.");
                MessageLog.AppendLine("NotRun - NORDEMEXFetchStockLevels Not Due to run yet.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            /* Return inc-case previous iteration is still in progress */
            DataExchange previousDataExchange = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfigration.Id &&
                d.Status == Domain.Enums.DataExchangeStatusType.InProgress);
            // An InProgress record for this configuration means an earlier run has not reached its
            // finally block, or never finished.
            if (previousDataExchange != null)
            {
                // Records older than a day are treated as abandoned: one stamped at 09:00 Monday
                // is deleted from 09:00 Tuesday onwards, and this run continues. No SaveChanges
                // follows directly; the next one on this repository comes after the new record is
                // added.
                if (previousDataExchange.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    dataExchangeRepository.Delete(previousDataExchange);
                }
                else
                {
                    response.Success = true;
                    logger.Info("NotRun - NORDEMEXFetchStockLevels still running.");
                    MessageLog.AppendLine("NotRun - NORDEMEXFetchStockLevels still running.</br>");
                    response.Message = MessageLog.ToString();
                    return response;
                }
            }

            int totalProductsCount = 0;
            int failedProductsCount = 0;
            StockLevelsList[] stockLevelsList = null;
            StockLevelsList request = null;
            try
            {
                Helpers.CommonUtils CommonUtils = GetCommonUtils();
                /*Starting export execution*/
                dataExchange = new DataExchange();
                dataExchange.ServiceConfigurationId = serviceConfigration.Id;
                dataExchange.Status = Domain.Enums.DataExchangeStatusType.InProgress;
                dataExchange.FailedAttempts = 0;
                dataExchange.DateTimeStamp = DateTime.Now;
                dataExchange.LastUpdateTimeStamp = CommonUtils.GetLastUpdateDateServiceConfiguration("FetchStockLevels", "Astute");
                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();

                // If either table is empty, FirstOrDefault returns null and the next call throws a
                // NullReferenceException. The outer catch handles it and the run ends as a
                // failure.
                ECommerceControl eCommerceControl = eCommerceControlRepository.Query.FirstOrDefault();
                CompanyDetail companyDetail = companyDetailRepository.Query.FirstOrDefault();
                /* Initiate Astute StockLevelList API call to fetch all record after the given date */
                StockLevelList stockLevelDataList = new StockLevelList();
                // This empty list object is only serialized as the stored request text. The remote
                // call itself takes just the node key and the warehouse code.
                request = new StockLevelsList();
                stockLevelDataList.Url = GetNORDEMEXWebServiceUrlsConfigurations().AstuteStockLevelListServiceUrl;
                stockLevelsList = stockLevelDataList.FetchStockLevels(eCommerceControl.NodeKey, companyDetail.WarehouseCode);

                /* Process only inc-case some data has returned */
                if (stockLevelsList != null)
                {
                    if (stockLevelsList.Count() > 0)
                    {

                        DataExchangeMessage dataExchangeMessage = new DataExchangeMessage();
                        requestMessage = CommonUtils.ObjectToXmlString(request);
                        responseMessage = CommonUtils.ObjectToXmlString(stockLevelsList);
                        dataExchangeMessage.RequestMessage = requestMessage;
                        dataExchangeMessage.ResponseMessage = responseMessage;
                        dataExchangeMessage.DataExchangeId = dataExchange.Id;
                        dataExchangeMessageRepository.Add(dataExchangeMessage);
                        dataExchangeMessageRepository.SaveChanges();

                        try
                        {
                            MessageLog.AppendLine("<b style='color: green;'>Started updating stock available flag for products.</b></br>");
                            // The stored message's Id is what ties the flag update to this reply.
                            // The message is saved first so that it has that Id.
                            productDetailRepository.UpdateProductDetailStockAvailableFlag(ECommerceConnectionString, dataExchangeMessage.Id);
                            MessageLog.AppendLine("<b style='color: green;'>Update stock available flag for products successfully.</b></br>");
                            response.Success = true;
                            // The success count is the number of returned entries, not a
                            // per-product result.
                            totalProductsCount = stockLevelsList.Count();
                        }
                        catch (Exception j)
                        {
                            MessageLog.AppendLine("<b style='color: red;'> Update stock available flag : " + j.ToString() + ".</b></br>");
                            logger.Error("Error: <b> Update stock available flag: </b> " + j.ToString() + "");
                            // If the flag update throws, every returned entry is counted as
                            // failed.
                            failedProductsCount = stockLevelsList.Count();
                            response.Success = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // totalProductsCount is still 0 unless the throw came after the flag update
                // succeeded. An error in the remote call therefore records 0 updated and 0 failed.
                failedProductsCount = totalProductsCount;
                MessageLog.AppendLine(ex.ToString() + "</br>");
                logger.Error(ex);
                response.Success = false;
            }
            finally
            {
                if (response.Success == false)
                {
                    // When UpdateDateTimeOnFailure is 0, a failed run sets
                    // LatestServiceUpdateDateTimeStamp to one day before now instead of to now.
                    // Any other value, and every successful run, sets it to now.
                    if (serviceConfigration.UpdateDateTimeOnFailure == 0)
                    {
                        serviceConfigration.LatestServiceUpdateDateTimeStamp = DateTime.Now.AddDays(-1);
                        serviceConfigration.DateTimeStamp = DateTime.Now;
                    }
                    else
                    {
                        serviceConfigration.LatestServiceUpdateDateTimeStamp = DateTime.Now;
                        serviceConfigration.DateTimeStamp = DateTime.Now;
                    }
                }
                else
                {
                    serviceConfigration.LatestServiceUpdateDateTimeStamp = DateTime.Now;
                    serviceConfigration.DateTimeStamp = DateTime.Now;
                }

                responseMessage = "FetchStockLevels operation completed.";


                // The exchange is marked Completed on every outcome, failures included, so the
                // next run's in-progress check is not blocked by this record.
                dataExchange.Status = Domain.Enums.DataExchangeStatusType.Completed;
                dataExchange.Updated = totalProductsCount;
                dataExchange.Failed = failedProductsCount;
                dataExchange.Added = 0;
                dataExchange.Deleted = 0;
                dataExchangeRepository.SaveChanges();

                logger.Info("Number of products successfully updated : " + totalProductsCount.ToString() + " Number of products failed to be updated : " + failedProductsCount.ToString() + "");

                MessageLog.AppendLine("<b style='color:green'>Number of products successfully updated : " + totalProductsCount.ToString() + "</b></br>" +
                "<b style='color:red'>Number of products failed to be updated : " + failedProductsCount.ToString() + "</b></br>");

                // The audit row keeps the full HTML-formatted MessageLog, including any exception
                // text, linked to this exchange's Id.
                DataExchangeAudit dataExchangeAudit = new DataExchangeAudit();
                dataExchangeAudit.DataExchangeId = dataExchange.Id;
                dataExchangeAudit.DateTimeStamp = DateTime.Now;
                dataExchangeAudit.AuditMessage = MessageLog.ToString();

                dataExchangeAuditRepository.Add(dataExchangeAudit);
                dataExchangeAuditRepository.SaveChanges();

                // The caller receives the same log text that was audited.
                response.Message = MessageLog.ToString();
            }
            return response;
        }
    }
}
