/*
 * Pulls kit (bill-of-materials) rows from a Sage service client and writes each row into the
 * eCommerce product, BOM header and BOM component tables through KitsSave, then records the run in
 * the data-exchange tables. ImportKits lets the run go ahead only if three checks pass: an enabled
 * service configuration exists, the scheduler says the job is due, and no recent DataExchange
 * run-marker row is found. It then calls GetKits once and saves each returned row, counting the
 * outcome of every row. Once past those checks, a finally block builds the summary, serializes the
 * request and response and hands the outcome to CommonUtils to be stored. MessageLog is cleared at
 * the start and at the end of each run, so only one run's text is returned.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Web;
using log4net;
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v4;
using NORDEMEX.eCommerce.Integration.Services.Helpers;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// Holds one set of repositories built on a single context in the constructor. ImportKits
    /// replaces four of them with repositories on a new context in its finally block, so an
    /// instance's repositories differ after its first run that gets past the checks.
    /// </summary>
    internal class KitsManagementSagev1000v4 : ManagementBase
    {
        /// <summary>
        /// Logger named after the declaring type, obtained through reflection on the current
        /// method.
        /// </summary>
        private ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        // Repositories
        IDataExchangeRepository dataExchangeRepository { get; set; }
        IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        IBomHeaderRepository bomHeaderRepository { get; set; }
        IBomComponentRepository bomComponentRepository { get; set; }
        IProductDetailRepository productDetailRepository { get; set; }
        IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        /// <summary>
        /// Holds the last non-null GetKits response; it starts as an empty response object and is
        /// replaced only when a call returns a reply.
        /// </summary>
        public GetKitsResponseType m_sageKits { get; set; }

        /// <summary>
        /// All seven repositories share the one context returned by GetNORDEMEXDbContext, so work
        /// queued through any of them sits in the same context as the others.
        /// </summary>
        public KitsManagementSagev1000v4(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            var dbContext = GetNORDEMEXDbContext();

            this.m_sageKits = new GetKitsResponseType();
            this.dataExchangeRepository = new DataExchangeRepository(dbContext);
            this.serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
            this.bomHeaderRepository = new BomHeaderRepository(dbContext);
            this.bomComponentRepository = new BomComponentRepository(dbContext);
            this.productDetailRepository = new ProductDetailRepository(dbContext);
            this.dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
            this.dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
        }

        /// <summary>
        /// Retrieves Product Structures from Sage v4, adding or updating the products eCommerce system
        /// </summary>
        /// <param name="fromDate">Date for which to retrieve product structures</param>
        /// <returns>Response status</returns>
        public Response ImportKits(DateTime? fromDate)
        {
            // Success starts false; each early return sets it true, and after a full run its final
            // value comes from importStatus in the finally block.
            Response response = new Response();
            response.Success = false;

            DataExchange dataExchange = null;
            string productResponseString = string.Empty;
            string productRequestString = string.Empty;
            GetKitsType request = null;
            GetKitsResponseType productResponse = null;
            // Set inside the try block to the configuration's stored timestamp and only ever moved
            // forward to a newer ModifiedDate of a saved row; it is handed on as the new
            // high-water mark.
            DateTime lastUpdateDateTime = new DateTime(1900, 1, 1);
            bool importStatus = false;
            int recordsAdded = 0;
            int recordsUpdated = 0;
            int recordsFailed = 0;

            //Reset log string for this run
            MessageLog.Clear();
            // Looks up the enabled ImportKits configuration; when none is found the method returns
            // success with a "Not Enabled" message rather than a failure.
            var serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true &&
                                                                                                sc.ServiceType.ToUpper() == "Sagev1000v4" &&
                                                                                                sc.ServiceName == "ImportKits");
            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("ImportKits Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("ImportKits Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();

                return response;
            }
            CommonUtils utils = GetCommonUtils();
            // CommonUtils decides from the configuration whether the job is due; a job that is not
            // yet due also returns success.
            bool jobRunTime = utils.GetJobRunTime(serviceConfiguration);
            if (!jobRunTime)
            {
                response.Success = true;
                logger.Info("NotRun - ImportKits Not Due to run yet.");
                MessageLog.AppendLine("NotRun - ImportKits Not Due to run yet.</br>");
                response.Message = MessageLog.ToString();

                return response;
            }

            // A DataExchange row for this configuration still in Data_Mapped_and_Loaded marks a
            // run in progress, because every run creates such a row further down before calling
            // Sage.
            var dataExchangeRecord = dataExchangeRepository.Query.FirstOrDefault(d => (d.ServiceConfigurationId == serviceConfiguration.Id &&
                                                                                            d.Status == DataExchangeStatusType.Data_Mapped_and_Loaded));
            if (dataExchangeRecord != null)
            {
                // A marker older than one day is treated as left over from an earlier run and
                // deleted so this import can proceed; a younger one stops this run. For example, a
                // marker stamped 30 hours ago is deleted, while one stamped 5 hours ago makes the
                // method return "Still Running".
                if (dataExchangeRecord.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    dataExchangeRepository.Delete(dataExchangeRecord);
                }
                else
                {
                    response.Success = true;
                    logger.Info("NotRun - ImportKits Still Running.");
                    MessageLog.AppendLine("NotRun - ImportKits Still Running.</br>");
                    response.Message = MessageLog.ToString();

                    return response;
                }
            }

            try
            {
                CommonUtils cUtils = GetCommonUtils();
                lastUpdateDateTime = serviceConfiguration.LatestServiceUpdateDateTimeStamp;

                // The new row is this run's marker: it is saved at once with status
                // Data_Mapped_and_Loaded so the check above finds it during the Sage call, and its
                // counts and final status are filled in by the finally block.
                dataExchange = new DataExchange();
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchange.Status = DataExchangeStatusType.Data_Mapped_and_Loaded;
                dataExchange.FailedAttempts = 0;
                dataExchange.DateTimeStamp = DateTime.Now;
                dataExchange.LastUpdateTimeStamp = cUtils.GetLastUpdateDateServiceConfiguration("ImportKits", "Sagev1000v4");

                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();

                Sagev1000v4ServiceIntegration m_srv = GetSagev1000v4Integration();

                ServiceClient client = null;

                //Get Sage service reference once at the begining of the import rather than within for each import product structure call for performance
                client = m_srv.GetSage1000v4ServiceReference();

                // A null client skips the call and marks the import failed, but the finally block
                // still records the run.
                if (client != null)
                {
                    try
                    {

                        // Without fromDate the request uses the last update date stored for this
                        // service in the configuration; an explicit fromDate takes its place.
                        DateTime GetKitsFromDate = new DateTime(1900, 1, 1);
                        if (fromDate == null)
                        {
                            GetKitsFromDate = cUtils.GetLastUpdateDateServiceConfiguration("ImportKits", "Sagev1000v4");
                        }
                        else
                        {
                            GetKitsFromDate = fromDate.Value;
                        }
                        // The date goes out as year-month-day, a space, then hours, minutes and
                        // seconds with no separators, then a dot and milliseconds.
                        request = new GetKitsType
                        {
                            UpdateDate = GetKitsFromDate.ToString("yyyy-MM-dd HHmmss.fff")
                        };

                        productResponse = client.GetKits(request);

                    }
                    catch (System.ServiceModel.FaultException e)
                    {
                        // A SOAP fault marks the exchange Failed and keeps the fault text as the
                        // response string; productResponse stays null, so the null-reply branch
                        // below also runs.
                        importStatus = false;
                        productResponseString = "";
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + e.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + e.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + e.Message);
                        logger.Error("SOAP Message Reason : " + e.Reason?.ToString());
                        productResponseString = "SOAP Error Message : " + e.Message + " , SOAP Error Reason : " + e.Reason?.ToString();
                        dataExchange.Status = DataExchangeStatusType.Failed;
                    }
                    catch (Exception e)
                    {
                        // Any other error is only logged here; productResponse stays null, so the
                        // null-reply branch below sets importStatus to false.
                        logger.Error("Failed GetKits request : " + e);
                        MessageLog.AppendLine("<b style='color: red;'>" + e + "</b></br>");
                    }

                    // A non-null reply starts importStatus at true, and each failed row then
                    // clears it.
                    if (productResponse != null)
                    {
                        response.Success = true;

                        this.m_sageKits = productResponse;
                        importStatus = true;

                        foreach (var product in productResponse.GetKitsResult)
                        {
                            bool bRecordSaved = false;
                            CommonClasses.ManagementKitsDetail manKits = new CommonClasses.ManagementKitsDetail()
                            {
                                ItemCode = product.Code,
                                ComponentCode = product.ComponentCode,
                                ComponentQuantity = product.ComponentQuantity,
                                ComponentType = product.ComponentType
                            };
                            // A new KitsSave is created for every row, but all of them share this
                            // instance's product and BOM repositories.
                            KitsSave kitsSave = new KitsSave(ECommerceConnectionString);
                            CommonClasses.SaveResult saveResult = kitsSave.SaveKits(manKits,productDetailRepository,bomHeaderRepository,bomComponentRepository);

                            // bContinue means the row was saved. It is then counted as added or
                            // updated from the flags, with added taking precedence, and a saved
                            // row with neither flag set is counted nowhere.
                            if (saveResult.bContinue)
                            {
                                bRecordSaved = true;
                                if (saveResult.bAddedValue)
                                {
                                    recordsAdded = recordsAdded + 1;
                                    MessageLog.AppendLine("Successfully added kit component : Code : " + product.Code + "<br>");
                                    logger.Info("Successfully added kit component : Code : " + product.Code);
                                }
                                else if (saveResult.bUpdatedValue)
                                {
                                    recordsUpdated = recordsUpdated + 1;
                                    MessageLog.AppendLine("Successfully updated kit component : Code : " + product.Code + "<br>");
                                    logger.Info("Successfully updated kit component : Code : " + product.Code);
                                }
                            }
                            else
                            {
                                // A failed row is counted and logged but does not stop the loop.
                                recordsFailed = recordsFailed + 1;
                                logger.Error("Failed to add kit component : Code : " + product.Code);
                                MessageLog.AppendLine("<b style='color: red;'>Failed to add kit component : Code : " + product.Code + "</b></br>");

                            }

                            // One failed row makes the whole import report failure even if every
                            // other row saved. For example, three rows with one failure end with
                            // importStatus false, Failed at one and Added plus Updated at most
                            // two.
                            importStatus &= bRecordSaved;
                            if (bRecordSaved)
                            {
                                DateTime tempModifedDateTime = new DateTime(1900, 1, 1);
                                // A ModifiedDate that fails to parse leaves DateTime.MinValue,
                                // which never moves the mark forward; only saved rows are
                                // considered at all.
                                DateTime.TryParse(product.ModifiedDate, out tempModifedDateTime);
                                if (lastUpdateDateTime.CompareTo(tempModifedDateTime) < 0) { lastUpdateDateTime = tempModifedDateTime; }
                            }
                        }
                    }
                    else
                    {
                        importStatus = false;
                        logger.Error("Failed ImportKits request. Reply is null.");
                        MessageLog.AppendLine("<b style='color: red;'>Failed ImportKits request. Reply is null.</b></br>");
                    }

                }
                else
                {
                    importStatus = false;
                    logger.Error("Failed to get the sage Service Reference. Please contact the administrator. ");
                    MessageLog.AppendLine("<b style='color: red;'>Failed to get the sage Service Reference. Please contact the administrator. </b><br>");
                }
            }
            catch (Exception e)
            {
                importStatus = false;
                MessageLog.AppendLine("<b style='color: red;'> " + e + "</b><br>");
                logger.Error("Exception :  " + e);
            }
            finally
            {
                // The bookkeeping repositories are rebuilt on a new context, so the final writes
                // go through a context separate from the one used during the import.
                NORDEMEX.eCommerce.Repositories.EntityFramework.NORDEMEXDbContext dbContext = GetNORDEMEXDbContext();

                dataExchangeRepository = new DataExchangeRepository(dbContext);
                dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
                serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
                dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);

                // The summary is appended to MessageLog before the closing "Please check" line is
                // added, so that line appears only in SummaryMessage.
                string msgSummary = string.Empty;
                msgSummary += "--------- Summary --------<br>";
                msgSummary += "<b style='color: green;'>Number of new Bom Product Components imported :" + recordsAdded.ToString() + "</b><br>";
                msgSummary += "<b style='color: red;'>Number of new Bom Product Components failed to be imported :" + recordsFailed.ToString() + "</b><br>";
                msgSummary += "<b style='color: green;'>Number of Bom Product Components updated :" + recordsUpdated.ToString() + "</b><br>";
                MessageLog.AppendLine(msgSummary);
                msgSummary += "Please check data exchange records for more details.<br>";

                response.SummaryMessage = msgSummary;

                CommonUtils commonUtils = GetCommonUtils();
                // When a SOAP fault left productResponse null, productResponseString keeps the
                // fault text set in the catch block; when no reply arrived for another reason it
                // stays empty.
                if (request != null)
                {
                    productRequestString = commonUtils.ObjectToXmlString(request);
                }
                if (productResponse != null)
                {
                    productResponseString = commonUtils.ObjectToXmlString(productResponse);
                }

                try
                {
                    // Deleted is set to zero because this import counts no deletions.
                    dataExchange.Added = recordsAdded;
                    dataExchange.Updated = recordsUpdated;
                    dataExchange.Deleted = 0;
                    dataExchange.Failed = recordsFailed;

                    string strXXMsg = MessageLog.ToString();

                    // CommonUtils receives the outcome, the request and response XML, the new
                    // high-water mark and the run row, and writes them through the rebuilt
                    // repositories. The message text is passed by ref so that CommonUtils can hand
                    // back extra text.
                    commonUtils.UpdateSystemConfigurationAndDataExchange(importStatus,
                                                                                                serviceConfiguration,
                                                                                                productRequestString,
                                                                                                productResponseString,
                                                                                                startDate,
                                                                                                lastUpdateDateTime,
                                                                                                dataExchange,
                                                                                                ref strXXMsg,
                                                                                                dataExchangeRepository,
                                                                                                dataExchangeAuditRepository,
                                                                                                serviceConfigurationRepository,
                                                                                                dataExchangeMessageRepository);

                    // Any change CommonUtils made to the message text is appended to the log and
                    // also logged as an error.
                    if (MessageLog.ToString() != strXXMsg)
                    {
                        MessageLog.AppendLine(strXXMsg);
                        logger.Error(strXXMsg);
                    }

                }
                catch (System.Data.Entity.Core.EntityException e)
                {
                    // A database failure while recording the run turns the whole result into a
                    // failure.
                    logger.Error("Database operation failed : " + e);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + e + "</b></br>");
                    response.Success = false;
                    importStatus = false;
                }


                // importStatus decides Success here, overriding the true set when a reply arrived;
                // Message carries the whole run's log before the log is cleared.
                response.Success = importStatus;
                response.Message = MessageLog.ToString();

                //Clear Message Log for next run....
                MessageLog.Clear();

            }

            return response;
        }

    }
}
