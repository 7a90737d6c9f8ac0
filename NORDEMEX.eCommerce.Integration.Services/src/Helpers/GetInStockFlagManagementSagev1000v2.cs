/*
 * Pulls in-stock flags for one warehouse from the Sage 1000 web service and writes each returned
 * item's flag onto the matching product in the eCommerce database. ImportInStockFlag checks that
 * the service is enabled, due and not already running, then records a Running data exchange and
 * calls the service once. Each returned row is validated by FillProductDetails and saved in its
 * own context and transaction. A finally block writes counts, request and response XML and the
 * overall result back to the data exchange and service configuration. MessageLog, inherited from
 * ManagementBase, collects the HTML-formatted messages for the run; it is cleared at the start and
 * again at the end.
 */
using log4net;
using NORDEMEX.Common;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Management;
using static NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v2;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Utils;
using System;
using System.Data.Entity;
using System.Data.Entity.Core;
using System.Linq;
using System.ServiceModel;


namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    class GetInStockFlagManagementSagev1000v2 : ManagementBase
    {
        /// <summary>
        /// Logger named after the declaring type, so entries from this class are grouped under its
        /// full type name.
        /// </summary>
        readonly ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// The repositories created here share the constructor's single context. The product and
        /// filter repositories are replaced for every row inside the import loop, and the exchange
        /// and configuration repositories are replaced again in the finally block.
        /// </summary>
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
        /// Holds the rows from the most recent successful service reply. It is set before the rows
        /// are processed, so a caller can read it after ImportInStockFlag returns, even when some
        /// rows failed.
        /// </summary>
        public ArrayOfGetInStockFlagResponseTypeRowRow[] m_productResponseType { get; set; }

        public GetInStockFlagManagementSagev1000v2(string eCommerceConnectionString)
            : base( eCommerceConnectionString )
        {
            var dbContext = GetNORDEMEXDbContext();

            serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
            dataExchangeRepository = new DataExchangeRepository(dbContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
            productDetailRepository = new ProductDetailRepository( dbContext );
            dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
            systemConfigurationRepository = new SystemConfigurationRepository(dbContext);
        }

        /// <summary>  
        ///     Import product in-stock flags from the warehouse
        /// </summary>  
        /// <param name="warehousecode, warehouse code"></param>  
        /// <returns>Response, result of the import</returns>  
        /// <remarks>Updates the stock availability of products</remarks>  
        public Response ImportInStockFlag(string warehousecode)
        {
            // Starts as failed. Every early exit sets Success to true, and the finally block
            // overwrites it with the run's accumulated result.
            Response response = new Response();
            response.Success = false;

            DataExchange dataExchange = null;
            string sOutputFromECommerce = string.Empty;
            string sInputToECommerce = string.Empty;

            GetInStockFlagType pRequestType = null;
            GetInStockFlagResponseType myFromCustomerResponse = null;

            // Falls back to the configuration's last update time inside the try, and moves to the
            // current time each time a row is saved.
            DateTime latestUpdateDate = new DateTime(1900, 1, 1);
            Boolean result = false;
            String itemcode = "";

            String productID = string.Empty;
            int productstocksuccess = 0;
            int productstockfail = 0;         

            // Clear Messages
            MessageLog.Clear();

            // Only an enabled configuration matching this service type and name lets the import
            // run. With none, the method returns a successful response that carries only the
            // not-enabled message.
            var serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.Trim().ToUpper() == "Sagev1000v2" && sc.ServiceName == "GetInStockFlag");
            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("GetInStockFlag Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("GetInStockFlag Not Enabled. Please check service configuration." + "</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            // A false answer from the schedule check ends the call as a success, without creating
            // a data exchange or contacting the service.
            var bFlag = GetCommonUtils().GetJobRunTime(serviceConfiguration);
            if (!bFlag)
            {
                response.Success = true;
                logger.Info("NotRun - GetInStockFlag Not Due to run yet.");
                MessageLog.AppendLine("NotRun - GetInStockFlag Not Due to run yet." + "</br>");
                response.Message = MessageLog.ToString();

                return response;
            }

            // An existing Running exchange for this configuration blocks overlapping runs unless
            // it is stale. For example, one stamped 25 hours ago fails the one-day test and is
            // deleted so this run proceeds; one stamped 23 hours ago makes the call return "still
            // running".
            var dataExchangeFromDb = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.Running);
            if (dataExchangeFromDb != null)
            {
                if (dataExchangeFromDb.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    dataExchangeRepository.Delete(dataExchangeFromDb);
                }
                else
                {
                    response.Success = true;
                    logger.Info("NotRun - GetInStockFlag still running.");
                    MessageLog.AppendLine("NotRun - GetInStockFlag still running." + "</br>");
                    response.Message = MessageLog.ToString();
                    return response;
                }
            }

            try
            {

                CommonUtils oCommonUtils = GetCommonUtils();

                /*******************************************
                 * Create data exchange and save status -Running
                 * *****************************************/
                latestUpdateDate = serviceConfiguration.LatestServiceUpdateDateTimeStamp;
                // The Running record is saved before the remote call, so a second call arriving
                // during the import hits the guard above and returns without work.
                dataExchange = new DataExchange();
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchange.Status = DataExchangeStatusType.Running;
                dataExchange.FailedAttempts = 0;
                dataExchange.DateTimeStamp = DateTime.Now;

                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();

                Sagev1000v2ServiceIntegration m_sage1000v2ServiceIntegration = GetSagev1000v2Integration();
                ServiceClient serviceClient = null;
                serviceClient = m_sage1000v2ServiceIntegration.GetSage1000v2ServiceReference();
                
                if (serviceClient != null)
                {
                    try
                    {
                        DateTime dtStock = new DateTime(1900, 01, 01);
                        dtStock = oCommonUtils.GetLastUpdateDateServiceConfiguration("GetInStockFlag", "Sagev1000v2");

                        pRequestType = new GetInStockFlagType();
                        pRequestType.WhsCode = warehousecode;

                        // A single request carrying only the warehouse code returns every row for
                        // that warehouse in one reply.
                        myFromCustomerResponse = serviceClient.GetInStockFlag(pRequestType);
                    }
                    catch (FaultException ex)
                    {
                        result = false;
                        sOutputFromECommerce = "";
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + ex.Message);
                        logger.Error("SOAP Message Reason : " + ex.Reason?.ToString());
                        sOutputFromECommerce = "SOAP Error Message : " + ex.Message + " , SOAP Error Reason : " + ex.Reason?.ToString();
                        dataExchange.Status = DataExchangeStatusType.Failed;
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Failed GetInStockFlag request : " + ex);
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetInStockFlag request : " + ex + "</b><br>");
                    }

                    if (myFromCustomerResponse != null)
                    {
                        // Success and result start true once a reply arrives; each row's outcome
                        // is then ANDed into result.
                        response.Success = true;
                        m_productResponseType = myFromCustomerResponse.GetInStockFlagsResult;
                        result = true;
                        foreach (var product in myFromCustomerResponse.GetInStockFlagsResult)
                        {
                            itemcode = product.ItemCode;
                            /**********************************************
                            * Process: Create/Update product details
                           * *********************************************/

                            Boolean bSaved = false;
                            string sOutput = "";
                            bool bValidProduct = false;
                            ManagementProductDetail productDetail = new ManagementProductDetail();
                            //Try to save the data into the database
                            using (var dbContext = GetNORDEMEXDbContext())
                            {
                                // Each row gets its own context and transaction, so a failed row
                                // rolls back only its own changes and rows already committed stay
                                // saved.
                                using (var transaction = dbContext.Database.BeginTransaction())
                                {
                                    //Re-initialize repository due to use of new dbContext from transaction database.BeginTransaction()
                                    productDetailRepository = new ProductDetailRepository(dbContext);
                                    filterTypeRepository = new FilterTypeRepository(dbContext);
                                    filterItemRepository = new FilterItemRepository(dbContext);
                                    productFilterItemRepository = new ProductFilterItemRepository(dbContext);

                                    //Fill Product Stock details
                                    bValidProduct = FillProductDetails(productDetail, product);

                                    // A row that fails validation is neither saved nor counted as
                                    // success or failure. Its transaction is disposed uncommitted,
                                    // and bSaved stays false, so the run's result still becomes
                                    // false.
                                    if (bValidProduct)
                                    {
                                        sOutput = "";

                                        ProductSave oManagementSaveProduct = new ProductSave(ECommerceConnectionString, false);
                                        SaveResult sv = oManagementSaveProduct.UpdateProductStockDetails(productDetail,
                                            productDetailRepository,
                                            filterTypeRepository,
                                            filterItemRepository,
                                            productFilterItemRepository,
                                            ref sOutput);
                                        bSaved = sv.bContinue;

                                        // Messages returned by the save are logged as errors even
                                        // when the save succeeded, then cleared so they are not
                                        // written twice.
                                        if (!string.IsNullOrEmpty(sOutput))
                                        {
                                            MessageLog.AppendLine("<b style='color: red;'>" + sOutput + "</b>");
                                            logger.Error(sOutput);
                                            sOutput = "";
                                        }

                                        if (bSaved)
                                        {
                                            transaction.Commit();
                                            productstocksuccess++;
                                            // Only products whose stored value actually changed
                                            // are added to the comma list. For example, changes to
                                            // products 12 and 40 produce "12,40," with a trailing
                                            // comma.
                                            if(sv.bUpdatedValue)
                                                productID = productID + sv.ProductId.ToString() + ",";
                                        }
                                        else
                                        {
                                            transaction.Rollback();
                                            MessageLog.AppendLine("<b style='color: red;'>" + sOutput + "</b><br>");
                                            MessageLog.AppendLine("<b style='color: red;'>Failed to update Available Stock  :" + product.ItemCode + "</b><br>");
                                            logger.Error("Failed to update Available Stock  :" + product.ItemCode);
                                            productstockfail++;
                                        }
                                    }

                                }
                            }
                            // The latest update time moves forward only for saved rows. If nothing
                            // saves, it keeps the configuration's previous timestamp.
                            if (bSaved)
                            {
                                latestUpdateDate = DateTime.Now;
                            }
                            
                            // One failed or invalid row makes the whole run unsuccessful, but the
                            // remaining rows are still processed.
                            result &= bSaved;
                        }
                        //Update Stock Count
                        if (productstocksuccess > 0 && !string.IsNullOrEmpty(productID))
                        {
                            var dbContext = GetNORDEMEXDbContext();
                            systemConfigurationRepository = new SystemConfigurationRepository(dbContext);

                            result &= GetCommonUtils().UpdateWebData(ref MessageLog, productID, true, true);
                        }

                    }
                    else
                    {
                        result = false;
                        logger.Error("Failed GetInStockFlag request. Reply is null. ");
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetInStockFlag request. Reply is null.</b><br>");

                    }

                }
                else
                {
                    result = false;
                    MessageLog.AppendLine("<b style='color: red;'>Failed to get the Sage Service Reference. Please contact the administrator.</b><br>");
                    logger.Error("Failed to get the Sage Service Reference. Please contact the administrator. ");
                }

            }
            catch (Exception ex)
            {
                result = false;
                logger.Error("ERROR PRODUCT " + itemcode + " Exception :  " + ex.GetException());
                MessageLog.AppendLine("<b style='color: red;'>ERROR PRODUCT " + itemcode + " Exception : " + ex.GetException() + "</b><br>");
            }
            finally
            {
                /*************************************
                  * Update Service Configuration and data exchange status
                  * ***********************************/
                var dbContext = GetNORDEMEXDbContext();
                dataExchangeRepository = new DataExchangeRepository(dbContext);
                dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
                serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
                dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
                systemConfigurationRepository = new SystemConfigurationRepository(dbContext);

                String testMessageLog = String.Empty;
                // For example, three rows with two saved and one failing produce "updated :2" and
                // "failed :1". Invalid rows appear in neither count.
                testMessageLog += "------ Summary -------<br>";
                testMessageLog += "<b style='color: green;'>Number of product stocks updated :" + productstocksuccess.ToString() + "</b><br>";   
                testMessageLog += "<b style='color: red;'>Number of product stocks failed to be updated :" + productstockfail.ToString() + "</b><br>";
                
                MessageLog.AppendLine(testMessageLog);
                // The extra hint line goes only into the summary returned to the caller, not into
                // MessageLog.
                testMessageLog += "Please check data exchange records for more details.<br>";
                response.SummaryMessage = testMessageLog;

                CommonUtils oCommonUtils = GetCommonUtils();

                // Request and reply are stored as XML on the exchange. When either is missing, the
                // earlier string value is kept, which is empty or the fault text.
                if (pRequestType != null)
                {
                    sInputToECommerce = oCommonUtils.ObjectToXmlString(pRequestType);
                }

                if (myFromCustomerResponse != null)
                {
                    sOutputFromECommerce = oCommonUtils.ObjectToXmlString(myFromCustomerResponse);
                }

                try
                {
                    // The exchange records only updates and failures, because this import never
                    // adds or deletes products.
                    dataExchange.Added = 0;
                    dataExchange.Updated = productstocksuccess;
                    dataExchange.Deleted = 0;
                    dataExchange.Failed = productstockfail;

                    // A copy of the log is passed by reference. If the callee changes it, the new
                    // text is appended to MessageLog and logged as an error.
                    String testmessagelogtemp = MessageLog.ToString();

                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(
                       result,
                       serviceConfiguration,
                       sInputToECommerce,
                       sOutputFromECommerce,
                       startDate, latestUpdateDate,
                       dataExchange,
                       ref testmessagelogtemp,
                       dataExchangeRepository,
                       dataExchangeAuditRepository,
                       serviceConfigurationRepository,
                       dataExchangeMessageRepository,
                       systemConfigurationRepository,
                       true);

                    if (MessageLog.ToString() != testmessagelogtemp)
                    {
                        MessageLog.AppendLine(testmessagelogtemp);
                        logger.Error(testmessagelogtemp);
                    }

                }
                catch (EntityException ex)
                {
                    logger.Error("Database operation failed : " + ex);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + ex + "</b></br>");
                    response.Success = false;
                }

                // The final success flag comes from the accumulated result, so it replaces the
                // false set by the database error handler above.
                response.Success = result;
                response.Message = MessageLog.ToString();

                //Clear this variable after functions has ended.
                MessageLog.Clear();
            }

            return response;
            
        }

        #region FillProductDetails
        /// <summary>  
        ///     Update product stock availability
        /// </summary>  
        /// <param name="productDetail, ProductDetail"></param>  
        /// <param name="sageProductDetail, Sage ProductType"></param>  
        /// <returns>Boolean, Boolean value</returns>  
        /// <remarks>updates all product stock availability details</remarks>  
        private bool FillProductDetails(ManagementProductDetail productDetail, ArrayOfGetInStockFlagResponseTypeRowRow sageProductDetail)
        {

            // Both checks run independently, so a row missing both the item code and the stock
            // flag reports both problems before returning false.
            Boolean bResult = true;
            try
            { 
                //1. Populate product details like code
                //Populate the existing Product Code
                if (!string.IsNullOrEmpty(sageProductDetail.ItemCode))
                    productDetail.ProductDetailCode = sageProductDetail.ItemCode.Trim();
                else
                {
                    bResult = false;
                    MessageLog.AppendLine("<b style='color: red;'>Item Code can not be empty : " + sageProductDetail.ItemCode + "</b><br>");
                    logger.Error("Item Code can not be empty : " + sageProductDetail.ItemCode);
                }

                //1. Populate product details - InStock
                //Populate the Product InStock
                if (!string.IsNullOrEmpty(sageProductDetail.InStock))
                    productDetail.ProductDetailStockAvailableFlag = sageProductDetail.InStock.Trim();
                else
                {
                    bResult = false;
                    MessageLog.AppendLine("<b style='color: red;'>In Stock can not be empty : " + sageProductDetail.ItemCode + "</b><br>");
                    logger.Error("In Stock can not be empty : " + sageProductDetail.ItemCode);
                }

            }
            catch (Exception ex)
            {
				// Any exception while reading the row marks it invalid, so the caller skips the
				// save for that row.
				bResult = false;
                MessageLog.AppendLine("<b style='color: red;'>Failed to get Product Code &  InStock : " + sageProductDetail.ItemCode + " " + ex + "</b><br>");
                logger.Error("Failed to get Product Code &  InStock : " + sageProductDetail.ItemCode + " " + ex);
            }

            return bResult;
        }
        #endregion

        public class Data
        {
            public string display { get; set; }
            public string Slug { get; set; }
        }
    }
}
