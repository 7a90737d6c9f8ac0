/*
 * Imports customer media rows from a Sage 1000 v3 service into the eCommerce database and records
 * each run. ImportCustomerMedia first checks the service configuration, the run interval and any
 * job still marked Running. It then saves a DataExchange record, asks Sage for rows changed since
 * a date, and stores each row in its own transaction through FillCustomerMediaData and
 * CustomerMediaSave. FillCustomerMediaData reads through repositories that ImportCustomerMedia
 * binds to each row's context, so it relies on that binding being done first. Counters, the shared
 * MessageLog and the latest saved ModifiedDate feed a finally block that writes the summary, the
 * request and reply XML and the new timestamp through CommonUtils.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v3;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// Runs the Sage 1000 v3 customer media import on top of ManagementBase, which supplies the
    /// database contexts, CommonUtils, MessageLog and the connection string.
    /// </summary>
    internal class CustomerMediaManagementSagev1000v3 : ManagementBase
    {
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The media, customer media, account and product detail repositories are not set by the
        /// constructor; ImportCustomerMedia reassigns them to a fresh context for every row before
        /// they are read.
        /// </summary>
        private IMediaLibrarysRepository mediaLibrarysRepository { get; set; }
        private ICustomerMediaRepository customerMediaRepository { get; set; }
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private IAccountRepository accountRepository { get; set; }
        private IProductDetailRepository productDetailRepository { get; set; }

        /// <summary>
        /// Holds the rows of the most recent Sage reply; it is set only when a reply arrives, so
        /// after a failed request it keeps whatever an earlier call left there.
        /// </summary>
        public ArrayOfGetCustomerMediaResponseTypeRowRow[] m_customerMediaResponseType { get; set; }

        /// <summary>
        /// Binds the four logging and configuration repositories to one shared context; the finally
        /// block of ImportCustomerMedia replaces them with repositories on a new context.
        /// </summary>
        public CustomerMediaManagementSagev1000v3(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            //-- Assign local connection to NORDEMEX and Message log repository

            var context = GetNORDEMEXDbContext();

            dataExchangeRepository = new DataExchangeRepository(context);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(context);
            serviceConfigurationRepository = new ServiceConfigurationRepository(context);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(context);
        }

        /// <summary>
        /// When fromDate is null, the request date comes from the stored last update date for this
        /// service; customer is passed through unchanged as the Sage CustomerCode filter.
        /// </summary>
        public Response ImportCustomerMedia(DateTime? fromDate, string customer)
        {
            //-- Initialise Response : DTO

            Response result = new Response();
            // Success starts false and is set to true on each early exit, so a disabled, not-due
            // or already-running job does not show up as a failure; after a real run the finally
            // block replaces it with SageResult.
            result.Success = false;

            //-- NORDEMEX Variables

            DataExchange dataExchange = null;
            string strResponseXMLMessage = String.Empty;
            string strRequestXMLMessage = String.Empty;

            //-- Sage Variables

            GetCustomerMediaType request = null;
            GetCustomerMediaResponseType reply = null;

            // This 1900 value is replaced by the configuration's timestamp inside the try block,
            // and after that it only moves forward to later ModifiedDates.
            DateTime latestDateTimeStamp = new DateTime(1900, 01, 01);

            // SageResult becomes the final Success and is passed to
            // UpdateSystemConfigurationAndDataExchange as the overall outcome of the run.
            bool SageResult = false;

            // These counters go into the summary text and into the Added, Updated and Failed
            // fields of the DataExchange record.
            int numberOfNewRecords = 0;
            int numberOfUpdatedRecords = 0;
            int numberOfFailedRecords = 0;

            // MessageLog is shared state on the instance, so it is cleared here so that text from
            // an earlier call does not reach this result.
            MessageLog.Clear();

            //-- Get Service Configuration

            ServiceConfiguration serviceConfiguration = ((ServiceConfigurationRepository)serviceConfigurationRepository)
                                            .Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "Sagev1000v3" && sc.ServiceName == "ImportCustomerMedia");

            // A missing or disabled configuration returns at once with no DataExchange record
            // written and the reason in Message.
            if (serviceConfiguration == null)
            {
                result.Success = true;
                logger.Info("ImportCustomerMedia Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("ImportCustomerMedia Not Enabled. Please check service configuration.</br>");
                result.Message = MessageLog.ToString();
                return result;
            }

            //-- Check JobRunTime interval

            bool blnRunJob = GetCommonUtils().GetJobRunTime(serviceConfiguration);
            // GetJobRunTime decides from the configuration whether the interval has passed; if it
            // has not, the call returns without touching Sage or the database.
            if (!blnRunJob)
            {
                result.Success = true;
                logger.Info("NotRun - ImportCustomerMedia Not Due to run yet.");
                MessageLog.AppendLine("NotRun - ImportCustomerMedia Not Due to run yet.</br>");
                result.Message = MessageLog.ToString();
                return result;
            }

            //-- Check if other jobs are currently running or if previous job run was stopped

            DataExchange existingDataExchange = ((DataExchangeRepository)dataExchangeRepository)
                .Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id &&
                d.Status == DataExchangeStatusType.Running);

            // A Running record older than one day is taken as a stopped run and deleted so this
            // run can go ahead; for example, one stamped 25 hours ago is removed, while one
            // stamped 23 hours ago makes this call return without running.
            if (existingDataExchange != null)
            {
                if (existingDataExchange.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    dataExchangeRepository.Delete(existingDataExchange);
                    dataExchangeRepository.SaveChanges();
                }
                else
                {
                    result.Success = true;
                    logger.Info("NotRun - ImportCustomerMedia still running.");
                    MessageLog.AppendLine("NotRun - ImportCustomerMedia still running.</br>");
                    result.Message = MessageLog.ToString();
                    return result;
                }
            }

            try
            {
                //-- Save SystemConfiguration Timestamp

                latestDateTimeStamp = serviceConfiguration.LatestServiceUpdateDateTimeStamp;

                //-- Log DataExchange

                dataExchange = new DataExchange();
                // A new context is used for this run's DataExchange record instead of the one
                // built in the constructor.
                var context = GetNORDEMEXDbContext();
                dataExchangeRepository = new DataExchangeRepository(context);
                GetCommonUtils().InitializeDataExchange(dataExchange, "ImportCustomerMedia"
                    , "Sagev1000v3");
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;

                dataExchangeRepository.Add(dataExchange);
                // The record is saved before Sage is called so it exists even if the request
                // fails; the finally block later fills in counts on this same object.
                dataExchangeRepository.SaveChanges();

                //-- Get Sage Service Reference

                Sagev1000v3ServiceIntegration sageServiceIntegration = GetSagev1000v3Integration();
                ServiceClient loServiceClient = null;
                // A null client skips the whole request and is reported in the else branch at the
                // end of the try block.
                loServiceClient = sageServiceIntegration.GetSage1000v3ServiceReference();

                if (loServiceClient != null)
                {
                    try
                    {
                        //-- Update datetimestamp
                        DateTime strLatestUpdateDate = new DateTime(1900, 01, 01);
                        // An explicit fromDate always wins over the stored date, which lets a
                        // caller request an earlier window again.
                        if (!fromDate.HasValue)
                        {
                            strLatestUpdateDate = GetCommonUtils().GetLastUpdateDateServiceConfiguration("ImportCustomerMedia",
                                "Sagev1000v3");
                        }
                        else
                        {
                            strLatestUpdateDate = fromDate.Value;
                        }

                        // UpdateDate is sent as year-month-day, a space, then hours, minutes and
                        // seconds with no separators, and milliseconds after a dot.
                        request = new GetCustomerMediaType()
                        {
                            UpdateDate = strLatestUpdateDate.ToString("yyyy-MM-dd HHmmss.fff"),
                            CustomerCode = customer
                        };

                        reply = loServiceClient.GetCustomerMedia(request);
                    }
                    catch (System.ServiceModel.FaultException se)
                    {
                        SageResult = false;
                        strResponseXMLMessage = "";
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + se.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + se.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + se.Message);
                        logger.Error("SOAP Message Reason : " + se.Reason?.ToString());
                        strResponseXMLMessage = "SOAP Error Message : " + se.Message + " , SOAP Error Reason : " + se.Reason?.ToString();

                        dataExchange.Status = DataExchangeStatusType.Error;
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Failed GetCustomerMedia request. " + ex);
                        MessageLog.AppendLine("<b style='color: red;'> Failed GetCustomerMedia request." + ex + "</b><br>");
                    }

                    Sagev1000v3Integration oSage1000v3Integration = new Sagev1000v3Integration(ECommerceConnectionString);

                    //-- Handle  Reply messages

                    if (reply != null)
                    {
                        // A reply counts as success at first, and each row below can then clear
                        // SageResult.
                        result.Success = true;
                        m_customerMediaResponseType = reply.GetCustomerMediaResult;
                        SageResult = true;

                        // Each row is handled on its own, and an exception in one row is caught
                        // inside the loop so the following rows are still processed.
                        foreach (ArrayOfGetCustomerMediaResponseTypeRowRow ovrResultRow in reply.GetCustomerMediaResult)
                        {
                            bool ReturnSageValue = false;
                            bool BoolValue = false;

                            try
                            {
                                CommonClasses.ManagementCustomerMedia customerMedia = null;

                                // Every row gets its own context and transaction, so a rollback
                                // undoes only that row's changes.
                                using (var con = GetNORDEMEXDbContext())
                                {
                                    using (var transaction = con.Database.BeginTransaction())
                                    {
                                        // These assignments must come before
                                        // FillCustomerMediaData, which looks up product details
                                        // and accounts through these repositories.
                                        mediaLibrarysRepository = new MediaLibrarysRepository(con);
                                        customerMediaRepository = new CustomerMediaRepository(con);
                                        accountRepository = new AccountRepository(con);
                                        productDetailRepository = new ProductDetailRepository(con);

                                        customerMedia = new CommonClasses.ManagementCustomerMedia();

                                        // Returns false when a code is empty or unknown or
                                        // MediaType is empty; nothing is saved then and the row
                                        // counts as failed.
                                        ReturnSageValue = FillCustomerMediaData(customerMedia, ovrResultRow);
                                        if (ReturnSageValue)
                                        {
                                            string strErrMsg = "";
                                            CustomerMediaSave saveCustomerMedia = new CustomerMediaSave(ECommerceConnectionString);
                                            // CustomerMediaSave reports through bContinue,
                                            // bAddedValue and bUpdatedValue, and through
                                            // strErrMsg, which is passed by ref and may be filled
                                            // even when the save continues.
                                            CommonClasses.SaveResult result_for_saveCustomerMedia = saveCustomerMedia.SaveCustomerMediaDetails(customerMedia, mediaLibrarysRepository, customerMediaRepository
                                                         , ref strErrMsg);

                                            if (!String.IsNullOrEmpty(strErrMsg))
                                            {
                                                MessageLog.AppendLine("<b style='color: red;'>" + strErrMsg + "</b>");
                                                logger.Error(strErrMsg);
                                                strErrMsg = "";
                                            }

                                            BoolValue = result_for_saveCustomerMedia.bContinue;
                                            // When bContinue is true but neither flag is set, the
                                            // transaction is not committed and no counter changes.
                                            if (BoolValue)
                                            {
                                                if (result_for_saveCustomerMedia.bAddedValue)
                                                {
                                                    transaction.Commit();
                                                    numberOfNewRecords = numberOfNewRecords + 1;
                                                }
                                                else if (result_for_saveCustomerMedia.bUpdatedValue)
                                                {
                                                    transaction.Commit();
                                                    numberOfUpdatedRecords = numberOfUpdatedRecords + 1;
                                                }
                                            }
                                            else
                                            {
                                                // A save that reports bContinue as false is rolled
                                                // back and counted as failed, but SageResult is not
                                                // cleared for it.
                                                transaction.Rollback();
                                                MessageLog.AppendLine("<b style='color: red;'>Failed to add/update Customer Media :" + ovrResultRow.ProductCode + "</b><br>");
                                                logger.Error("Failed to add/update Customer Media :" + ovrResultRow.ProductCode);
                                                numberOfFailedRecords = numberOfFailedRecords + 1;
                                            }
                                        }
                                        else
                                        {
                                            logger.Error("Failed to fill custmer media data" + ovrResultRow.ProductCode);
                                            transaction.Rollback();
                                            MessageLog.AppendLine("<b style='color: red;'>Failed to fill custmer media data" + ovrResultRow.ProductCode + "</b><br>");
                                            numberOfFailedRecords = numberOfFailedRecords + 1;
                                        }
                                    }
                                }

                                // BoolValue is bContinue, so a row that was neither added nor
                                // updated still counts here.
                                if (BoolValue)
                                {
                                    // Only rows that were saved move the timestamp forward, to
                                    // the latest of their ModifiedDates that parse.
                                    DateTime rowModifiedDate;
                                    if (DateTime.TryParse(ovrResultRow.ModifiedDate, out rowModifiedDate) && rowModifiedDate > latestDateTimeStamp)
                                        latestDateTimeStamp = rowModifiedDate;
                                }

                                // Only fill results clear SageResult; for example, with three rows
                                // that all fill but one fails to save, SageResult stays true and
                                // the failed count is 1.
                                SageResult = SageResult & ReturnSageValue;
                            }
                            catch (Exception ex)
                            {
                                // An exception in a row clears SageResult but does not raise
                                // numberOfFailedRecords, so the failed count can be lower than the
                                // number of rows that went wrong.
                                SageResult = false;
                                MessageLog.AppendLine("<b style='color: red;'>Failed to add/update custmer media :" + ovrResultRow.ProductCode + ex + "</b><br>");
                                logger.Error("Failed to add/update custmer media " + ovrResultRow.ProductCode + " Exception : " + ex);
                            }
                        }
                    }
                    else
                    {
                        // Reached after a SOAP fault, after any other request exception, or when
                        // the service returns no reply.
                        SageResult = false;
                        MessageLog.AppendLine("<b style='color: red;'>Failed ImportCustomerMedia request. Reply is null. </b><br>");
                        logger.Error("Failed ImportCustomerMedia request. Reply is null. ");
                    }

                }
                else
                {
                    SageResult = false;
                    MessageLog.AppendLine("<b style='color: red;'>Failed to get the Sage Service Reference. Please contact the administrator.</b><br>");
                    logger.Error("Failed to get the Sage Service Reference. Please contact the administrator. ");
                }
            }
            catch (Exception ex)
            {
                // Catches errors outside the per-row handling, such as a failure while saving the
                // DataExchange record.
                SageResult = false;
                MessageLog.AppendLine("<b style='color: red;'> " + ex + "</b><br>");
                logger.Error("Exception :  " + ex);
            }
            finally
            {
                //-- Log service history.

                var context = GetNORDEMEXDbContext();
                dataExchangeRepository = new DataExchangeRepository(context);
                dataExchangeAuditRepository = new DataExchangeAuditRepository(context);
                serviceConfigurationRepository = new ServiceConfigurationRepository(context);
                dataExchangeMessageRepository = new DataExchangeMessageRepository(context);

                //-- Add summary

                string summaryMessage = string.Empty;
                summaryMessage = summaryMessage + "------ Summary -------<br>";
                summaryMessage = summaryMessage + "<b style='color: green;'>Number of new customerMedias imported :" + numberOfNewRecords.ToString() + "</b><br>";
                summaryMessage = summaryMessage + "<b style='color: green;'>Number of customerMedias updated :" + numberOfUpdatedRecords.ToString() + "</b><br>";
                summaryMessage = summaryMessage + "<b style='color: red;'>Number of customerMedias failed to be imported :" + numberOfFailedRecords.ToString() + "</b><br>";

                // The summary goes into MessageLog before the closing line is added, so
                // SummaryMessage has one line more than the log.
                MessageLog.AppendLine(summaryMessage);

                summaryMessage = summaryMessage + "Please check data exchange records for more details.<br>";
                result.SummaryMessage = summaryMessage;

                CommonUtils utilities = GetCommonUtils();

                //-- XML Request
                if (request != null)
                {
                    // request is still null when the service client could not be obtained, so an
                    // empty request string is recorded then.
                    strRequestXMLMessage = utilities.ObjectToXmlString(request);
                }

                //-- XML Reply
                if (reply != null)
                {
                    strResponseXMLMessage = utilities.ObjectToXmlString(reply);
                }

                try
                {
                    //-- Update SystemConfiguration Timestamp, update DataExchange and write Log if all customers were successfully processed
                    dataExchange.Added = numberOfNewRecords;
                    dataExchange.Updated = numberOfUpdatedRecords;
                    dataExchange.Deleted = 0;
                    dataExchange.Failed = numberOfFailedRecords;
                    // strResult is passed by ref; if UpdateSystemConfigurationAndDataExchange
                    // changes it, the new text is appended to MessageLog and logged as an error.
                    string strResult = MessageLog.ToString();
                    //-- Update Data Exchange and Log, 
                    //-- Update SystemConfiguration Timestamp if all customers were successfully processed

                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(SageResult, serviceConfiguration,
                        strRequestXMLMessage, strResponseXMLMessage, startDate, latestDateTimeStamp,
                        dataExchange,
                        ref strResult,
                        dataExchangeRepository,
                        dataExchangeAuditRepository,
                        serviceConfigurationRepository,
                        dataExchangeMessageRepository,
                        null,
                        true
                        );

                    if (MessageLog.ToString() != strResult)
                    {
                        MessageLog.AppendLine(strResult);
                        logger.Error(strResult);
                    }
                }
                catch (System.Data.Entity.Core.EntityException resultAPIEx)
                {
                    logger.Error("Database operation failed : " + resultAPIEx);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + resultAPIEx + "</b></br>");
                    result.Success = false;
                }

                // The final Success is the run's SageResult, which replaces the true set when the
                // reply arrived.
                result.Success = SageResult;
                result.Message = MessageLog.ToString();

                // The log is copied into Message before it is cleared, so the next call starts
                // with an empty MessageLog.
                MessageLog.Clear();
            }

            return result;
        }

        /// <summary>
        /// Checks every field even after one has failed, so a single message lists all the
        /// problems; for example, an empty ProductCode together with an unknown CustomerCode gives
        /// two error texts and a false result.
        /// </summary>
        private bool FillCustomerMediaData(CommonClasses.ManagementCustomerMedia customerMedia, ArrayOfGetCustomerMediaResponseTypeRowRow SageMedia)
        {
            bool bResult = true;
            string strErrMsg = "";
            try
            {
                //-- ProductCode

                if (!string.IsNullOrEmpty(SageMedia.ProductCode))
                {
                    customerMedia.ProductCode = SageMedia.ProductCode.Trim();
                    // The SKU match trims and lowercases both sides and takes the first match, so
                    // codes that differ only in case or surrounding spaces resolve to the same
                    // product detail.
                    ProductDetail sProductDetailId = productDetailRepository.Query.Where(s => s.ProductDetailSKUCode.Trim().ToLower() ==
                                                               SageMedia.ProductCode.Trim().ToLower()).FirstOrDefault();

                    if (sProductDetailId == null)
                    {
                        strErrMsg += "<b>Failed to fill basic CustomerMedia information. ProductDetailSKUCode can found : " +
                            SageMedia.ProductCode + ". </b>";
                        bResult = false;
                    }
                    else
                    {
                        customerMedia.ProductDetailId = sProductDetailId.Id;
                    }

                }
                else
                {
                    strErrMsg = strErrMsg + "<b>Failed to fill basic CustomerMedia information. ProductCode can not be empty.</b>";
                    bResult = false;
                }

                //-- CustomerCode

                if (!string.IsNullOrEmpty(SageMedia.CustomerCode))
                {
                    customerMedia.CustomerCode = SageMedia.CustomerCode.Trim();
                    // Accounts are matched the same way as products: trimmed, case-insensitive,
                    // first match.
                    Account sAccountId = accountRepository.Query.Where(s => s.AccountCode.Trim().ToLower() ==
                                                               SageMedia.CustomerCode.Trim().ToLower()).FirstOrDefault();

                    if (sAccountId == null)
                    {
                        strErrMsg += "<b>Failed to fill basic CustomerMedia information. AccountCode can found : " +
                            SageMedia.CustomerCode + ". </b>";
                        bResult = false;
                    }
                    else
                    {
                        customerMedia.AccountId = sAccountId.Id;
                    }
                }
                else
                {
                    strErrMsg = strErrMsg + "<b>Failed to fill basic CustomerMedia information. CustomerCode can not be empty.</b>";
                    bResult = false;
                }

                //-- Media Type

                if (!string.IsNullOrEmpty(SageMedia.MediaType))
                {
                    customerMedia.MediaType = SageMedia.MediaType.Trim();
                }
                else
                {
                    strErrMsg = strErrMsg + "<b>Failed to fill basic CustomerMedia information. MediaType can not be empty : ProductCode : "
                        + SageMedia.ProductCode + ".</b>";
                    bResult = false;
                }

                //-- Media URL

                customerMedia.MediaURL = SageMedia.MediaUrl;

                // Value of the Update Type indicates whether the operation Type is Add / Update / Delete
                // UpdateType

                customerMedia.UpdateType = SageMedia.UpdateType;
            }
            catch (Exception ex)
            {
                // An exception here, such as a failed repository query, makes the row fail instead
                // of ending the import.
                bResult = false;
                strErrMsg = strErrMsg + "Failed to fill FillCustomerMediaData : " + SageMedia.ProductCode + " " + ex;
            }

            // Errors are written to MessageLog and the logger here, so the caller adds only a
            // short note with the product code.
            if (!bResult)
            {
                MessageLog.AppendLine("<b style='color: red;'>" + strErrMsg + "</b>");
                logger.Error(strErrMsg);
            }

            return bResult;
        }
    }
}
