/*
 * Sends alert emails about other scheduled services whose recent runs failed or passed with
 * errors. SendAlertEmails first checks that its own configuration is enabled and due and that no
 * recent Running record exists. It then saves a new DataExchange record and loads the "Alert
 * Email" template. Next it picks one failed run per alert-enabled service and builds an HTML body
 * from that service's failed runs. Each body is sent to the service's alert address. The finally
 * block writes a summary audit, sets the run status and timestamps on both the DataExchange and
 * the configuration, and saves them.
 */
using NORDEMEX.eCommerce.CustomFields;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace NORDEMEX.eCommerce.Integration.Services.Management.NORDEMEXTasks
{
    /// <summary>
    /// Every repository is built on the one context object returned by GetNORDEMEXDbContext, so
    /// they all work against the same data session.
    /// </summary>
    class AlertEmailManagement : ManagementBase
    {
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        private ICompanyDetailRepository companyDetailRepository { get; set; }
        private IWebContentRepository webContentRepository { get; set; }
        private ICommunicationRepository communicationRepository { get; set; }
        /// <summary>
        /// These two counters start at zero with the instance and SendAlertEmails never resets
        /// them, so a second call on the same instance adds to the earlier totals. They feed the
        /// summary lines and the Updated and Failed counts of the run record.
        /// </summary>
        int SendMailUserCount = 0;
        int failedToSentMailUserCount = 0;
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public AlertEmailManagement(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            var context = GetNORDEMEXDbContext();
            serviceConfigurationRepository = new ServiceConfigurationRepository(context);
            systemConfigurationRepository = new SystemConfigurationRepository(context);
            dataExchangeRepository = new DataExchangeRepository(context);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(context);
            companyDetailRepository = new CompanyDetailRepository(context);
            webContentRepository = new WebContentRepository(context);
            communicationRepository = new CommunicationRepository(context);
            // MessageLog collects HTML-formatted lines, which become the audit message and, on the
            // early-return paths, the response message.
            MessageLog = new StringBuilder();

        }

        public Response SendAlertEmails()
        {
            Response response = new Response();
            // The default failure message survives only on the catch path, because every other
            // path overwrites it.
            response.Success = false;
            response.Message = "NORDEMEXSendAlertEmail operation failed";

            MessageLog.Clear();
            DataExchange dataExchange = null;

            // If no enabled configuration row matches, the call reports success and exits before
            // any run record is written.
            ServiceConfiguration serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "NORDEMEXTasks" && sc.ServiceName == "NORDEMEXSendAlertEmail");
            // The record is created up front but only saved inside the try, so the early returns
            // below leave nothing behind.
            dataExchange = new DataExchange();
            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("NORDEMEXSendAlertEmail Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("NORDEMEXSendAlertEmail Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            // GetJobRunTime decides from the configuration whether the schedule is due; a false
            // result also counts as success.
            var runTimes = GetCommonUtils().GetJobRunTime(serviceConfiguration);
            if (!runTimes)
            {
                response.Success = true;
                logger.Info("NotRun - NORDEMEXSendAlertEmail Not Due to run yet.");
                MessageLog.AppendLine("NotRun - NORDEMEXSendAlertEmail Not Due to run yet.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            // A Running record for this configuration means another run is in progress. If its
            // DateTimeStamp plus one day is already past, it is treated as abandoned and deleted
            // so this run can go ahead. For example, a record stamped 09:00 is deleted by a call
            // at 10:00 the next day, but a call at 08:00 the next day returns "still running".
            DataExchange CDataExchange = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.Running);

            if (CDataExchange != null)
            {
                if (CDataExchange.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    dataExchangeRepository.Delete(CDataExchange);
                }
                else
                {
                    response.Success = true;
                    logger.Info("NotRun - NORDEMEXSendAlertEmail still running.");
                    MessageLog.AppendLine("NotRun - NORDEMEXSendAlertEmail still running.</br>");
                    response.Message = MessageLog.ToString();
                    return response;
                }

            }
            try
            {
                DateTime _fromDateTime = new DateTime(1900, 1, 1);
                // The 1900 value is replaced at once by the helper's last-update time. That time
                // is the lower bound for which failed runs are reported, and it is also the value
                // written into @LastRunDate.
                _fromDateTime = GetCommonUtils().GetLastUpdateDateServiceConfiguration("NORDEMEXSendAlertEmail", "NORDEMEXTasks".ToString());
                GetCommonUtils().InitializeDataExchange(dataExchange, "NORDEMEXSendAlertEmail", "NORDEMEXTasks".ToString());

                // The record is linked to this configuration and saved before any email goes out,
                // so the run is stored even if sending later throws.
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;

                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();
                // The template is fetched once with an empty address, and its Content is the base
                // text for every service's email. An empty template skips all sending.
                CompanyDetail companyDetail = companyDetailRepository.Query.FirstOrDefault();
                ManagementWebContent WebContentViewModel = GetCommonUtils().GetEmailContent("Alert Email", webContentRepository, companyDetail, "");
                var emailTemplate = WebContentViewModel.Content;
                if (!String.IsNullOrEmpty(emailTemplate))
                {
                    // This query selects failed or passed-with-errors runs since _fromDateTime
                    // from services whose Alert flag is set. It excludes this task itself, so the
                    // task never alerts about its own runs. Grouping by ServiceConfigurationId and
                    // taking the first run of each group gives one representative run per service,
                    // so each service gets at most one email per call.
                    List<DataExchange> lastGenerateFailedRunServices = dataExchangeRepository.Query.Where(s => s.DateTimeStamp >= _fromDateTime
                        && (s.Status == DataExchangeStatusType.Failed || s.Status == DataExchangeStatusType.PassedWithErrors) && s.ServiceConfiguration != null && s.ServiceConfiguration.ServiceName != "NORDEMEXSendAlertEmail" && s.ServiceConfiguration.Alert == true).GroupBy(s => s.ServiceConfigurationId).Select(s => s.FirstOrDefault()).ToList();

                    if (lastGenerateFailedRunServices.Any())
                    {
                        foreach (DataExchange CdataExchange in lastGenerateFailedRunServices)
                        {
                            var alertingEmailAddress = CdataExchange.ServiceConfiguration.AlertEmailAddress;
                            // The content is fetched again with the service's address, and the
                            // result is passed only to SendMail. The body text still comes from
                            // emailTemplate.
                            WebContentViewModel = GetCommonUtils().GetEmailContent("Alert Email", webContentRepository, companyDetail, alertingEmailAddress);
                            // Replace returns new strings, so working on this copy keeps the
                            // placeholders in emailTemplate intact for the next service.
                            var emailTemplateContent = emailTemplate;
                            string messageContent = string.Empty;

                            // A service with no alert address counts as one failure and gets no
                            // email.
                            if (string.IsNullOrEmpty(alertingEmailAddress))
                            {
                                failedToSentMailUserCount++;
                                MessageLog.AppendLine("<b style='color: red;'>Failed to send mail for service : " + CdataExchange.ServiceConfiguration.ServiceName + ", Alert Email Address is empty.</b><br>");
                                logger.Info("Failed to send mail for service : " + CdataExchange.ServiceConfiguration.ServiceName + ", Alert Email Address is empty.");
                                continue;
                            }
                            // This fetches all qualifying runs of this one service; each run adds
                            // one dated section to the body.
                            List<DataExchange> serviceMessages = dataExchangeRepository.Query.Where(s => s.DateTimeStamp >= _fromDateTime && s.ServiceConfiguration.Alert == true && (s.Status == DataExchangeStatusType.Failed || s.Status == DataExchangeStatusType.PassedWithErrors) && s.ServiceConfigurationId == CdataExchange.ServiceConfigurationId).ToList();

                            // For export sales order services v2, v3 and v4 of type sapb1 or
                            // exportsalesorder, the compared names are lower-cased first. For
                            // these services, the first ResponseMessage of the representative run
                            // is placed ahead of the audit sections.
                            if (CdataExchange.ServiceConfiguration.ServiceName.ToLower() == "exportsalesorderv2" || CdataExchange.ServiceConfiguration.ServiceName.ToLower() == "exportsalesorderv3" || CdataExchange.ServiceConfiguration.ServiceName.ToLower() == "exportsalesorderv4")
                            {
                                if (CdataExchange.ServiceConfiguration.ServiceType.ToLower() == "sapb1" || CdataExchange.ServiceConfiguration.ServiceType.ToLower() == "exportsalesorder")
                                {
                                    messageContent += "<br /><br />";
                                    messageContent = messageContent + "----------------------------------------------- Date : <strong>" + CdataExchange.DateTimeStamp.ToString("dd-MMM-yyyy hh:mm:ss") + "</strong>------------------------------------------------";
                                    messageContent += "<br /><br />";
                                    if (CdataExchange.DataExchangeMessages.Any())
                                        messageContent += CdataExchange.DataExchangeMessages.FirstOrDefault().ResponseMessage.ToString();
                                }
                            }
                            if (serviceMessages.Any())
                            {
                                foreach (DataExchange serviceMessage in serviceMessages)
                                {
                                    messageContent += "<br /><br />";
                                    messageContent = messageContent + "----------------------------------------------- Date : <strong>" + serviceMessage.DateTimeStamp.ToString("dd-MMM-yyyy hh:mm:ss") + "</strong>------------------------------------------------";
                                    messageContent += "<br /><br />";
                                    // Only the first audit message of each run is included.
                                    if (serviceMessage.DataExchangeAudits.Any())
                                        messageContent += serviceMessage.DataExchangeAudits.FirstOrDefault().AuditMessage;
                                }
                            }
                            // If no section produced any text, no email is sent and neither
                            // counter changes.
                            if (!string.IsNullOrEmpty(messageContent))
                            {
                                // Both placeholders are filled per service: @LastRunDate gets the
                                // lower bound of the reported window, and @EmailContent gets the
                                // assembled sections.
                                emailTemplateContent = emailTemplateContent.Replace("@LastRunDate", _fromDateTime.ToString("dd-MMM-yyyy hh:mm:ss"));
                                emailTemplateContent = emailTemplateContent.Replace("@EmailContent", messageContent);

                                // The subject has the form "CompanyName - ServiceName". The same
                                // subject and body are set on the CommunicationData record and
                                // also passed to SendMail directly.
                                var communicationSubject = companyDetail.CompanyName + " - " + CdataExchange.ServiceConfiguration.ServiceName;
                                var emailData = new CommunicationData();
                                emailData.CommunicationStatus = (int)CommunicationStatusType.Processing;
                                emailData.CommunicationType = (int)CommunicationType.AlertEmail;
                                emailData.SubjectText = communicationSubject;
                                emailData.MessageText = emailTemplateContent;
                                emailData.EmailAddress = alertingEmailAddress;

                                var response1 = GetCommonUtils().SendMail(communicationRepository, emailData, communicationSubject, emailTemplateContent, companyDetail, WebContentViewModel);
                                // SendMail's boolean result alone decides which counter is raised.
                                if (response1)
                                    SendMailUserCount++;
                                else
                                {
                                    failedToSentMailUserCount++;
                                    MessageLog.AppendLine("<b style='color: red;'>Failed to send mail to EmailAddress : " + alertingEmailAddress + "</b><br>");
                                    logger.Info("Failed to send mail to EmailAddress : " + alertingEmailAddress);
                                }
                            }
                        }

                    }
                }
                else
                {
                    // With an empty template no alerts are sent, but the single failure counted
                    // here makes the run end as PassedWithErrors.
                    failedToSentMailUserCount++;
                    logger.Error("Failed to send order despatch Mail : Please add correct root directory path for EmailTemplatePath location in dictionarylookup.");
                    MessageLog.AppendLine("<b style='color: red;'>Failed to send order despatch Mail : Please add correct root directory path for EmailTemplatePath location in dictionarylookup.</b><br>");
                }

                // Success is reported even when some emails failed; those failures show only in
                // the counters, the audit and the status.
                response.Success = true;
                response.Message = "Alert Emails completed successfully. Please check data exchange records";
                logger.Info(response.Message);
            }
            catch (Exception ex)
            {
                // The exception is logged and counted as a failure, so the finally block stores an
                // interrupted run as PassedWithErrors.
                response.Success = false;
                failedToSentMailUserCount++;
                logger.Info(ex);
            }
            finally
            {

                // dataExchange is assigned before the try, so this block runs on every path that
                // reaches the try.
                if (dataExchange != null && dataExchangeRepository != null)
                {
                    DataExchangeAudit dataExchangeAudit = new DataExchangeAudit();
                    MessageLog.AppendLine("------ Summary -------<br>");
                    MessageLog.AppendLine("<b style='color: green;'> Number of alert mails sent : " + SendMailUserCount.ToString() + "</b><br>");
                    MessageLog.AppendLine("<b style='color: red;'> Number of alert mails failed to be sent : " + failedToSentMailUserCount.ToString() + "</b><br>");
                    dataExchangeAudit.AuditMessage = MessageLog.ToString();
                    dataExchangeAudit.DateTimeStamp = DateTime.Now;
                    // The audit is attached to the run record and then saved through the audit
                    // repository.
                    dataExchange.DataExchangeAudits.Add(dataExchangeAudit);
                    dataExchangeAuditRepository.SaveChanges();
                    // Any failure gives PassedWithErrors. When UpdateDateTimeOnFailure is 1,
                    // LastUpdateTimeStamp is set to now; otherwise it is set one day back. For
                    // example, a failed run at 10:00 with the flag at 0 stores 10:00 of the
                    // previous day.
                    if (failedToSentMailUserCount > 0)
                    {
                        dataExchange.Status = DataExchangeStatusType.PassedWithErrors;
                        if (serviceConfiguration.UpdateDateTimeOnFailure == 1)
                        {
                            dataExchange.LastUpdateTimeStamp = DateTime.Now;
                            dataExchange.DateTimeStamp = DateTime.Now;
                        }
                        else
                        {
                            dataExchange.LastUpdateTimeStamp = DateTime.Now.AddDays(-1);
                            dataExchange.DateTimeStamp = DateTime.Now;
                        }
                    }
                    else
                    {
                        dataExchange.Status = DataExchangeStatusType.Passed;
                        dataExchange.LastUpdateTimeStamp = DateTime.Now;
                        dataExchange.DateTimeStamp = DateTime.Now;
                    }

                    dataExchange.Added = 0;
                    dataExchange.Deleted = 0;
                    // Updated holds the number of emails sent and Failed the number of failures;
                    // Added and Deleted do not apply to this task.
                    dataExchange.Updated = SendMailUserCount;
                    dataExchange.Failed = failedToSentMailUserCount;
                    dataExchangeRepository.SaveChanges();
                }
                if (serviceConfiguration != null)
                {
                    // Here the day-back case is tested as UpdateDateTimeOnFailure == 0, while the
                    // run-record branch above tests == 1. Any other value therefore takes the
                    // day-back path on the run record but the now path here.
                    if (failedToSentMailUserCount > 0)
                    {
                        if (serviceConfiguration.UpdateDateTimeOnFailure == 0)
                        {
                            serviceConfiguration.LatestServiceUpdateDateTimeStamp = DateTime.Now.AddDays(-1);
                            serviceConfiguration.DateTimeStamp = DateTime.Now;
                        }
                        else
                        {
                            serviceConfiguration.LatestServiceUpdateDateTimeStamp = DateTime.Now;
                            serviceConfiguration.DateTimeStamp = DateTime.Now;
                        }
                    }
                    else
                    {
                        serviceConfiguration.LatestServiceUpdateDateTimeStamp = DateTime.Now;
                        serviceConfiguration.DateTimeStamp = DateTime.Now;
                    }

                }
                // This is the last save; it stores the configuration timestamps set above.
                serviceConfigurationRepository.SaveChanges();

            }
            return response;

        }
    }
}
