/*
 * Pulls in-stock flags for one warehouse from a Sage v1000 SOAP service and writes each flag to
 * the matching product detail. ImportInStockFlag checks that the service is configured, due and
 * not already running, then records a Running data-exchange row before calling the service. Each
 * returned row is validated by FillProductDetails and saved in its own database context and
 * transaction, so one bad item does not undo the others. Products whose flag actually changed are
 * gathered for one web-data refresh. The finally block always writes the summary, request/response
 * XML and final status back through CommonUtils.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using static NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;
using NORDEMEX.eCommerce.Integration.Services.Sagev1000;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Utils;
using System;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using System.Data.Entity;

namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    /// <summary>
    /// Runs one stock-flag import per ImportInStockFlag call and builds its HTML-formatted
    /// MessageLog from the base class, which is cleared at the start and end of each run.
    /// </summary>
    class GetInStockFlagManagementSage : Management.ManagementBase
    {
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private IProductDetailRepository productDetailRepository { get; set; }
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private IFilterTypeRepository filterTypeRepository { get; set; }
        private IFilterItemRepository filterItemRepository { get; set; }
        private IProductFilterItemRepository productFilterItemRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }

        /// <summary>
        /// Holds the rows of the last reply that came back non-null; it is set before any row is
        /// processed, so it keeps them even if saving fails.
        /// </summary>
        public ArrayOfGetInStockFlagResponseTypeRowRow[] m_productResponseType { get; set; }


        /// <summary>
        /// In Stock Flag Management Constructor
        /// </summary>
        /// <param name="eCommerceConnectionString"></param>
        public GetInStockFlagManagementSage(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            // The constructor's repositories share this one context; ImportInStockFlag later
            // replaces some of them with repositories on fresh contexts for the per-item saves and
            // the final audit write.
            var dbContext = GetNORDEMEXDbContext();

            serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
            dataExchangeRepository = new DataExchangeRepository(dbContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
            productDetailRepository = new ProductDetailRepository(dbContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
            systemConfigurationRepository = new SystemConfigurationRepository(dbContext);
        }

        /// <summary>
        /// Returns Success true without doing work when the service is disabled, not due or already
        /// running; otherwise Success reflects whether every returned item was saved and the cache
        /// refresh succeeded.
        /// </summary>
        public Response ImportInStockFlag(string warehousecode)
        {

            Response oResponse = new Response();
            oResponse.Success = false;

            DataExchange de = null;

            string strInputXML = string.Empty;
            string strOutputXML = string.Empty;

            GetInStockFlagType getInStockFlagType = null;
            GetInStockFlagResponseType getInStockFlagResponseType = null;

            // Starts at 1 Jan 1900, is replaced by the configuration's stored timestamp once the
            // run begins, and moves to the current time after each successful save; the final
            // value is handed to the audit update.
            DateTime latestServiceUpdateDateTimeStamp = new DateTime(1900, 1, 1);

            // Run-wide success flag: it becomes true only when a reply arrives and is then ANDed
            // with each item's result, so any single failure keeps it false.
            bool bContinue = false;
            string strProduct = "";
            // Comma-separated ids of products whose flag changed, with a trailing comma, e.g.
            // "12,57,".
            string strProductForCache = string.Empty;
            int intSuccess = 0;
            int intFailed = 0;

            MessageLog.Clear();

            ServiceConfiguration serviceConfiguration = serviceConfigurationRepository.Query.Where(sc => sc.Enabled == true && sc.ServiceType.Trim().ToUpper() == "Sagev1000" && sc.ServiceName == "GetInStockFlag").FirstOrDefault();

            if (serviceConfiguration == null)
            {
                oResponse.Success = true;
                logger.Info("GetInStockFlag Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("GetInStockFlag Not Enabled. Please check service configuration.</br>");
                oResponse.Message = MessageLog.ToString();
                return oResponse;
            }

            // Not being due is not treated as an error, so the response still reports success.
            bool runService = GetCommonUtils().GetJobRunTime(serviceConfiguration);
            if (runService == false)
            {
                oResponse.Success = true;
                logger.Info("NotRun - GetInStockFlag Not Due to run yet.");
                MessageLog.AppendLine("NotRun - GetInStockFlag Not Due to run yet.</br>");
                oResponse.Message = MessageLog.ToString();
                return oResponse;
            }

            // Guards against overlapping runs by looking for a data-exchange row of this
            // configuration still marked Running.
            DataExchange latestRunningDataExchange = dataExchangeRepository.Query.Where(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.Running).FirstOrDefault();

            if (latestRunningDataExchange != null)
            {
                // A Running row older than one day is treated as abandoned: e.g. one stamped
                // Monday 08:00 is deleted on Tuesday at 09:00 and this run proceeds, while one
                // stamped Tuesday 08:00 blocks it.
                if (latestRunningDataExchange.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    dataExchangeRepository.Delete(latestRunningDataExchange);
                }
                else
                {
                    oResponse.Success = true;
                    logger.Info("NotRun - GetInStockFlag still running.");
                    MessageLog.AppendLine("NotRun - GetInStockFlag still running.</br>");
                    oResponse.Message = MessageLog.ToString();
                    return oResponse;
                }
            }


            try
            {
                CommonUtils commonUtils = GetCommonUtils();

                latestServiceUpdateDateTimeStamp = serviceConfiguration.LatestServiceUpdateDateTimeStamp;

                //store in dataexchange
                de = new DataExchange();
                de.ServiceConfigurationId = serviceConfiguration.Id;
                de.Status = DataExchangeStatusType.Running;
                de.FailedAttempts = 0;
                de.DateTimeStamp = DateTime.Now;

                // Saving the Running row before the SOAP call makes it visible to any concurrent
                // call's check above, and gives the finally block a record to update.
                dataExchangeRepository.Add(de);
                dataExchangeRepository.SaveChanges();

                SageServiceIntegration sei = GetSageServiceIntegration();

                ServiceClient sc = null;

                sc = sei.GetSageServiceReference();

                // A null service client skips the request entirely and fails the run in the else
                // branch below.
                if (sc != null)
                {

                    try
                    {

                        DateTime lastUpdateDt = new DateTime(1900, 01, 01);

                        lastUpdateDt = commonUtils.GetLastUpdateDateServiceConfiguration("GetInStockFlag", "Sagev1000");


                        getInStockFlagType = new GetInStockFlagType { WhsCode = warehousecode };

                        //send soap request and await response
                        getInStockFlagResponseType = sc.GetInStockFlag(getInStockFlagType);

                    }

                    catch (System.ServiceModel.FaultException se)
                    {
                        bContinue = false;
                        strOutputXML = "";
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + se.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + se.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + se.Message);
                        logger.Error("SOAP Message Reason : " + se.Reason?.ToString());

                        // The fault text replaces the output XML so the audit record shows why the
                        // call failed, and the exchange is marked Failed.
                        strOutputXML = "SOAP Error Message : " + se.Message + " , SOAP Error Reason : " + se.Reason?.ToString();
                        de.Status = DataExchangeStatusType.Failed;
                    }
                    catch (Exception se)
                    {
                        bContinue = false;
                        logger.Error("Failed GetInStockFlag request : " + se);
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetInStockFlag request : " + se + "</b><br>");
                    }

                    // After either catch the reply is still null, so the else branch also logs
                    // that the reply is null; Success set here is provisional and is overwritten
                    // by bContinue at the end.
                    if (getInStockFlagResponseType != null)
                    {
                        oResponse.Success = true;
                        this.m_productResponseType = getInStockFlagResponseType.GetInStockFlagsResult;

                        // Process the product response type here.
                        bContinue = true;

                        foreach (ArrayOfGetInStockFlagResponseTypeRowRow ProductType in getInStockFlagResponseType.GetInStockFlagsResult)
                        {
                            strProduct = ProductType.ItemCode;
                            bool bSaveSucessful = false;
                            string strLog = "";

                            bool bFillDatasSuccess = false;

                            ManagementProductDetail managementProduct = new ManagementProductDetail();

                            // Each item gets its own context and transaction, so a rollback
                            // affects only that item and earlier commits stay in place.
                            using (NORDEMEXDbContext dbContext = GetNORDEMEXDbContext())
                            {
                                using (DbContextTransaction dbTransaction = dbContext.Database.BeginTransaction())
                                {

                                    try
                                    {
                                        // The repositories are re-created on this item's context
                                        // so the save below runs inside its transaction.
                                        productDetailRepository = new ProductDetailRepository(dbContext);
                                        filterTypeRepository = new FilterTypeRepository(dbContext);
                                        filterItemRepository = new FilterItemRepository(dbContext);
                                        productFilterItemRepository = new ProductFilterItemRepository(dbContext);

                                        // If the row fails validation, nothing is saved, neither
                                        // counter changes and the transaction is disposed without
                                        // a commit, but bSaveSucessful stays false so the run
                                        // still ends as failed.
                                        bFillDatasSuccess = FillProductDetails(managementProduct, ProductType, ref strLog);

                                        if (bFillDatasSuccess == true)
                                        {
                                            strLog = string.Empty;

                                            Management.ProductSave fps = new Management.ProductSave(ECommerceConnectionString, false);
                                            // The returned SaveResult tells whether the save
                                            // succeeded (bContinue), whether the stored flag
                                            // actually changed (bUpdatedValue) and which product
                                            // it was (ProductId).
                                            SaveResult sr = fps.UpdateProductStockDetails(managementProduct, productDetailRepository, filterTypeRepository, filterItemRepository, productFilterItemRepository, ref strLog);
                                            bSaveSucessful = sr.bContinue;
                                            if (!string.IsNullOrEmpty(strLog))
                                            {
                                                MessageLog.AppendLine("<b style='color: red;'>" + strLog + "</b>");
                                                logger.Error(strLog);
                                                strLog = "";
                                            }
                                            if (bSaveSucessful == true)
                                            {
                                                dbTransaction.Commit();
                                                intSuccess = intSuccess + 1;
                                                // Only products whose value changed are queued for
                                                // the cache refresh; unchanged but successfully
                                                // saved items still count as updated.
                                                if (sr.bUpdatedValue)
                                                    strProductForCache += sr.ProductId.ToString() + ",";
                                            }
                                            else
                                            {
                                                dbTransaction.Rollback();
                                                MessageLog.AppendLine("<b style='color: red;'>" + strLog + "</b><br>");
                                                MessageLog.AppendLine("<b style='color: red;'>Failed to update Available Stock  :" + ProductType.ItemCode + "</b><br>");
                                                logger.Error("Failed to update Available Stock  :" + ProductType.ItemCode);
                                                intFailed = intFailed + 1;
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Any exception during fill or save rolls back this item
                                        // only and counts it as failed; the loop continues with
                                        // the next row.
                                        dbTransaction.Rollback();
                                        MessageLog.AppendLine("<b style='color: red;'>Failed to update Available Stock  :" + ProductType.ItemCode + " " + ex + "</b><br>");
                                        logger.Error("Failed to update Available Stock  :" + ProductType.ItemCode + " " + ex);
                                        intFailed = intFailed + 1;
                                    }
                                    finally
                                    {
                                        dbTransaction.Dispose();
                                    }
                                }
                            }

                            if (bSaveSucessful == true)
                            {
                                latestServiceUpdateDateTimeStamp = DateTime.Now;
                            }

                            // Once false this stays false: rows that succeed, fail, then succeed
                            // leave bContinue false.
                            bContinue = bContinue && bSaveSucessful;

                            //eof loop

                        }

                        // The cache refresh runs only when at least one product's flag actually
                        // changed. Its result is combined with bContinue, so a failed item still
                        // fails the run.
                        if (intSuccess > 0 && !string.IsNullOrEmpty(strProductForCache))
                        {
                            var dbContext = GetNORDEMEXDbContext();
                            systemConfigurationRepository = new SystemConfigurationRepository(dbContext);
                            bContinue = GetCommonUtils().UpdateWebData(ref MessageLog, strProductForCache, true, true) && bContinue;
                        }

                    }
                    else
                    {
                        bContinue = false;
                        logger.Error("Failed GetInStockFlag request. Reply is null. ");
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetInStockFlag request. Reply is null. </b><br>");
                    }
                }

                else
                {
                    bContinue = false;
                    MessageLog.AppendLine("<b style='color: red;'>Failed to get the Sage Service Reference. Please contact the administrator.</b><br>");
                    logger.Error("Failed to get the Sage Service Reference. Please contact the administrator.");
                }
            }
            catch (Exception e1)
            {
                bContinue = false;
                MessageLog.AppendLine("<b style='color: red;'>" + e1 + "</b><br>");
                // strProduct still holds the item code of the row being handled when the exception
                // escaped, which identifies where the run stopped.
                logger.Error("ERROR PRODUCT " + strProduct + " Exception :  " + e1.GetException());
                MessageLog.AppendLine("<b style='color: red;'>ERROR PRODUCT " + strProduct + " Exception : " + e1.GetException() + "</b><br>");
            }
            finally
            {
                // The audit write uses a fresh context, so it does not depend on the per-item
                // contexts, which are already disposed by this point.
                var dbContext = GetNORDEMEXDbContext();
                dataExchangeRepository = new DataExchangeRepository(dbContext);
                dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
                serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
                dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
                systemConfigurationRepository = new SystemConfigurationRepository(dbContext);

                string strSummaryMessage = string.Empty;
                strSummaryMessage += "------ Summary -------<br>";
                strSummaryMessage += "<b style='color: green;'>" + "Number of product stocks updated :" + intSuccess.ToString() + "</b><br>";
                strSummaryMessage += "<b style='color: red;'>" + "Number of product stocks failed to be updated :" + intFailed.ToString() + "</b><br>";
                // The summary is appended to the log before the closing hint is added, so only the
                // response's SummaryMessage carries that hint.
                MessageLog.AppendLine(strSummaryMessage);
                strSummaryMessage += "Please check data exchange records for more details.<br>";
                oResponse.SummaryMessage = strSummaryMessage;

                CommonUtils commonUtils = GetCommonUtils();
                // Request and response are serialized only if they were created, so a run that
                // failed before the SOAP call stores empty XML.
                if (getInStockFlagType != null)
                {
                    strInputXML = commonUtils.ObjectToXmlString(getInStockFlagType);
                }

                if (getInStockFlagResponseType != null)
                {
                    strOutputXML = commonUtils.ObjectToXmlString(getInStockFlagResponseType);
                }

                try
                {
                    // This import only changes existing products, so Added and Deleted are always
                    // zero; Updated and Failed are the per-item counters.
                    de.Added = 0;
                    de.Updated = intSuccess;
                    de.Deleted = 0;
                    de.Failed = intFailed;

                    // The log is passed by ref as a copy; if the update changes it, the two differ
                    // and the returned text is appended and logged.
                    string oldLog = MessageLog.ToString();
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(bContinue, serviceConfiguration, strInputXML, strOutputXML, startDate
                     , latestServiceUpdateDateTimeStamp
                     , de, ref oldLog, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, systemConfigurationRepository, true);
                    // Log returned if record can not be added
                    if (MessageLog.ToString() != oldLog)
                    {
                        MessageLog.AppendLine(oldLog);
                        logger.Error(oldLog);
                    }
                }
                catch (System.Data.Entity.Core.EntityException se)
                {
                    logger.Error("Database operation failed : " + se);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + se + "</b></br>");
                    oResponse.Success = false;
                }

                // The final outcome is bContinue, which requires a non-null reply, a successful
                // save of every row and, where it ran, a successful cache refresh.
                oResponse.Success = bContinue;
                oResponse.Message = MessageLog.ToString();
                // Clearing here means the next call, on this instance, starts with an empty log.
                MessageLog.Clear();
            }

            return oResponse;
        }


        /// <summary>
        /// Copies the item code and in-stock flag, both trimmed, from a Sage row into
        /// productDetail; it checks both fields rather than stopping at the first empty one, writes
        /// each problem to MessageLog and the logger, and returns false if either is null or empty
        /// or an exception occurs.
        /// </summary>
        private bool FillProductDetails(ManagementProductDetail productDetail, ArrayOfGetInStockFlagResponseTypeRowRow sageProductDetail
            , ref string msgLog)
        {
            bool bSuccess = true;

            try
            {
                // mandatory fields
                //Product Code
                if (!string.IsNullOrEmpty(sageProductDetail.ItemCode))
                    productDetail.ProductDetailCode = sageProductDetail.ItemCode.Trim();
                else
                {
                    bSuccess = false;
                    MessageLog.AppendLine("<b style='color: red;'>Item Code can not be empty : " + sageProductDetail.ItemCode + "</b><br>");
                    logger.Error("Item Code can not be empty : " + sageProductDetail.ItemCode);
                }

                //In Stock
                if (!string.IsNullOrEmpty(sageProductDetail.InStock))
                    productDetail.ProductDetailStockAvailableFlag = sageProductDetail.InStock.Trim();
                else
                {
                    bSuccess = false;
                    MessageLog.AppendLine("<b style='color: red;'>In Stock can not be empty : " + sageProductDetail.ItemCode + "</b><br>");
                    logger.Error("In Stock can not be empty : " + sageProductDetail.ItemCode);
                }
            }
            catch (Exception e)
            {
                bSuccess = false;
                MessageLog.AppendLine("<b style='color: red;'>Failed to get Product Code & InStock : " + sageProductDetail.ItemCode + " " + e + "</b><br>");
                logger.Error("Failed to get Product Code & InStock : " + sageProductDetail.ItemCode + " " + e);
            }

            return bSuccess;

        }

        public class Data
        {
            public string display { get; set; }
            public string Slug { get; set; }
        }

    }
}
