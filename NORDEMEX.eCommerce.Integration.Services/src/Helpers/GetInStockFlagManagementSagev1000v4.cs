/*
 * Imports in-stock flags for one warehouse from a Sage 1000 SOAP service and writes them onto
 * stored product details, then records the outcome of the run. ImportInStockFlag first checks that
 * the service is enabled, due to run and not already running. It then records a Running
 * DataExchange, calls the remote service and updates each returned row in its own database context
 * and transaction, with FillProductDetails checking the row first. Product ids whose value changed
 * are passed on for a web data refresh. The shared MessageLog collects HTML-formatted messages
 * that are returned to the caller, and the repository properties are rebound to new contexts at
 * several steps, so their current context depends on where in the run they are used.
 */
namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    using log4net;
    using NORDEMEX.eCommerce.Domain.Entities;
    using NORDEMEX.eCommerce.Domain.Enums;
    using NORDEMEX.eCommerce.Integration.Services.Management;
    using static NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;
    using NORDEMEX.eCommerce.Integration.Services.Sage1000v4;
    using NORDEMEX.eCommerce.Repositories;
    using NORDEMEX.eCommerce.Repositories.EntityFramework;
    using NORDEMEX.eCommerce.Utils;
    using System;
    using System.Data;
    using System.Data.Entity.Core;
    using System.Linq;
    using System.Reflection;
    using System.ServiceModel;

    /// <summary>
    /// Runs the Sage 1000 in-stock flag import for one warehouse on top of the shared management
    /// base, which supplies the contexts, the common utilities and the message log.
    /// </summary>
    internal class GetInStockFlagManagementSagev1000v4 : ManagementBase
    {
        /// <summary>
        /// Logger named after the declaring type, so its entries can be told apart from those of
        /// the other integrations.
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Bound to the constructor's context at first, and rebound to each row's own context
        /// inside the import loop.
        /// </summary>
        private IProductDetailRepository productDetailRepository { get; set; }

        private IDataExchangeRepository dataExchangeRepository { get; set; }

        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }

        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }

        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }

        /// <summary>
        /// The filter repositories are only created inside the import loop, so they are null until
        /// the first row is processed.
        /// </summary>
        private IFilterTypeRepository filterTypeRepository { get; set; }

        private IFilterItemRepository filterItemRepository { get; set; }

        private IProductFilterItemRepository productFilterItemRepository { get; set; }

        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }

        /// <summary>
        /// Holds the result rows of the last successful reply; it keeps that array after the import
        /// returns.
        /// </summary>
        public ArrayOfGetInStockFlagResponseTypeRowRow[] m_productResponseType { get; set; }

        /// <summary>
        /// All six repositories created here share one context; DataExchange and
        /// ServiceConfiguration writes before the loop go through it.
        /// </summary>
        public GetInStockFlagManagementSagev1000v4(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            var context = GetNORDEMEXDbContext();
            serviceConfigurationRepository = new NORDEMEX.eCommerce.Repositories.EntityFramework.ServiceConfigurationRepository(context);
            dataExchangeRepository = new NORDEMEX.eCommerce.Repositories.EntityFramework.DataExchangeRepository(context);
            dataExchangeAuditRepository = new NORDEMEX.eCommerce.Repositories.EntityFramework.DataExchangeAuditRepository(context);
            productDetailRepository = new NORDEMEX.eCommerce.Repositories.EntityFramework.ProductDetailRepository(context);
            dataExchangeMessageRepository = new NORDEMEX.eCommerce.Repositories.EntityFramework.DataExchangeMessageRepository(context);
            systemConfigurationRepository = new NORDEMEX.eCommerce.Repositories.EntityFramework.SystemConfigurationRepository(context);
        }

        /// <summary>
        /// Returns a Response whose Success reports the whole run: it is false as soon as any row
        /// fails to save, and the accumulated log goes into Message with a count summary in
        /// SummaryMessage.
        /// </summary>
        public Response ImportInStockFlag(string warehousecode)
        {
            var response = new Response { Success = false };
            DataExchange dataExchange = null;
            string responsemessage = string.Empty;
            string requestMessage = string.Empty;
            GetInStockFlagType requestGetInStockFlagMessage = null;
            GetInStockFlagResponseType responseGetInStockFlagMessage = null;
            // Placeholder date; it is replaced by the stored LatestServiceUpdateDateTimeStamp
            // before any row is processed.
            DateTime latestUpdateDate = new DateTime(1900, 1, 1);
            var blnSuccess = false;
            // Kept outside the loop so the outer catch can name the item code that was being
            // handled when an exception escaped.
            var currentProduct = "";
            string strchangedProducts = string.Empty;
            int iTotalSuccessProductsStocks = 0;
            int iTotalFailedToUpdateProductsStocks = 0;

            // Clears messages from any earlier call on this instance before new ones are added.
            MessageLog.Clear();

            // get all the service configuration
            var serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.Trim().ToUpper() == "Sagev1000v4" && sc.ServiceName == "GetInStockFlag");

            // if no any configurations
            if (serviceConfiguration == null)
            {
                // A disabled or missing configuration is reported as success, so callers see a
                // skipped run rather than an error.
                response.Success = true;
                logger.Info("GetInStockFlag Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("GetInStockFlag Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            // check time table
            var isJobRunTime = GetCommonUtils().GetJobRunTime(serviceConfiguration);

            // When the schedule says the job is not due, the run is skipped and reported as
            // success, with no DataExchange record created.
            if (!isJobRunTime)
            {
                response.Success = true;
                logger.Info("NotRun - GetInStockFlag Not Due to run yet.");
                MessageLog.AppendLine("NotRun - GetInStockFlag Not Due to run yet.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            // check whether data exchange running
            var runningDataExchange = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.Running);

            // A Running record marks a run in progress and blocks a second one, unless that record
            // is stale.
            if (runningDataExchange != null)
            {
                // A Running record more than a day old is treated as abandoned and deleted so this
                // run can go ahead; for example, a stamp from 08:00 Monday is removed by a run at
                // 09:00 Tuesday, but not by one at 07:00 Tuesday.
                if (runningDataExchange.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    dataExchangeRepository.Delete(runningDataExchange);
                }
                else
                {
                    response.Success = true;
                    logger.Info("NotRun - GetInStockFlag still running.");
                    MessageLog.AppendLine("NotRun - GetInStockFlag still running.</br>");
                    response.Message = MessageLog.ToString();
                    return response;
                }
            }

            try
            {
                CommonUtils cmnUtils = GetCommonUtils();

                // Starts from the stored timestamp, so if no row saves, the same value is written
                // back unchanged.
                latestUpdateDate = serviceConfiguration.LatestServiceUpdateDateTimeStamp;

                // This Running record is what blocks parallel runs; the finally block fills in its
                // counts and outcome.
                dataExchange = new DataExchange();
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchange.Status = DataExchangeStatusType.Running;
                dataExchange.FailedAttempts = 0;
                dataExchange.DateTimeStamp = DateTime.Now;

                // add new dataexchage
                dataExchangeRepository.Add(dataExchange);
                // Saved straight away so the Running status is visible to any other run that
                // starts before this one ends.
                dataExchangeRepository.SaveChanges();

                // get the service client object.
                Sagev1000v4ServiceIntegration sageintegration = GetSagev1000v4Integration();

                ServiceClient client = null;
                client = sageintegration.GetSage1000v4ServiceReference();

                // A null client means no service reference could be obtained, and the run is
                // marked failed without calling the service.
                if (client != null)
                {
                    try
                    {
                        DateTime lastupdatedate = new DateTime(1900, 1, 1);
                        lastupdatedate = cmnUtils.GetLastUpdateDateServiceConfiguration("GetInStockFlag", "Sagev1000v4");

                        // Only the warehouse code is sent; the reply lists one row per item for
                        // that warehouse.
                        requestGetInStockFlagMessage = new GetInStockFlagType
                        {
                            WhsCode = warehousecode

                        };
                        responseGetInStockFlagMessage = client.GetInStockFlag(requestGetInStockFlagMessage);
                    }
                    catch (FaultException ex)
                    {
                        blnSuccess = false;
                        responsemessage = "";
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + ex.Message);
                        logger.Error("SOAP Message Reason : " + ex.Reason?.ToString());
                        responsemessage = "SOAP Error Message : " + ex.Message + " , SOAP Error Reason : " + ex.Reason?.ToString();
                        dataExchange.Status = DataExchangeStatusType.Failed;
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Failed GetInStockFlag request : " + ex);
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetInStockFlag request : " + ex + "</b><br>");
                    }
                    // Each row is processed independently, so one failed product does not undo
                    // products already committed.
                    if (responseGetInStockFlagMessage != null)
                    {
                        response.Success = true;
                        m_productResponseType = responseGetInStockFlagMessage.GetInStockFlagsResult;
                        blnSuccess = true;

                        // cycle through values of in stock flag and update product stocks
                        foreach (ArrayOfGetInStockFlagResponseTypeRowRow row in responseGetInStockFlagMessage.GetInStockFlagsResult)
                        {
                            currentProduct = row.ItemCode;
                            var blnSave = false;
                            var responseMessage = "";
                            var validData = false;
                            ManagementProductDetail productDetail = new ManagementProductDetail();
                            // A new context and transaction per row: the product repositories are
                            // rebound to it so that ProductSave writes inside this row's
                            // transaction only.
                            using (var context = GetNORDEMEXDbContext())
                            {
                                using (var dbContextTransaction = context.Database.BeginTransaction())
                                {
                                    productDetailRepository = new ProductDetailRepository(context);
                                    filterTypeRepository = new FilterTypeRepository(context);
                                    filterItemRepository = new FilterItemRepository(context);
                                    productFilterItemRepository = new ProductFilterItemRepository(context);

                                    // When validation fails, neither commit nor rollback is
                                    // called; disposing the uncommitted EF transaction discards
                                    // it, and the row is counted in neither total.
                                    validData = FillProductDetails(productDetail, row);

                                    // If the data is valid only then we update the product stocks
                                    if (validData)
                                    {
                                        responseMessage = "";
                                        ProductSave merc = new ProductSave(ECommerceConnectionString, false);
                                        SaveResult result = merc.UpdateProductStockDetails(productDetail, productDetailRepository, filterTypeRepository, filterItemRepository, productFilterItemRepository, ref responseMessage);
                                        // bContinue decides whether the row's work is committed or
                                        // rolled back.
                                        blnSave = result.bContinue;
                                        if (!string.IsNullOrEmpty(responseMessage))
                                        {
                                            MessageLog.AppendLine("<b style='color: red;'>" + responseMessage + "</b>");
                                            logger.Error(responseMessage);
                                            responseMessage = "";
                                        }
                                        if (blnSave)
                                        {
                                            // commit transaction once all DB updated have finished without problems 
                                            dbContextTransaction.Commit();

                                            iTotalSuccessProductsStocks = iTotalSuccessProductsStocks + 1;

                                            // Only products whose value actually changed are
                                            // collected, as a comma-terminated list; for example,
                                            // ids 12 and 40 give "12,40,".
                                            if (result.bUpdatedValue)
                                                strchangedProducts = strchangedProducts + result.ProductId.ToString() + ",";
                                        }
                                        else
                                        {
                                            // rollback transaction if exception occurs
                                            dbContextTransaction.Rollback();
                                            MessageLog.AppendLine("<b style='color: red;'>" + responseMessage + "</b><br>");
                                            MessageLog.AppendLine("<b style='color: red;'>Failed to update Available Stock  :" + row.ItemCode + "</b><br>");
                                            logger.Error("Failed to update Available Stock  :" + row.ItemCode);
                                            iTotalFailedToUpdateProductsStocks = iTotalFailedToUpdateProductsStocks + 1;
                                        }
                                    }

                                }
                            }

                            // The update timestamp moves to the time of the most recently saved
                            // row.
                            if (blnSave)
                            {
                                latestUpdateDate = DateTime.Now;
                            }

                            // Any row that did not save, whether it failed validation or failed to
                            // update, makes the whole run unsuccessful while the loop keeps going.
                            blnSuccess = blnSuccess && blnSave;
                        }

                        // check whether database needs to update
                        if (iTotalSuccessProductsStocks > 0 && !string.IsNullOrEmpty(strchangedProducts))
                        {
                            // reset datacontext for systemconfiguration because database is time dependent
                            var context = GetNORDEMEXDbContext();
                            systemConfigurationRepository = new SystemConfigurationRepository(context);
                            // The web data refresh runs only for changed product ids, and a failed
                            // refresh also makes the run unsuccessful.
                            blnSuccess = GetCommonUtils().UpdateWebData(ref MessageLog, strchangedProducts, true, true) && blnSuccess;
                        }
                    }
                    else
                    {
                        blnSuccess = false;
                        logger.Error("Failed GetInStockFlag request. Reply is null. ");
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetInStockFlag request. Reply is null.</b><br>");
                    }
                }
                else
                {
                    blnSuccess = false;
                    MessageLog.AppendLine("<b style='color: red;'>Failed to get the Sage Service Reference. Please contact the administrator.</b><br>");
                    logger.Error("Failed to get the Sage Service Reference. Please contact the administrator. ");
                }

            }
            catch (Exception ex)
            {
                // Any exception that escapes the loop ends processing of the remaining rows; rows
                // committed before it stay saved.
                blnSuccess = false;
                logger.Error("ERROR PRODUCT " + currentProduct + " Exception :  " + ErrorExtention.GetException(ex));
                MessageLog.AppendLine("<b style='color: red;'>ERROR PRODUCT " + currentProduct + " Exception : " + ErrorExtention.GetException(ex) + "</b><br>");
            }
            finally
            {
                // create new context to update data exchange and service configuration LatestServiceUpdateDateTimeStamp
                var context = GetNORDEMEXDbContext();
                dataExchangeRepository = new DataExchangeRepository(context);
                dataExchangeAuditRepository = new DataExchangeAuditRepository(context);
                serviceConfigurationRepository = new NORDEMEX.eCommerce.Repositories.EntityFramework.ServiceConfigurationRepository(context);
                dataExchangeMessageRepository = new DataExchangeMessageRepository(context);
                systemConfigurationRepository = new NORDEMEX.eCommerce.Repositories.EntityFramework.SystemConfigurationRepository(context);

                string Summary = string.Empty;
                Summary += "------ Summary -------<br>";
                Summary += "<b style='color: green;'>Number of product stocks updated :" + iTotalSuccessProductsStocks.ToString() + "</b><br>";
                Summary += "<b style='color: red;'>Number of product stocks failed to be updated :" + iTotalFailedToUpdateProductsStocks.ToString() + "</b><br>";
                // The log gets the counts only, while SummaryMessage also gets the pointer to the
                // data exchange records.
                MessageLog.AppendLine(Summary);
                Summary += "Please check data exchange records for more details.<br>";
                response.SummaryMessage = Summary;

                CommonUtils cmnUtils = GetCommonUtils();

                // Save the request Soap Message 
                if (requestGetInStockFlagMessage != null)
                {
                    // The request and response are stored as XML only when they exist; after a
                    // SOAP fault the response text stays the fault description.
                    requestMessage = cmnUtils.ObjectToXmlString(requestGetInStockFlagMessage);
                }
                // Save the response Soap Message 
                if (responseGetInStockFlagMessage != null)
                {
                    responsemessage = cmnUtils.ObjectToXmlString(responseGetInStockFlagMessage);
                }

                // update the dataexchange and configuration last update time.
                try
                {
                    // This import only updates stock, so Added and Deleted are always zero and
                    // Updated and Failed hold the row totals.
                    dataExchange.Added = 0;
                    dataExchange.Updated = iTotalSuccessProductsStocks;
                    dataExchange.Deleted = 0;
                    dataExchange.Failed = iTotalFailedToUpdateProductsStocks;

                    // The common update may change the message text it gets by ref; when it does,
                    // the changed text is appended to the log and also logged as an error.
                    var messageTemp = MessageLog.ToString();
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(blnSuccess, serviceConfiguration, requestMessage, responsemessage, startDate, latestUpdateDate, dataExchange, ref messageTemp, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, null, true);
                    if (MessageLog.ToString() != messageTemp)
                    {
                        MessageLog.AppendLine(messageTemp);
                        logger.Error(messageTemp);
                    }
                }
                catch (EntityException ex)
                {
                    logger.Error("Database operation failed : " + ex);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + ex + "</b></br>");
                    response.Success = false;
                }
                response.Success = blnSuccess;
                response.Message = MessageLog.ToString();
                // Cleared after copying into the response so the next call starts with an empty
                // log.
                MessageLog.Clear();
            }
            return response;
        }

        /// <summary>
        /// Fill Product Detail Fields
        /// </summary>
        /// <param name="productDetail"></param>
        /// <param name="sageProductDetail"></param>
        private bool FillProductDetails(ManagementProductDetail productDetail, ArrayOfGetInStockFlagResponseTypeRowRow sageProductDetail)
        {
            bool validData = true;
            try
            {
                if (!string.IsNullOrEmpty(sageProductDetail.ItemCode))
                    productDetail.ProductDetailCode = sageProductDetail.ItemCode.Trim();
                else
                {
                    validData = false;
                    MessageLog.AppendLine("<b style='color: red;'>Item Code can not be empty : " + sageProductDetail.ItemCode + "</b><br>");
                    logger.Error("Item Code can not be empty : " + sageProductDetail.ItemCode);
                }

                if (!string.IsNullOrEmpty(sageProductDetail.InStock))
                    productDetail.ProductDetailStockAvailableFlag = sageProductDetail.InStock.Trim();
                else
                {
                    validData = false;
                    MessageLog.AppendLine("<b style='color: red;'>In Stock can not be empty : " + sageProductDetail.ItemCode + "</b><br>");
                    logger.Error("In Stock can not be empty : " + sageProductDetail.ItemCode);
                }
            }
            catch (Exception ex)
            {
                validData = false;
                MessageLog.AppendLine("<b style='color: red;'>Failed to get Product Code &  InStock : " + sageProductDetail.ItemCode + " " + ex + "</b><br>");
                logger.Error("Failed to get Product Code &  InStock : " + sageProductDetail.ItemCode + " " + ex);
            }
            return validData;
        }

        /// <summary>
        /// Nested holder with two string properties, display and Slug.
        /// </summary>
        public class Data
        {
            public string display { get; set; }
            public string Slug { get; set; }
        }
    }

}
