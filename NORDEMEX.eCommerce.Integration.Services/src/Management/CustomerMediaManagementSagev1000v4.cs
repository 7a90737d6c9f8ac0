/*
 * Imports customer media rows from a Sage 1000 web service into the eCommerce database, committing
 * each row in its own transaction. ImportCustomerMedia first checks for an enabled service
 * configuration, that the job is due, and that no recent run is still marked Started. It then
 * records a DataExchange and calls GetCustomerMedia. For each returned row, FillCustomerMediaData
 * resolves product and account ids before CustomerMediaSave stores it. In a finally block, the
 * counts, the latest row date and the serialised SOAP request and reply go back through
 * CommonUtils, and the shared MessageLog becomes the response message.
 */
using System;
using System.Linq;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Repositories;
using AutoMapper;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using System.Reflection;
using System.Data.Entity;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v4;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    class CustomerMediaManagementSagev1000v4 : ManagementBase
    {
        readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region Private Declarations

        /// <summary>
        /// These repositories are replaced several times during an import, and each phase uses its
        /// own DbContext. The media, customer media, account and product detail repositories are
        /// set only inside the row loop, bound to that row's context.
        /// </summary>
        private IMediaLibrarysRepository mediaLibrarysRepository { get; set; }
        private ICustomerMediaRepository customerMediaRepository { get; set; }
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private IAccountRepository accountRepository { get; set; }
        private IProductDetailRepository productDetailRepository { get; set; }

        #endregion
        #region Members
        /// <summary>
        /// Holds every row of the most recent non-null GetCustomerMedia reply. It is assigned
        /// before the rows are processed, so it also keeps rows that later fail.
        /// </summary>
        public ArrayOfGetCustomerMediaResponseTypeRowRow[] m_customerMediaResponseType { get; set; }
        #endregion




        /// <summary>
        /// Binds the exchange, audit, configuration and message repositories to one context, which
        /// serves the pre-run checks. The row repositories stay unset until an import reaches its
        /// rows.
        /// </summary>
        public CustomerMediaManagementSagev1000v4(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            NORDEMEXDbContext dbContext = GetNORDEMEXDbContext();
            this.dataExchangeRepository = new DataExchangeRepository(dbContext);
            this.dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
            this.serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
            this.dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
        }

        /// <summary>
        /// fromDate, when given, replaces the stored last-update date as the start point, and
        /// customer is sent as CustomerCode. Success is true on the "not enabled", "not due" and
        /// "still running" early exits. Otherwise it ends equal to bSuccess.
        /// </summary>
        public Helpers.Response ImportCustomerMedia(DateTime? fromDate, string customer)
        {
        
           Helpers.Response response = new Helpers.Response();
           response.Success = false;

           DataExchange dataExchange = null;

            string soapRequest = string.Empty;
            string soapResult = string.Empty;
            GetCustomerMediaType request = null;
            GetCustomerMediaResponseType reply = null;
            // Default watermark. The try block replaces it with the configuration's
            // LatestServiceUpdateDateTimeStamp, and only rows that save successfully move it
            // forward.
            DateTime latestModifiedDate = new DateTime(1900, 1, 1);
            bool bSuccess = false;
 
            int ntotalAdded = 0, ntotalUpdated = 0, ntotalFail = 0;

            // Clears the log first so that text from an earlier call on this instance does not
            // reach this response.
            MessageLog.Clear();

            var serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "Sagev1000v4" && sc.ServiceName == "ImportCustomerMedia");

            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("ImportCustomerMedia Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("ImportCustomerMedia Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            // A false result ends the call as a successful no-op, before any DataExchange record
            // is created.
            Boolean JobDueTorun = GetCommonUtils().GetJobRunTime(serviceConfiguration);
            if (!JobDueTorun)
            {
                response.Success = true;
                logger.Info("NotRun - ImportCustomerMedia Not Due to run yet.");
                MessageLog.AppendLine("NotRun - ImportCustomerMedia Not Due to run yet.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            // A Started exchange for this configuration means a run is in progress. A record older
            // than one day is treated as abandoned: it is deleted and this run continues. A newer
            // record makes this call return without importing. For example, a record stamped 25
            // hours ago is removed, while one stamped 3 hours ago blocks the run.
            DataExchange DbDataExchange = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.Started);
            if (DbDataExchange != null) 
            {
                if (DbDataExchange.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    dataExchangeRepository.Delete(DbDataExchange);
                    dataExchangeRepository.SaveChanges();
                }
                else
                {
                    response.Success = true;
                    logger.Info("NotRun - ImportCustomerMedia still running.");
                    MessageLog.AppendLine("NotRun - ImportCustomerMedia still running.</br>");
                    response.Message = MessageLog.ToString();
                    return response;
                }
            }



            try
            {
                //  get the last updated time
                latestModifiedDate = serviceConfiguration.LatestServiceUpdateDateTimeStamp;
                //  log data exchange
                dataExchange = new DataExchange();

                NORDEMEXDbContext xdbContext = GetNORDEMEXDbContext();

                // The new DataExchange is added through a repository on a fresh context, not the
                // one used for the checks above.
                dataExchangeRepository = new DataExchangeRepository(xdbContext);

                GetCommonUtils().InitializeDataExchange(dataExchange, "ImportCustomerMedia", "Sagev1000v4");
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;

                // Saving before the service call means the exchange row exists even if the call or
                // row processing later throws. The finally block then fills in its counts.
                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();
                //  call ServiceClient
                Helpers.Sagev1000v4ServiceIntegration sagev1000IntegrationClass = GetSagev1000v4Integration();
                ServiceClient client = null;
                // A null client skips the request entirely and marks the run unsuccessful.
                client = sagev1000IntegrationClass.GetSage1000v4ServiceReference();

                if (client != null)
                {

                    try
                    {
                        DateTime fromSchedluedDate = new DateTime(1900, 1, 1);
                        if (!fromDate.HasValue)
                        {
                            // With no explicit date, the start point is the stored last-update
                            // date for this service and type.
                            fromSchedluedDate = GetCommonUtils().GetLastUpdateDateServiceConfiguration("ImportCustomerMedia", "Sagev1000v4");
                        }
                        else
                        {
                            fromSchedluedDate = fromDate.Value;
                        }

                        // UpdateDate has no separators in the time part. For example, 14:05:09.250
                        // becomes "140509.250" after the date.
                        request = new GetCustomerMediaType
                        {
                            UpdateDate=  fromSchedluedDate.ToString("yyyy-MM-dd HHmmss.fff"),
                            CustomerCode = customer
                        };
                

                        reply = client.GetCustomerMedia(request);
                      
                        
                
                    }
                    catch (System.ServiceModel.FaultException softException)
                    {
                        bSuccess = false;
                        soapResult = "";
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + softException.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + softException.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + softException.Message);
                        logger.Error("SOAP Message Reason : " + softException.Reason?.ToString());
                        soapResult = "SOAP Error Message : " + softException.Message + " , SOAP Error Reason : " + softException.Reason?.ToString();
                        dataExchange.Status = DataExchangeStatusType.Failed;
                    }
                    catch (Exception ex)
                    {
                        // Other exceptions are only logged here. reply stays null, so the
                        // null-reply branch below records the failure.
                        logger.Error("Failed GetCustomerMedia request. " + ex?.ToString());
                        MessageLog.AppendLine("<b style='color: red;'> Failed GetCustomerMedia request." + ex?.ToString() + "</b><br>");
                    }

                    Sagev1000v4Integration sagev1000v4Integration = new Sagev1000v4Integration(ECommerceConnectionString);

                    if (reply !=null)
                    {
                        response.Success = true;

                        m_customerMediaResponseType = reply.GetCustomerMediaResult;
                        bSuccess = true;
                        // Each row is handled independently with its own DbContext and
                        // transaction. An exception in one row is caught and logged, and the loop
                        // continues.
                        foreach (var Item in reply.GetCustomerMediaResult)
                        {
                            bool bCustomerMediaLoaded = false;
                            bool bcontinue = false;
                            try
                            {
                                CommonClasses.ManagementCustomerMedia customerMedia = null;

                                using (NORDEMEXDbContext dbContext = GetNORDEMEXDbContext())
                                {
                                    using (DbContextTransaction transaction = dbContext.Database.BeginTransaction())
                                    {
                                        // The row repositories share this row's context, so writes
                                        // made through them fall inside the transaction begun
                                        // above.
                                        mediaLibrarysRepository = new MediaLibrarysRepository(dbContext);
                                        customerMediaRepository = new CustomerMediaRepository(dbContext);
                                        accountRepository = new AccountRepository(dbContext);
                                        productDetailRepository = new ProductDetailRepository(dbContext);
                                        customerMedia = new CommonClasses.ManagementCustomerMedia();
                                        // FillCustomerMediaData reads the product and account
                                        // repositories assigned just above, so those assignments
                                        // must stay before this call.
                                        bCustomerMediaLoaded = FillCustomerMediaData(customerMedia, Item);


                                        if (bCustomerMediaLoaded)
                                        {
                                            string sageErrorMessage = "";

                                            CustomerMediaSave customerMediaSave = new CustomerMediaSave(ECommerceConnectionString);
                                            // Errors come back through the ref message. bContinue
                                            // decides between commit and rollback, and bAddedValue
                                            // or bUpdatedValue picks which counter rises.
                                            CommonClasses.SaveResult processCustomerMediaSaveResult = customerMediaSave.SaveCustomerMediaDetails(customerMedia, mediaLibrarysRepository, customerMediaRepository, ref sageErrorMessage);
                                            if (!string.IsNullOrEmpty(sageErrorMessage))
                                            {
                                                MessageLog.AppendLine("<b style='color: red;'>" + sageErrorMessage + "</b>");
                                                logger.Error(sageErrorMessage);
                                                sageErrorMessage = "";
                                            }
                                            bcontinue = processCustomerMediaSaveResult.bContinue;

                                            // If bContinue is true but neither flag is set, Commit
                                            // is never called and no counter changes. The
                                            // transaction is then disposed uncommitted.
                                            if (bcontinue)
                                            {        
                                                if (processCustomerMediaSaveResult.bAddedValue)
                                                {
                                                    transaction.Commit();
                                                    ntotalAdded++;
                                                }
                                                else if (processCustomerMediaSaveResult.bUpdatedValue)
                                                {
                                                    transaction.Commit();
                                                    ntotalUpdated++;
                                                }

                                            }
                                            else
                                            {
                                                transaction.Rollback();
                                                MessageLog.AppendLine("<b style='color: red;'>Failed to add/update Customer Media :" + Item.ProductCode + "</b><br>");
                                                logger.Error("Failed to add/update Customer Media :" + Item.ProductCode);
                                                ntotalFail++;
                                            }
                                        }
                                        else
                                        {
                                            logger.Error("Failed to fill custmer media data"  + Item.ProductCode);
                                            transaction.Rollback();
                                            MessageLog.AppendLine("<b style='color: red;'>Failed to fill custmer media data" + Item.ProductCode + "</b><br>");
                                            ntotalFail++;
                                        }


                                    }

                                }

                                // The watermark moves forward to a successful row's
                                // ModifiedDate when that date parses and is later.
                                if (bcontinue)
                                {
                                    DateTime rowModifiedDate;
                                    // TryParse uses the current thread culture, so which
                                    // ModifiedDate formats are accepted depends on the server
                                    // locale. An unparsable value leaves the watermark unchanged.
                                    if (DateTime.TryParse(Item.ModifiedDate, out rowModifiedDate) && rowModifiedDate > latestModifiedDate)
                                        latestModifiedDate = rowModifiedDate;

                                }


                                // Only fill failures clear bSuccess here. A row that fills but
                                // fails to save raises ntotalFail yet leaves bSuccess true. For
                                // example, one fill failure among ten rows makes the whole run
                                // unsuccessful.
                                bSuccess = bSuccess & bCustomerMediaLoaded;
                            }
                            catch (Exception Ex)
                            {
                                // An exception in a row, including one from the save or commit,
                                // makes the run unsuccessful but is not counted in ntotalFail.
                                bSuccess = false;
                                MessageLog.AppendLine("<b style='color: red;'>Failed to add/update custmer media :" + Item.ProductCode + Ex?.ToString()+"</b><br>");
                                logger.Error("Failed to add/update custmer media " + Item.ProductCode+ " Exception : " + Ex?.ToString());
                            }

               
                        }
                    }
                    else
                    {
                        bSuccess = false;
                        MessageLog.AppendLine("<b style='color: red;'>Failed ImportCustomerMedia request. Reply is null. </b><br>");
                        logger.Error("Failed ImportCustomerMedia request. Reply is null. ");
                        
                    }

                }
                else
                {
                    bSuccess = false;
                    MessageLog.AppendLine("<b style='color: red;'>Failed to get the Sage Service Reference. Please contact the administrator.</b><br>");
                    logger.Error("Failed to get the Sage Service Reference. Please contact the administrator. ");
                }
            }
            catch (Exception ex)
            {
                // Outer failures, such as creating or saving the DataExchange, make the run
                // unsuccessful. The counters keep whatever rows had finished.
                bSuccess = false;
                MessageLog.AppendLine("<b style='color: red;'> " + ex?.ToString() + "</b><br>");
                logger.Error("Exception :  " + ex?.ToString());
            }
            finally
            {

                // The final update runs on a new context with new repositories instead of any
                // context used earlier in the run.
                NORDEMEXDbContext dbContext = GetNORDEMEXDbContext();
                dataExchangeRepository = new DataExchangeRepository(dbContext);
                dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
                serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
                dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);

                //  format the email response

                string sSummary = string.Empty;
                sSummary += "------ Summary -------<br>";
                sSummary += "<b style='color: green;'>Number of new customerMedias imported :" + ntotalAdded.ToString() + "</b><br>";
                sSummary += "<b style='color: green;'>Number of customerMedias updated :" + ntotalUpdated.ToString() + "</b><br>";
                sSummary += "<b style='color: red;'>Number of customerMedias failed to be imported :" + ntotalFail.ToString() + "</b><br>";

                // The summary goes into MessageLog before the closing line is added, so only
                // SummaryMessage carries the pointer to the data exchange records.
                MessageLog.AppendLine(sSummary);

                sSummary += "Please check data exchange records for more details.<br>";

                response.SummaryMessage = sSummary;

                //  serialise the soap call for logging
                NORDEMEX.eCommerce.Integration.Services.Helpers.CommonUtils CommonUtils = GetCommonUtils();

                // Request and reply are serialised to XML only when they exist.
                if (request != null)
                {
                    soapRequest = CommonUtils.ObjectToXmlString(request);
                }

                if (reply != null)
                {
                    soapResult = CommonUtils.ObjectToXmlString(reply);
                }


             #region   UPDATE CONFIGURATION
                try
                {
                    //  upate the data exchange
                    dataExchange.Added = ntotalAdded;
                    dataExchange.Updated = ntotalUpdated;
                    dataExchange.Deleted = 0;
                    dataExchange.Failed = ntotalFail;

                    // UpdateSystemConfigurationAndDataExchange receives the success flag, the
                    // watermark, the exchange counts and the SOAP text, and may rewrite sMessage
                    // through ref. A changed message is appended to MessageLog and logged as an
                    // error.
                    string sMessage = MessageLog.ToString();
                    //  internal procedure to update configuration logs
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(
                        bSuccess, serviceConfiguration, soapRequest, soapResult, startDate, latestModifiedDate, dataExchange, ref sMessage, 
                        dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository);

                    if (MessageLog.ToString() != sMessage )
                    {
                        MessageLog.AppendLine(sMessage);
                        logger.Error(sMessage);
                       }
                }
                catch (System.Data.Entity.Core.EntityException entityEx)
                {
                    logger.Error("Database operation failed : " + entityEx?.ToString());
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + entityEx?.ToString() + "</b></br>");
                    response.Success = false;
                }
             #endregion
                
                response.Success = bSuccess;
                response.Message = MessageLog.ToString();
                // Clearing after the copy leaves MessageLog empty for the next call on this
                // instance.
                MessageLog.Clear();
           }

          return response;

        }



        /// <summary>
        /// Copies one Sage row into customerMedia and resolves its ids. ProductCode must match a
        /// ProductDetail SKU and CustomerCode an Account code, both compared trimmed and
        /// case-insensitively, and MediaType must be non-empty. Every check runs even after an
        /// earlier one fails, so all problems for the row are reported together. MediaUrl and
        /// UpdateType are copied unchecked. Returns false if any check fails or an exception
        /// occurs, and only then writes the reasons to MessageLog and the log.
        /// </summary>
        private bool FillCustomerMediaData(CommonClasses.ManagementCustomerMedia customerMedia, ArrayOfGetCustomerMediaResponseTypeRowRow SageMedia)
        {
            bool bCustomerMediaLoaded = true;

            string sageErrorMessage = "";

            try
            {
                if (!string.IsNullOrEmpty(SageMedia.ProductCode))
                {
                    customerMedia.ProductCode = SageMedia.ProductCode.Trim();

                    // If several SKUs match after trimming and lowering, FirstOrDefault picks one
                    // of them.
                    ProductDetail productDetail = productDetailRepository.Query.Where(s => s.ProductDetailSKUCode.Trim().ToLower() == SageMedia.ProductCode.Trim().ToLower()).FirstOrDefault();
                    if (productDetail == null)
                    {
                        sageErrorMessage += "<b>Failed to fill basic CustomerMedia information. ProductDetailSKUCode can found : " + SageMedia.ProductCode + ". </b>";
                        bCustomerMediaLoaded = false;
                    }
                    else
                    {
                        customerMedia.ProductDetailId = productDetail.Id;
                    }
                    
                }
                else
                {
                    sageErrorMessage += "<b>Failed to fill basic CustomerMedia information. ProductCode can not be empty.</b>";
                    bCustomerMediaLoaded = false;
                }




                if (!string.IsNullOrEmpty(SageMedia.CustomerCode))
                {
                    customerMedia.CustomerCode = SageMedia.CustomerCode.Trim();
                    Account customerAccount = accountRepository.Query.Where(s => s.AccountCode.Trim().ToLower() == SageMedia.CustomerCode.Trim().ToLower()).FirstOrDefault();
                    if (customerAccount == null)
                    {
                        sageErrorMessage += "<b>Failed to fill basic CustomerMedia information. AccountCode can found : " + SageMedia.CustomerCode + ". </b>";
                        bCustomerMediaLoaded = false;
                    }
                    else
                    {
                        customerMedia.AccountId = customerAccount.Id;
                    }
                }
                else
                {
                    sageErrorMessage += "<b>Failed to fill basic CustomerMedia information. CustomerCode can not be empty.</b>";
                    bCustomerMediaLoaded = false;
                }



                if (!string.IsNullOrEmpty(SageMedia.MediaType))
                {
                    customerMedia.MediaType = SageMedia.MediaType.Trim();
                }
                else
                {
                    sageErrorMessage += "<b>Failed to fill basic CustomerMedia information. MediaType can not be empty : ProductCode : " + SageMedia.ProductCode + ".</b>";
                    bCustomerMediaLoaded = false;
                }
                customerMedia.MediaURL = SageMedia.MediaUrl;
                customerMedia.UpdateType = SageMedia.UpdateType;
                
                
                            
            }
            catch (Exception Ex)
            {

                // An exception still leaves any fields already copied on customerMedia. The caller
                // then rolls back because the result is false.
                bCustomerMediaLoaded = false;
                sageErrorMessage += "Failed to fill FillCustomerMediaData : " + SageMedia.ProductCode + " " + Ex?.ToString();
            }
            finally
            {
                if (!bCustomerMediaLoaded)
                {
                    MessageLog.AppendLine("<b style='color: red;'>" + sageErrorMessage + "</b>");
                    logger.Error(sageErrorMessage);
                }

            }

            return bCustomerMediaLoaded;



        }
    }
}
