/*
 * Fetches per-item in-stock flags for one warehouse from a SOAP service and writes them onto
 * product details in the e-commerce database, recording each run as a data-exchange job.
 * ImportInStockFlag checks for an enabled service configuration, a due check and no recent Running
 * exchange record, then saves a Running DataExchange before calling the client. FillProductDetails
 * maps each returned row, and the row is saved in its own context and transaction, so a failed
 * item rolls back only itself. Changed product ids are gathered for a search-engine refresh, and
 * the finally block writes counts, summary and serialized request and response through fresh
 * repositories.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Integration.Services.Management;
using static NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v3;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Utils;
using NORDEMEX.eCommerce.Domain.Enums;
using System;
using System.Linq;
using log4net;
using System.Reflection;
using System.ServiceModel;

namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    /// <summary>
    /// MessageLog and startDate come from ManagementBase and are shared by both methods. MessageLog
    /// is one buffer per instance, cleared at the start and end of each import, so overlapping
    /// calls on one instance would mix their text.
    /// </summary>
    internal class GetInStockFlagManagementSagev1000v3 : NORDEMEX.eCommerce.Integration.Services.Management.ManagementBase
    {
      
        private IProductDetailRepository productDetailRepository { get; set; }
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// The three filter repositories stay null until the per-item loop, which replaces them
        /// with repositories bound to that item's context.
        /// </summary>
        private IFilterTypeRepository filterTypeRepository { get; set; }
        private IFilterItemRepository filterItemRepository { get; set; }
        private IProductFilterItemRepository productFilterItemRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }
       /// <summary>
       /// Holds the raw rows of the last non-null service reply, so callers can read them after
       /// ImportInStockFlag returns; a run with a null reply leaves the previous value in place.
       /// </summary>
       public ArrayOfGetInStockFlagResponseTypeRowRow[] m_productResponseType { get; set; }
        public GetInStockFlagManagementSagev1000v3(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            // Every repository built here shares one context; the per-item loop and the finally
            // block later swap several of them for repositories on new contexts.
            var context = GetNORDEMEXDbContext();
            this.serviceConfigurationRepository = new ServiceConfigurationRepository(context);
            this.dataExchangeRepository = new DataExchangeRepository(context);
            this.dataExchangeAuditRepository = new DataExchangeAuditRepository(context);
            this.productDetailRepository = new ProductDetailRepository(context);
            this.dataExchangeMessageRepository = new DataExchangeMessageRepository(context);
            this.systemConfigurationRepository =new  SystemConfigurationRepository(context);
        }
        /// <summary>
        /// Returns Success true with no work when the service is disabled, not due, or already
        /// running within the last day; otherwise Success follows jobSuccess and Message carries
        /// the HTML-formatted log. warehousecode is sent to the service unchanged.
        /// </summary>
        public Response ImportInStockFlag(string warehousecode)
        {
            Response response = new Response();
            response.Success = false;
            DataExchange dataExchange = null;
            var requestMsg = string.Empty;
            var responseMsg = string.Empty;
            GetInStockFlagType getInStockFlagType = null;
            GetInStockFlagResponseType getInStockFlagResponseType = null;
            // Placeholder start time. It takes the configuration's last update stamp once the try
            // begins, moves to the current time after each saved item, and is passed to the final
            // bookkeeping call.
            DateTime jobStartsAt = new DateTime(1900, 1, 1);
            bool jobSuccess = false;
            string productcode = "";
            string listsproductupdated = string.Empty;
            int cntupdatedproducts = 0;
            int cntfailedproducts = 0;
            // Drops text left from earlier runs on this instance so the returned message covers
            // only this call.
            MessageLog.Clear();

            //Check if GetInStockFlag is enabled.
            var serviceConfiguration = this.serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.Trim().ToUpper() == "Sagev1000v3" && sc.ServiceName == "GetInStockFlag");

            // No matching enabled configuration counts as disabled rather than as an error:
            // Success is true and nothing else runs.
            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("GetInStockFlag Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("GetInStockFlag Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString(); return response;
            }
            //Check if GetInStockFlag is due to run.
            var isDue = this.GetCommonUtils().GetJobRunTime(serviceConfiguration);

            // Not being due is also reported as success, so the caller sees no failure for a
            // skipped run.
            if (isDue == false)
            {
                response.Success = true;
                logger.Info("NotRun - GetInStockFlag Not Due to run yet.");
                MessageLog.AppendLine("NotRun - GetInStockFlag Not Due to run yet.</br>");
                response.Message = MessageLog.ToString(); return response;
            }
            //Check if this job instance is run - Should wait for sometime
            var running = this.dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.Running);

            if (running != null)
            {
                // A Running record older than one day is treated as stale: it is deleted and this
                // run proceeds. For example, a record stamped yesterday at 08:00 is stale at 08:01
                // today but not at 07:59.
                if (running.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    //something wrong. the previous instance of the Service is running over 1 day and not updating. it could be not generate/exception not logged.
                    //may consider change status to fail,log error and continue Or delete the record and continue. The following need to be deleted.
                    this.dataExchangeRepository.Delete(running);
                }
                else
                {
                    // A recent Running record means another run is in progress; this call returns
                    // success without touching anything.
                    response.Success = true;
                    logger.Info("NotRun - GetInStockFlag still running.");
                    MessageLog.AppendLine("NotRun - GetInStockFlag still running.</br>");
                    response.Message = MessageLog.ToString(); return response;
                }
            }
            try
            {
                var ComUtil = this.GetCommonUtils();
                jobStartsAt = serviceConfiguration.LatestServiceUpdateDateTimeStamp;

                // The Running record is saved before the service call so that a later call finds
                // it at the check above; the finally block fills in counts and final status on
                // this same object.
                dataExchange = new DataExchange
                {
                    ServiceConfigurationId = serviceConfiguration.Id,
                    Status = DataExchangeStatusType.Running,
                    FailedAttempts = 0,
                    DateTimeStamp = DateTime.Now
                };

                this.dataExchangeRepository.Add(dataExchange);
                this.dataExchangeRepository.SaveChanges();

                Sagev1000v3ServiceIntegration sagev1000v3ServiceIntegration = this.GetSagev1000v3Integration();
                NORDEMEX.eCommerce.Integration.Services.Sage1000v3.ServiceClient client = null;

                // A null client skips the request, and the else branch below marks the job failed.
                client = sagev1000v3ServiceIntegration.GetSage1000v3ServiceReference();

                if (client != null)
                {
                    try
                    {
                        var lsdate = new DateTime(1900, 1, 1);
                        lsdate = ComUtil.GetLastUpdateDateServiceConfiguration("GetInStockFlag", "Sagev1000v3");

                        getInStockFlagType = new GetInStockFlagType()
                        {
                            WhsCode = warehousecode
                        };

                        // If this call throws, getInStockFlagResponseType stays null, which sends
                        // control to the "Reply is null" branch below.
                        getInStockFlagResponseType = client.GetInStockFlag(getInStockFlagType);

                    }
                    catch (FaultException f)
                    {
                        jobSuccess = false;
                        responseMsg = "";
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + f.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ((object)f.Reason == null ? null : f.Reason.ToString()) + "</b></br>");
                        logger.Error("SOAP Message Error : " + f.Message);
                        logger.Error("SOAP Message Reason : " + ((object)f.Reason == null ? null : f.Reason.ToString()));
                        // With a fault the reply stays null, so this text is what the finally
                        // block stores as the response message instead of serialized XML.
                        responseMsg = "SOAP Error Message : " + f.Message + " , SOAP Error Reason : " + ((object)f.Reason == null ? null : f.Reason.ToString());
                        dataExchange.Status = DataExchangeStatusType.Fail;
                        //Continue
                    }
                    catch (Exception ex)
                    {
                        // Other exceptions are only logged here; the null reply then sets
                        // jobSuccess to false below.
                        logger.Error("Failed GetInStockFlag request : " + ((object)ex == null ? null : ex.ToString()));
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetInStockFlag request : " + ((object)ex == null ? null : ex.ToString()) + "</b><br>");
                    }
                    if (getInStockFlagResponseType != null)
                    {
                        response.Success = true;
                       // The raw rows are exposed through m_productResponseType before any item is
                       // saved.
                       m_productResponseType = getInStockFlagResponseType.GetInStockFlagsResult;
                        // jobSuccess starts true for the loop, and any item that does not save
                        // turns it false.
                        jobSuccess = true;
                        foreach (var product in getInStockFlagResponseType.GetInStockFlagsResult)
                        {
                            productcode = product.ItemCode;
                            bool repSave = false;
                            string saveResultMsg = "";
                            bool ret = false;
                            NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses.ManagementProductDetail productDetail = new NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses.ManagementProductDetail();
                            // Each item gets its own context and transaction. The instance
                            // repositories are rebound to that context so ProductSave writes
                            // inside the transaction, and a rollback undoes only this item.
                            using (var cont = GetNORDEMEXDbContext())
                            {
                                using (var tran = cont.Database.BeginTransaction())
                                {
                                    productDetailRepository = new ProductDetailRepository(cont);
                                    filterTypeRepository = new FilterTypeRepository(cont);
                                    filterItemRepository = new FilterItemRepository(cont);
                                    productFilterItemRepository = new ProductFilterItemRepository(cont);

                                    // If FillProductDetails rejects the row, nothing is saved and
                                    // the transaction is disposed without a commit. repSave stays
                                    // false, so the item makes jobSuccess false, but it is not
                                    // counted in cntfailedproducts.
                                    ret = this.FillProductDetails(productDetail, product);
                                    if (ret)
                                    {
                                        saveResultMsg = "";

                                            ProductSave save = new ProductSave(this.ECommerceConnectionString, false);
                                            NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses.SaveResult saveResult = save.UpdateProductStockDetails(productDetail, this.productDetailRepository, this.filterTypeRepository, this.filterItemRepository, this.productFilterItemRepository, ref saveResultMsg);
                                            // bContinue decides between commit and rollback;
                                            // bUpdatedValue separately decides whether the product
                                            // id joins the refresh list.
                                            repSave = saveResult.bContinue;

                                            if (!String.IsNullOrEmpty(saveResultMsg))
                                            {
                                                MessageLog.AppendLine("<b style='color: red;'>" + saveResultMsg + "</b>");
                                                logger.Error(saveResultMsg);
                                                saveResultMsg = "";
                                            }
                                            if (repSave)
                                            {
                                                tran.Commit();
                                                cntupdatedproducts++;

                                                // Ids accumulate as a comma-terminated list: saves
                                                // that changed products 12 and 40 give "12,40,".
                                                if (saveResult.bUpdatedValue) listsproductupdated += saveResult.ProductId.ToString() + ",";
                                            }
                                            else
                                            {
                                                // The rollback discards whatever
                                                // UpdateProductStockDetails wrote for this item; the
                                                // item then counts as failed.
                                                tran.Rollback();

                                                //record processing MessageLog and log it.
                                                MessageLog.AppendLine("<b style='color: red;'>" + saveResultMsg + "</b><br>");
                                                MessageLog.AppendLine("<b style='color: red;'>Failed to update Available Stock  :" + product.ItemCode + "</b><br>");
                                                logger.Error("Failed to update Available Stock  :" + product.ItemCode);
                                                cntfailedproducts++;
                                            }
                                        }
                                }
                            }
                            if (repSave)
                            {
                                // Each successful save moves jobStartsAt to the current time, so
                                // it ends as the time of the last saved item.
                                jobStartsAt = DateTime.Now;
                            }
                            else
                            {
                                // With jobSuccess true and repSave false this gives false, and
                                // once false it stays false for the rest of the loop.
                                jobSuccess = jobSuccess && repSave;
                            }
                        }
                        //  Sync Product with the Search Engine, if there is product updated.
                        if (cntupdatedproducts > 0 && !string.IsNullOrEmpty(listsproductupdated))
                        {
                            // The refresh runs only when a committed item changed a value; if
                            // every save reported no change, listsproductupdated is empty and the
                            // refresh is skipped.
                            var context = GetNORDEMEXDbContext();
                            this.systemConfigurationRepository = new SystemConfigurationRepository(context);
                            // The web refresh result is combined with jobSuccess, so earlier
                            // product failures still count against the run.
                            jobSuccess = this.GetCommonUtils().UpdateWebData(ref MessageLog, listsproductupdated, true, true) && jobSuccess;
                        }
                    }
                    else
                    {
                        // A null reply covers both a thrown request and an empty answer; either
                        // way the run fails and no items are processed.
                        jobSuccess = false;
                        logger.Error("Failed GetInStockFlag request. Reply is null. ");
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetInStockFlag request. Reply is null.</b><br>");

                    }
                }
                else
                {
                    // Without a client no request is built, so getInStockFlagType stays null and
                    // no request XML is stored.
                    jobSuccess = false;
                    MessageLog.AppendLine("<b style='color: red;'>Failed to get the Sage Service Reference. Please contact the administrator.</b><br>");
                    logger.Error("Failed to get the Sage Service Reference. Please contact the administrator. ");
                }
            }
            catch (Exception ex)
            {
                // productcode holds the last item started, so an exception inside the loop names
                // that item; an exception before the loop reports an empty code.
                jobSuccess = false;
                MessageLog.AppendLine("<b style='color: red;'>" + ((object)ex == null ? null : ex.ToString()) + "</b><br>");
                logger.Error("ERROR PRODUCT " + productcode + " Exception :  " + ErrorExtention.GetException(ex));
                MessageLog.AppendLine("<b style='color: red;'>ERROR PRODUCT " + productcode + " Exception : " + ErrorExtention.GetException(ex) + "</b><br>");
            }
            finally
            {
                // Bookkeeping uses fresh repositories on a new context, separate from the contexts
                // used by the per-item saves.
                var context = GetNORDEMEXDbContext();
                this.dataExchangeRepository = new DataExchangeRepository(context);
                this.dataExchangeAuditRepository = new DataExchangeAuditRepository(context);
                this.serviceConfigurationRepository = new ServiceConfigurationRepository(context);
                this.dataExchangeMessageRepository = new DataExchangeMessageRepository(context);
                this.systemConfigurationRepository = new SystemConfigurationRepository(context);

                string finalSummary = string.Empty;
                finalSummary += "------ Summary -------" + "<br>";
                finalSummary += "<b style='color: green;'>" + "Number of product stocks updated :" + cntupdatedproducts.ToString() + "</b>" + "<br>";
                finalSummary += "<b style='color: red;'>" + "Number of product stocks failed to be updated :" + cntfailedproducts.ToString() + "</b>" + "<br>";
                MessageLog.AppendLine(finalSummary);

                // The closing line goes only into SummaryMessage; MessageLog already received the
                // summary without it.
                finalSummary += "Please check data exchange records for more details." + "<br>";
                response.SummaryMessage = finalSummary;

                var ComUtil = this.GetCommonUtils();

                // Request and response are serialized only if they exist; otherwise requestMsg
                // stays empty and responseMsg keeps any SOAP fault text.
                if (getInStockFlagType != null)
                {
                    requestMsg = ComUtil.ObjectToXmlString(getInStockFlagType);
                }
                if (getInStockFlagResponseType != null)
                {
                    responseMsg = ComUtil.ObjectToXmlString(getInStockFlagResponseType);
                }
                try
                {
                    // With 8 committed items and 2 rolled back, Updated is 8 and Failed is 2; rows
                    // rejected by FillProductDetails appear in neither count.
                    dataExchange.Added = 0;
                    dataExchange.Updated = cntupdatedproducts;
                    dataExchange.Deleted = 0;
                    dataExchange.Failed = cntfailedproducts;

                    string msg = MessageLog.ToString();
                    this.GetCommonUtils().UpdateSystemConfigurationAndDataExchange(jobSuccess, serviceConfiguration, requestMsg, responseMsg, this.startDate, jobStartsAt, dataExchange, ref msg, this.dataExchangeRepository, this.dataExchangeAuditRepository, this.serviceConfigurationRepository, this.dataExchangeMessageRepository, null, true);


                    // msg is passed by reference; if the call changed it, the returned text is
                    // appended to MessageLog and also logged as an error.
                    if (MessageLog.ToString() != msg)
                    {
                        MessageLog.AppendLine(msg);
                        logger.Error(msg);
                    }
                }
                catch (System.Data.Entity.Core.EntityException e)
                {
                    // A database failure during bookkeeping is written to the log and the message
                    // instead of being rethrown, so the response is still returned.
                    logger.Error("Database operation failed : " + ((object)e == null ? null : e.ToString()));
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + ((object)e == null ? null : e.ToString()) + "</b></br>");
                    response.Success = false;
                }
                // The final Success comes from jobSuccess alone, which the product loop, the web
                // refresh and the request outcome have set.
                response.Success = jobSuccess;
                response.Message = MessageLog.ToString();
                // The log is copied into the response first, then cleared so the instance starts
                // the next call with an empty buffer.
                MessageLog.Clear();
            }
            return response;

        }

        /// <summary>
        /// Copies ItemCode and InStock, both trimmed, into productDetail and returns false if
        /// either is null or empty. Both fields are checked so that one row can report both
        /// problems. A row with ItemCode " A1 " and InStock "Y" yields code "A1", flag "Y" and
        /// true.
        /// </summary>
        private bool FillProductDetails(ManagementProductDetail productDetail, ArrayOfGetInStockFlagResponseTypeRowRow sageProductDetail)
        {
            bool ret = true;
            try
            {
                if (!string.IsNullOrEmpty(sageProductDetail.ItemCode))
                    productDetail.ProductDetailCode = sageProductDetail.ItemCode.Trim();
                else
                {
                    ret = false;
                    this.MessageLog.AppendLine("<b style='color: red;'>Item Code can not be empty : " + sageProductDetail.ItemCode + "</b><br>");
                    logger.Error("Item Code can not be empty : " + sageProductDetail.ItemCode);
                }
                if (!string.IsNullOrEmpty(sageProductDetail.InStock))
                    productDetail.ProductDetailStockAvailableFlag = sageProductDetail.InStock.Trim();
                else
                {
                    ret = false;
                    this.MessageLog.AppendLine("<b style='color: red;'>In Stock can not be empty : " + sageProductDetail.ItemCode + "</b><br>");
                    logger.Error("In Stock can not be empty : " + sageProductDetail.ItemCode);
                }
            }
            catch (Exception ex)
            {
                ret = false;
                // An exception while mapping is logged with the item code and turned into a false
                // result, so the caller skips the row instead of aborting the run.
                MessageLog.AppendLine("<b style='color: red;'>Failed to get Product Code &  InStock : " + sageProductDetail.ItemCode + " " + ((object)ex == null ? null : ex.ToString()) + "</b><br>");
                logger.Error("Failed to get Product Code &  InStock : " + sageProductDetail.ItemCode + " " + ((object)ex == null ? null : ex.ToString()));
            }
            return ret;
        }

        public class Data
        {
            public string display { get; set; }
            public string Slug { get; set; }
        }


    }
}
