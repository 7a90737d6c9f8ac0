/*
 * Imports per-product in-stock flags from a remote SOAP service, or from a caller-supplied XML
 * document, into product stock records, and records each run as a data-exchange entry.
 * ImportInStockFlag first checks three things: the service configuration must be enabled, the job
 * must be due, and no other exchange may be in Processing. It then saves a Processing exchange and
 * obtains the reply. Each reply row is validated by FillProductDetails and saved through
 * ProductSave in its own context and transaction. Its finally block writes the summary and the
 * request and response XML back through UpdateSystemConfigurationAndDataExchange. The repository
 * properties and MessageLog are shared state that the method rebinds and rewrites as it goes.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Management;
using static NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Utils;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    internal class InStockFlagManagementNORDEMEXSapB1v1 : ManagementBase
    {

        /// <summary>
        /// These repository properties are not fixed: ImportInStockFlag rebinds several of them to
        /// a new context for each row and again in its finally block, so after a run they point at
        /// the last context created, not the constructor's.
        /// </summary>
        private IProductDetailRepository productDetailRepository { get; set; }
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private ICompanyDetailRepository companyDetailRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        /// <summary>
        /// The filter repositories are assigned only inside the per-row loop, so they stay null
        /// until the first reply row is processed.
        /// </summary>
        private IFilterTypeRepository filterTypeRepository { get; set; }
        private IFilterItemRepository filterItemRepository { get; set; }
        private IProductFilterItemRepository productFilterItemRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        /// <summary>
        /// Holds the rows of the latest non-null reply. It is set before any row is saved, so it
        /// keeps the whole array even when rows fail, and it stays null when no reply arrived.
        /// </summary>
        public NORDEMEXSapB1v1.GetInStockFlagResponseTypeRow[] m_inStockFlagResponseTypeRow { get; set; }
        /// <summary>
        /// Filled once in the constructor and sent as WhsCode on every request built by this
        /// instance.
        /// </summary>
        private String defaultWarehouseCode = "";


        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// All repositories created here share one context, which is used for the configuration and
        /// concurrency checks at the start of a run.
        /// </summary>
        public InStockFlagManagementNORDEMEXSapB1v1(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            var dbContext = GetNORDEMEXDbContext();
            productDetailRepository = new ProductDetailRepository(dbContext);
            dataExchangeRepository = new DataExchangeRepository(dbContext);
            serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
            companyDetailRepository = new CompanyDetailRepository(dbContext);

            dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
            systemConfigurationRepository = new SystemConfigurationRepository(dbContext);

            // A company detail row must exist; with none, FirstOrDefault gives null and reading
            // WarehouseCode makes the constructor throw.
            CompanyDetail companyDetail = companyDetailRepository.Query.FirstOrDefault();
            defaultWarehouseCode = companyDetail.WarehouseCode;

        }

        /// <summary>
        /// When xmlRequest is given, it is read as the service reply and the service is not called.
        /// The returned Success is true on each "not run" path, because skipping is not treated as
        /// a failure.
        /// </summary>
        public Response ImportInStockFlag(XDocument xmlRequest = null)
        {

            var response = new Response();

            response.Success = false;
            DataExchange newDataExchange = null;
            string requestMessage = string.Empty;
            String responseMessage = string.Empty;
            GetInStockFlagType inStockFlagType = null;
            NORDEMEXSapB1v1.GetInStockFlagResponseType inStockFlagResponseType = null;
            // Placeholder only; it is replaced by the configuration's last update stamp and then
            // moved forward for each row that saves.
            var lastRecordTimestamp = new DateTime(1900, 1, 1);
            // This run-wide flag is separate from the per-row Success. It decides the final
            // response and the outcome recorded on the data exchange.
            bool success = false;
            string sku = "";
            // Comma-separated ids of products whose value changed, with a trailing comma, for
            // example "12,15,".
            string productcodes = string.Empty;

            var updatedreccount = 0;
            var failedreccount = 0;

            // Clearing the log makes the returned message describe only this run.
            MessageLog.Clear();

            // ServiceType is trimmed and upper-cased before the comparison, so " sapb1 " matches,
            // while ServiceName must match exactly. If several rows match, the first is used.
            var serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.Trim().ToUpper() == "SAPB1" && sc.ServiceName == "ImportInStockFlag");

            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("ImportInStockFlag Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("ImportInStockFlag Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            else if (!GetCommonUtils().GetJobRunTime(serviceConfiguration))
            {
                response.Success = true;
                logger.Info("NotRun - ImportInStockFlag Not Due to run yet.");
                MessageLog.AppendLine("NotRun - ImportInStockFlag Not Due to run yet.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }


            // Concurrency guard: an exchange still in Processing for this configuration means
            // another run may be active.
            var processingDataExchange = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id
                                                                                 && d.Status == DataExchangeStatusType.Processing);

            if ((processingDataExchange != null))
            {
                // An exchange stamped more than a day ago is treated as abandoned and removed so
                // this run can go on. For example, with a stamp of Monday 10:00, a run on Tuesday
                // at 10:01 proceeds, while a run at 09:59 exits here.
                if (processingDataExchange.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    dataExchangeRepository.Delete(processingDataExchange);
                }

                else
                {
                    response.Success = true;
                    logger.Info("NotRun - ImportInStockFlag still running.");
                    MessageLog.AppendLine("NotRun - ImportInStockFlag still running.</br>");
                    response.Message = MessageLog.ToString();
                    return response;
                }

            }
            try
            {
                var commonUtils = GetCommonUtils();
                lastRecordTimestamp = serviceConfiguration.LatestServiceUpdateDateTimeStamp;
                // save that we are uploading
                newDataExchange = new DataExchange
                {
                    ServiceConfigurationId = serviceConfiguration.Id,
                    Status = DataExchangeStatusType.Processing,
                    FailedAttempts = 0,
                    DateTimeStamp = DateTime.Now
                };
                // The Processing exchange is saved straight away so that a concurrent run finds it
                // at the guard above.
                dataExchangeRepository.Add(newDataExchange);


                dataExchangeRepository.SaveChanges();
                NORDEMEXSapB1v1ServiceIntegation sageServiceIntegation = GetSapServiceIntegration();

                NORDEMEXSapB1v1.ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient serviceClient = null;
                // The client can be null, because GetNORDEMEXServiceReference returns null when
                // building it throws. That case is handled by the else branch at the end.
                serviceClient = sageServiceIntegation.GetNORDEMEXServiceReference();

                if (serviceClient != null)
                {
                    try
                    {
                        // The request is built even on the xmlRequest path, so it is still
                        // serialized into the request message recorded in the finally block.
                        inStockFlagType = new GetInStockFlagType
                        {
                            Company = GetCompanyCode(systemConfigurationRepository),
                            WhsCode = defaultWarehouseCode,
                        };

                        if (xmlRequest != null)
                        {
                            // The supplied document is deserialized as the response type, not the
                            // request type, so it must have the shape of a service reply.
                            var serializer = new XmlSerializer(typeof(NORDEMEXSapB1v1.GetInStockFlagResponseType));

                            using (var reader = new StringReader(xmlRequest.ToXmlDocument().InnerXml))
                            {
                                inStockFlagResponseType = (NORDEMEXSapB1v1.GetInStockFlagResponseType)serializer.Deserialize(reader);
                            }
                        }
                        else
                            inStockFlagResponseType = serviceClient.ODSUKGetInStockFlag(inStockFlagType);
                    }
                    catch (FaultException fe)
                    {

                        success = false;
                        responseMessage = "";
                        MessageLog.AppendLine("<b style='color: red;'>" + "SOAP Message Error : " + fe.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>" + "SOAP Message Reason : " + fe.Reason + "</b></br>");
                        logger.Error("SOAP Message Error : " + fe.Message);
                        logger.Error("SOAP Message Reason : " + fe.Reason);
                        responseMessage = "SOAP Error Message : " + fe.Message + " , " + "SOAP Error Reason : " + fe.Reason;
                        // Only a SOAP fault marks the exchange as ProcessingError here. In both
                        // catch blocks the reply stays null, so control continues to the "Reply is
                        // null" branch below.
                        newDataExchange.Status = DataExchangeStatusType.ProcessingError;

                    }
                    catch (Exception e)
                    {
                        success = false;
                        logger.Error("Failed GetInStockFlag request : " + e);

                        MessageLog.AppendLine("<b style='color: red;'>" + "Failed GetInStockFlag request : " + e + "</b><br>");
                    }

                    if (inStockFlagResponseType != null)
                    {
                        response.Success = true;
                        this.m_inStockFlagResponseTypeRow = inStockFlagResponseType.GetInStockFlagResult;

                        // The run flag starts true and is ANDed with each row's result, so rows
                        // true, false, true give false. An empty result keeps it true with both
                        // counts at zero.
                        success = true;
                        foreach (var sageProductDetail in inStockFlagResponseType.GetInStockFlagResult)
                        {
                            // sku keeps the current item code so the outer catch can name the last
                            // row reached.
                            sku = sageProductDetail.ItemCode;
                            bool Success = false;
                            String Msg = "";
                            bool ret = false;

                            var productDetail = new ManagementProductDetail();

                            // Each row gets its own context and transaction, so a failure rolls
                            // back only that row's changes.
                            using (var dbContext = GetNORDEMEXDbContext())
                            {
                                using (var transaction = dbContext.Database.BeginTransaction())
                                {
                                    try
                                    {
                                        // The repositories are rebound to this row's context so
                                        // that ProductSave writes inside this row's transaction.
                                        productDetailRepository = new ProductDetailRepository(dbContext);
                                        filterTypeRepository = new FilterTypeRepository(dbContext);
                                        filterItemRepository = new FilterItemRepository(dbContext);
                                        productFilterItemRepository = new ProductFilterItemRepository(dbContext);

                                        // A row that fails validation is neither committed nor
                                        // counted as updated or failed. Its Success stays false,
                                        // which still makes the whole run false.
                                        ret = FillProductDetails(productDetail, sageProductDetail, ref Msg);
                                        if (ret)
                                        {
                                            Msg = "";
                                            var productSave = new ProductSave(ECommerceConnectionString, false);
                                            // bContinue decides between commit and rollback. Msg
                                            // can carry text on either outcome and is logged just
                                            // below.
                                            SaveResult saveResult = productSave.UpdateProductStockDetails(productDetail, productDetailRepository, filterTypeRepository, filterItemRepository, productFilterItemRepository, ref Msg);
                                            Success = saveResult.bContinue;

                                            if (!String.IsNullOrEmpty(Msg))
                                            {
                                                MessageLog.AppendLine("<b style='color: red;'>" + Msg + "</b>");
                                                logger.Error(Msg);
                                                Msg = "";
                                            }
                                            if (Success)
                                            {
                                                transaction.Commit();
                                                logger.Info(Msg);
                                                updatedreccount = updatedreccount + 1;
                                                // Only products whose stored value actually changed
                                                // are added to the web refresh list.
                                                if (saveResult.bUpdatedValue) productcodes = productcodes + saveResult.ProductId + ",";
                                            }
                                            else
                                            {
                                                transaction.Rollback();

                                                MessageLog.AppendLine("<b style='color: red;'>" + Msg + "</b><br>");
                                                MessageLog.AppendLine("<b style='color: red;'>" + "Failed to update Available Stock  :" + sageProductDetail.ItemCode + "</b><br>");
                                                logger.Error("Failed to update Available Stock  :" + sageProductDetail.ItemCode);
                                                failedreccount = failedreccount + 1;

                                            }
                                        }


                                    }
                                    catch (Exception ex)
                                    {
                                        // An exception in a row rolls it back and raises the
                                        // failed count; Success stays false for that row.
                                        transaction.Rollback();
                                        MessageLog.AppendLine("<b style='color: red;'>" + "Failed to update Available Stock  :" + sageProductDetail.ItemCode + " " + ex + "</b><br>");
                                        logger.Error("Failed to update Available Stock  :" + sageProductDetail.ItemCode + " " + ex);
                                        failedreccount = failedreccount + 1;
                                    }
                                    finally
                                    {
                                        transaction.Dispose();
                                    }
                                }
                            }
                            // The timestamp moves forward only on rows that saved, so if no row
                            // saved it stays at the configured value.
                            if (Success)
                            {
                                lastRecordTimestamp = DateTime.Now;
                            }
                            success = success & Success;

                        }

                        // Web data is refreshed only when at least one product value changed. The
                        // refresh result is combined with the per-row result.
                        if (updatedreccount > 0 && !String.IsNullOrEmpty(productcodes))
                        {
                            var dbContext = GetNORDEMEXDbContext();

                            systemConfigurationRepository = new SystemConfigurationRepository(dbContext);
                            // UpdateWebData is evaluated before "&& success", so the refresh runs
                            // even when some rows have already failed.
                            success = GetCommonUtils().UpdateWebData(ref MessageLog, productcodes, true, true) && success;

                        }
                    }

                    else
                    {
                        // This branch also catches replies lost to the two catch blocks above.
                        success = false;
                        logger.Error("Failed GetInStockFlag request. Reply is null.");
                        MessageLog.AppendLine("<b style='color: red;'>" + "Failed GetInStockFlag request. Reply is null." + "</b><br>");
                    }
                }
                else
                {
                    success = false;
                    MessageLog.AppendLine("<b style='color: red;'>" + "Failed to get the Sage Service Reference. Please contact the administrator." + "</b><br>");
                    logger.Error("Failed to get the Sage Service Reference. Please contact the administrator.");
                }
            }
            catch (Exception e)
            {
                success = false;
                MessageLog.AppendLine("<b style='color: red;'>" + response.Message + "</b><br>");
                logger.Error("ERROR PRODUCT " + sku + " Exception :  " + e.GetException());
                MessageLog.AppendLine("<b style='color: red;'>" + "ERROR PRODUCT " + sku + " Exception : " + e.GetException() + "</b><br>");
            }
            finally
            {
                // Bookkeeping uses a new context and rebinds the repositories to it, so it does
                // not depend on the state of any context used earlier in the run.
                var dbContext = GetNORDEMEXDbContext();

                dataExchangeRepository = new DataExchangeRepository(dbContext);
                dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
                serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
                dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
                systemConfigurationRepository = new SystemConfigurationRepository(dbContext);
                // update data exchange entity with total records, success flag and message
                String finalmsg = string.Empty;
                finalmsg += "------ Summary -------<br>"
                            + "<b style='color: green;'>" + "Number of product stocks updated :" + updatedreccount.ToString() + "</b><br>"
                             + "<b style='color: red;'>" + "Number of product stocks failed to be updated :" + failedreccount.ToString() + "</b><br>";
                MessageLog.AppendLine(finalmsg);

                // This closing sentence goes only into SummaryMessage, not into MessageLog.
                finalmsg += @"Please check data exchange records for more details.<br>";
                response.SummaryMessage = finalmsg;
                CommonUtils commonUtils = GetCommonUtils();
                // The request and response are serialized only if they were built, so an early
                // failure leaves them as empty strings.
                if (inStockFlagType != null)
                {
                    requestMessage = commonUtils.ObjectToXmlString(inStockFlagType);
                }
                if (inStockFlagResponseType != null)
                {
                    responseMessage = commonUtils.ObjectToXmlString(inStockFlagResponseType);

                }

                try
                {
                    // This import never adds or deletes records; only the updated and failed
                    // counters are recorded.
                    newDataExchange.Added = 0;
                    newDataExchange.Updated = updatedreccount;
                    newDataExchange.Deleted = 0;
                    newDataExchange.Failed = failedreccount;


                    String vmsg = MessageLog.ToString();
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(success
                                                                                , serviceConfiguration
                                                                                , requestMessage
                                                                                , responseMessage
                                                                                , startDate
                                                                                , lastRecordTimestamp
                                                                                , newDataExchange
                                                                                , ref vmsg
                                                                                , dataExchangeRepository
                                                                               , dataExchangeAuditRepository
                                                                               , serviceConfigurationRepository
                                                                               , dataExchangeMessageRepository
                                                                               , systemConfigurationRepository
                                                                               , true

                                                                               );
                    // vmsg is passed by reference. If the callee changed it, the returned text is
                    // appended to the log.
                    if (MessageLog.ToString() != vmsg) MessageLog.AppendLine(vmsg);
                }
                catch (System.Data.Entity.Core.EntityException e)
                {
                    logger.Error("Database operation failed : " + e);
                    MessageLog.AppendLine("<b style='color: red;'>" + "Database operation failed : " + e + "</b></br>");
                    response.Success = false;
                }

                // The final result is taken from the run-wide flag.
                response.Success = success;


                response.Message = MessageLog.ToString();
            }
            return response;
        }



        /// <summary>
        /// Both fields are checked on their own, so a row missing both logs two errors. The values
        /// are trimmed before they are stored. For example, ItemCode " A1 " with an empty InStock
        /// sets the code to "A1" and returns false. Messages go to MessageLog, not to msgLog.
        /// </summary>
        private Boolean FillProductDetails(ManagementProductDetail productDetail, NORDEMEXSapB1v1.GetInStockFlagResponseTypeRow sageProductDetail, ref String msgLog)
        {
            Boolean bRetValue = true;
            try
            {

                if (!String.IsNullOrEmpty(sageProductDetail.ItemCode)) productDetail.ProductDetailCode = sageProductDetail.ItemCode.Trim();
                else
                {
                    bRetValue = false;
                    MessageLog.AppendLine("<b style='color: red;'>" + "Item Code can not be empty : " + sageProductDetail.ItemCode + "</b><br>");
                    logger.Error("ItemCode can not be empty : " + sageProductDetail.ItemCode);
                }

                if (!String.IsNullOrEmpty(sageProductDetail.InStock)) productDetail.ProductDetailStockAvailableFlag = sageProductDetail.InStock.Trim();
                else
                {
                    bRetValue = false;
                    MessageLog.AppendLine("<b style='color: red;'>" + "In Stock can not be empty : " + sageProductDetail.ItemCode + "</b><br>");
                    logger.Error("InStock can not be empty : " + sageProductDetail.ItemCode);
                }
            }
            catch (Exception e)
            {

                bRetValue = false;
                MessageLog.AppendLine("<b style='color: red;'>" + "Failed to get Product Code &  InStock : " + sageProductDetail.ItemCode + " " + e + "</b><br>");
                logger.Error("Failed to get Product Code &  InStock : " + sageProductDetail.ItemCode + " " + e);
            }
            return bRetValue;
        }

    }
}
