/*
 * Shared helpers for the integration services: turning objects into XML or JSON, tracking
 * scheduled service runs, building and sending template emails, and pushing product changes to a
 * web cache endpoint. A typical sync run calls InitializeDataExchange to mark a DataExchange as
 * Running and load the service's last update date. It checks GetJobRunTime against the
 * ServiceConfiguration, and it ends with UpdateSystemConfigurationAndDataExchange, which stores
 * the new timestamps, the status, the audit text and the request and response messages. Emails go
 * through GetEmailContent, which resolves template address lists through EmailAddress, and then
 * through SendMail, which records a Communication row with AddCommunication before it sends. Three
 * methods replace a repository field with one on a new NORDEMEXDbContext, so the instance keeps
 * state between calls.
 */
namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    #region USING DIRECTIVES

    using log4net;
    using NORDEMEX.Common.Repositories;
    using NORDEMEX.eCommerce.Domain.Entities;
    using NORDEMEX.eCommerce.Domain.Enums;
    using NORDEMEX.eCommerce.Repositories;
    using NORDEMEX.eCommerce.Repositories.EntityFramework;
    using NORDEMEX.eCommerce.Utils;
    using NORDEMEX.Web;
    using System;
    using System.Collections.Generic;
    using System.Data.Entity.Core;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Net.Mail;
    using System.Reflection;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;
    using GoogleMaps.LocationServices;
    using Management;
    using static Management.CommonClasses;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    #endregion
    /// <summary>
    /// ECommerceConnectionString, used throughout, comes from ManagementBase and is set through the
    /// base constructor call below.
    /// </summary>
    public class CommonUtils : ManagementBase
    {
        /// <summary>
        /// One log4net logger for the declaring type, shared by the static and instance methods.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Assigned only in ReSentOrders, and replaced on each of its calls.
        /// </summary>
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        /// <summary>
        /// Set in the constructor, then replaced by GetLastUpdateDateServiceConfiguration and
        /// GetLastUniqueIdServiceConfiguration on every call, so later users see the most recent
        /// context.
        /// </summary>
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        /// <summary>
        /// Set once in the constructor and read by UpdateWebData; it is never replaced.
        /// </summary>
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }

        /// <summary>
        /// Common Services Constructor
        /// </summary>
        /// <param name="eCommerceConnectionString"></param>
        public CommonUtils(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            // One context is shared by both repositories made here, so their tracked entities and
            // SaveChanges calls act on the same unit of work.
            NORDEMEXDbContext dbContext = new NORDEMEXDbContext(ECommerceConnectionString, false);
            serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
            systemConfigurationRepository = new SystemConfigurationRepository(dbContext);
        }
        /// <summary>
        /// Build HTTP response XML Message
        /// </summary>
        /// <param name="_object"></param>
        /// <returns>HttpResponseMessage</returns>
        public HttpResponseMessage GetHttpResponseXMLMessage(object _object)
        {
            // If serialization fails, ObjectToXmlString returns its error text instead of XML, and
            // that text becomes the response body with the same application/xml content type.
            string XmlString = ObjectToXmlString(_object).ToString();
            HttpResponseMessage result = new HttpResponseMessage
            {
                Content = new StringContent(XmlString, Encoding.UTF8, "application/xml")
            };
            return result;
        }
        public string WriteFile(string path, string data)
        {
            try
            {
                // WriteAllText creates the file or overwrites it completely; the directory in path
                // must already exist.
                System.IO.File.WriteAllText(path, data);
                // Callers get this fixed text on success; every failure leaves through the catch
                // below instead.
                return "File Write Successfully.";
            }
            catch (Exception ex)
            {
                // The new ApplicationException carries the full ToString text of the original
                // error, stack trace included, as its message.
                throw new ApplicationException(ex.ToString());
            }
        }
        /// <summary>
        /// Convert the object passed as the input parameter to an XML representation of the value of the object
        /// </summary>
        /// <param name="_object">xmlobject</param>
        /// <returns>String</returns>
        public string ObjectToXmlString(object _object)
        {
            string xmlString = "";
            try
            {
                XmlWriterSettings xmlSettings = new XmlWriterSettings();
                // With no declaration and an empty NewLineChars, the output holds only the
                // serialized element tree.
                xmlSettings.OmitXmlDeclaration = true;
                xmlSettings.NewLineChars = "";
                xmlSettings.NewLineHandling = NewLineHandling.None;
                // CheckCharacters false lets characters that are not valid in XML pass to the
                // output instead of throwing.
                xmlSettings.CheckCharacters = false;
                xmlSettings.Indent = true;

                StringWriter stringWriter = new StringWriter();
                XmlWriter xmlWriter = XmlWriter.Create(stringWriter, xmlSettings);
                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                namespaces.Add(string.Empty, string.Empty);

                // The serializer is built from the runtime type, so a derived object passed as
                // object is written with its own members and root element name; a null _object
                // throws here and lands in the catch.
                XmlSerializer xmlSerializer = new XmlSerializer(_object.GetType());
                xmlSerializer.Serialize(xmlWriter, _object);

                xmlString = stringWriter.ToString();

            }
            catch (Exception ex)
            {
                // Failure is reported in the return value, not thrown, so callers must tell this
                // message apart from real XML themselves.
                xmlString = "Failed to convert the object to xml string. Exception : " + ex;
            }
            return xmlString;
        }
        public static string ObjectToJSON(Object obj)
        {
            // Indented formatting puts each property on its own line, which keeps the output
            // readable in logs and messages.
            return JsonConvert.SerializeObject(obj, Newtonsoft.Json.Formatting.Indented);
        }
        public static string JsonToXMLString(string json)
        {
            // DeserializeXNode wraps the content in an element named Root, so {"a":1,"b":2}
            // becomes <Root><a>1</a><b>2</b></Root>; invalid JSON throws a Newtonsoft exception to
            // the caller.
            return JsonConvert.DeserializeXNode(json, "Root").ToString();
        }
        public DateTime GetLastUpdateDateServiceConfiguration(string serviceName, string serviceType)
        {

            // 1900-01-01 is returned when no enabled row matches or the query fails, so callers
            // treat everything after that date as changed.
            DateTime lastUpdateDate = new DateTime(1900, 1, 1);
            try
            {
                NORDEMEXDbContext dbContext = new NORDEMEXDbContext(ECommerceConnectionString, false);
                serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
                // Only enabled rows count, and name and type are compared after ToUpper on both
                // sides, so "Orders" matches "ORDERS"; with duplicates the first row the query
                // returns wins.
                ServiceConfiguration entity = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == serviceType.ToUpper() && sc.ServiceName.ToUpper() == serviceName.ToUpper());
                if (entity != null)
                {
                    lastUpdateDate = entity.LatestServiceUpdateDateTimeStamp;
                }
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed; the caller still receives the 1900-01-01
                // default.
                logger.Error("Exception in GetLastUpdateDateServiceConfiguration() " + ex.GetException());
            }
            return lastUpdateDate;
        }
        public long GetLastUniqueIdServiceConfiguration(string serviceName, string serviceType)
        {

            // Zero is the result when no row matches, the query throws, or LastUniqueId is empty
            // or not a whole number.
            long lastUniqueId = 0;
            try
            {
                NORDEMEXDbContext dbContext = new NORDEMEXDbContext(ECommerceConnectionString, false);
                serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
                ServiceConfiguration entity = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == serviceType.ToUpper() && sc.ServiceName.ToUpper() == serviceName.ToUpper());
                if (entity != null)
                    long.TryParse(entity.LastUniqueId, out lastUniqueId);

            }
            catch (Exception ex)
            {
                logger.Error("Exception in GetLastUniqueIdServiceConfiguration() " + ex.GetException());
            }
            return lastUniqueId;
        }
        public bool GetJobRunTime(ServiceConfiguration serviceConfiguration)
        {
            bool result = false;
            // Flag "T" (after trimming spaces) selects a daily start time in IntervalHours; any
            // other flag uses IntervalMinutes as a repeat interval from the last run.
            if (serviceConfiguration.Flag.Trim() == "T")
            {
                // AM/PM is stripped for parsing only, so the entity keeps its stored value; a PM
                // hour below 12 gets 12 added and 12AM is hour 0, so "2:30PM" becomes hour 14.
                var timeParts = serviceConfiguration.IntervalHours.Replace("AM", "").Replace("PM", "").Split(':').ToArray();
                // The hour is the text before ':' with AM and PM removed, and minutes are the text
                // after it; any further ':' part, such as seconds, is ignored.
                int hour = Int32.Parse(timeParts[0]);
                if (serviceConfiguration.IntervalHours.Contains("PM") && hour < 12)
                    hour += 12;
                else if (serviceConfiguration.IntervalHours.Contains("AM") && hour == 12)
                    hour = 0;
                // The arguments are days, hours, minutes and seconds. Int32.Parse throws on a
                // non-numeric part, and a value with no ':' throws IndexOutOfRange. Nothing in
                // this method catches either.
                TimeSpan jobStartTime = new TimeSpan(0, hour,
                                                        Int32.Parse(timeParts[1]), 0);

                // Worked example: IntervalHours "14:30" or "2:30PM" gives a TimeSpan of 14 hours
                // 30 minutes, so jobStart is today at 14:30.
                DateTime jobStart = DateTime.Now.Date + jobStartTime;
                // The job runs at most once a day: it must be past today's start time and the last
                // run must be before it. With a start of 14:30, last run yesterday at 14:31 and
                // now 15:00, this gives true; once UpdateSystemConfigurationAndDataExchange stores
                // today's start in DateTimeStamp, later checks today give false.
                if (DateTime.Now >= jobStart)
                    if (serviceConfiguration.DateTimeStamp < jobStart)
                        result = true;
            }
            else
            {
                // Example: DateTimeStamp 10:00 and IntervalMinutes 30 give a next run of 10:30; at
                // 10:29 the result is false, and at exactly 10:30 or later it is true.
                DateTime next_run_time = serviceConfiguration.DateTimeStamp.AddMinutes(serviceConfiguration.IntervalMinutes);
                if (DateTime.Now < next_run_time)
                    result = false;
                else
                    result = true;
            }
            return result;
        }
        public bool UpdateSystemConfigurationAndDataExchange(bool bOperationStatusFinal, ServiceConfiguration serviceConfiguration, string RequestMessage, string ResponseMessage,
                                                                         DateTime startDate, DateTime lastUpdateDateTime, DataExchange dataExchange, ref string msglog,
                                                                         IDataExchangeRepository dataExchangeRepository, IDataExchangeAuditRepository dataExchangeAuditRepository,
                                                                         IServiceConfigurationRepository serviceConfigurationRepository,
                                                                         IDataExchangeMessageRepository dataExchangeMessageRepository, ISystemConfigurationRepository systemConfigurationRepository = null, bool updateDate = true)
        {
            // Starts true and turns false only inside a catch, so when dataExchange or its
            // repository is null, saving the service configuration alone is enough for success.
            bool result = true;
            try
            {
                // With updateDate false, the passed serviceConfiguration keeps its dates, and only
                // the copy below with its save is done.
                if (updateDate)
                {
                    // startDate becomes the last run time, and GetJobRunTime compares later runs
                    // against it.
                    serviceConfiguration.DateTimeStamp = startDate;
                    if (!bOperationStatusFinal)
                    {
                        // On failure with UpdateDateTimeOnFailure 0, the high-water mark is moved
                        // back to one day before now, so the next run fetches the last day again;
                        // any other value keeps lastUpdateDateTime.
                        if (serviceConfiguration.UpdateDateTimeOnFailure == 0)
                            serviceConfiguration.LatestServiceUpdateDateTimeStamp = DateTime.Now.AddDays(-1);
                        else
                            serviceConfiguration.LatestServiceUpdateDateTimeStamp = lastUpdateDateTime;
                    }
                    else
                        serviceConfiguration.LatestServiceUpdateDateTimeStamp = lastUpdateDateTime;
                }

                // The row is read again through the passed repository, and only these four fields
                // are copied onto it, so other changes made on the caller's object are not saved
                // here; if no row has this Id, SaveChanges still runs with nothing from this
                // entity.
                ServiceConfiguration objServiceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(s => s.Id == serviceConfiguration.Id);
                if (objServiceConfiguration != null)
                {
                    objServiceConfiguration.FetchRecordsByTypeFlag = serviceConfiguration.FetchRecordsByTypeFlag;
                    objServiceConfiguration.LastUniqueId = serviceConfiguration.LastUniqueId;
                    objServiceConfiguration.DateTimeStamp = serviceConfiguration.DateTimeStamp;
                    objServiceConfiguration.LatestServiceUpdateDateTimeStamp = serviceConfiguration.LatestServiceUpdateDateTimeStamp;
                }
                serviceConfigurationRepository.SaveChanges();

                // Both must be present for any exchange, audit or message work; otherwise the
                // method ends after saving the configuration.
                if (dataExchange != null && dataExchangeRepository != null)
                {
                    if (!bOperationStatusFinal)
                    {
                        dataExchange.Status = DataExchangeStatusType.Error;
                        // Here only the value 1 keeps lastUpdateDateTime on failure; every other
                        // value sets the exchange's stamp to one day before now.
                        if (serviceConfiguration.UpdateDateTimeOnFailure == 1)
                        {
                            dataExchange.LastUpdateTimeStamp = lastUpdateDateTime;
                        }
                        else
                        {
                            dataExchange.LastUpdateTimeStamp = DateTime.Now.AddDays(-1);
                        }
                    }
                    else
                    {
                        dataExchange.Status = DataExchangeStatusType.Processed;
                        dataExchange.LastUpdateTimeStamp = lastUpdateDateTime;
                    }
                    try
                    {
                        // All earlier audit rows for this exchange are removed before the new one
                        // is added, so each exchange keeps just the audit of its latest run.
                        List<DataExchangeAudit> ExistingDataExchangeAudits = dataExchangeAuditRepository.Query.Where(s => s.DataExchangeId == dataExchange.Id).ToList();
                        if (ExistingDataExchangeAudits != null && ExistingDataExchangeAudits.Count > 0)
                        {
                            foreach (DataExchangeAudit da in ExistingDataExchangeAudits)
                            {
                                dataExchangeAuditRepository.Delete(da);
                            }
                        }
                        // Earlier request and response messages for the exchange are removed in
                        // the same way.
                        List<DataExchangeMessage> ExistingMessages = dataExchangeMessageRepository.Query.Where(s => s.DataExchangeId == dataExchange.Id).ToList();
                        if (ExistingMessages != null && ExistingMessages.Count > 0)
                        {
                            foreach (DataExchangeMessage dm in ExistingMessages)
                            {
                                dataExchangeMessageRepository.Delete(dm);
                            }
                        }

                        var de = new DataExchangeAudit();
                        // An empty msglog becomes "Completed" or "Failed" from the final status;
                        // any other text is stored as given, including the HTML error fragments
                        // added by the catches below.
                        de.AuditMessage = string.IsNullOrEmpty(msglog) ? (bOperationStatusFinal) ? "Completed" : "Failed" : msglog.ToString();
                        de.DateTimeStamp = DateTime.Now;
                        de.DataExchangeId = dataExchange.Id;

                        // The exchange is read again from dataExchangeRepository and the run's
                        // counters, stamps, status, failed attempts and order id are copied onto
                        // it, so the caller's instance need not be tracked by this context.
                        DataExchange dataExchangeQuery = dataExchangeRepository.Query.Where(
                                             s => s.Id == dataExchange.Id).FirstOrDefault();

                        if (dataExchangeQuery != null)
                        {
                            dataExchangeQuery.Added = dataExchange.Added;
                            dataExchangeQuery.Updated = dataExchange.Updated;
                            dataExchangeQuery.Deleted = dataExchange.Deleted;
                            dataExchangeQuery.Failed = dataExchange.Failed;
                            dataExchangeQuery.DateTimeStamp = dataExchange.DateTimeStamp;
                            dataExchangeQuery.LastUpdateTimeStamp = dataExchange.LastUpdateTimeStamp;
                            dataExchangeQuery.Status = dataExchange.Status;
                            dataExchangeQuery.FailedAttempts = dataExchange.FailedAttempts;
                            dataExchangeQuery.OrderId = dataExchange.OrderId;
                        }
                        // The exchange is saved before the audit is added, so an audit failure
                        // leaves the new status stored.
                        dataExchangeRepository.SaveChanges();


                        dataExchangeAuditRepository.Add(de);
                        dataExchangeAuditRepository.SaveChanges();

                        // A message row is written only when at least one of the two texts is
                        // non-empty.
                        if (!string.IsNullOrEmpty(RequestMessage) || !string.IsNullOrEmpty(ResponseMessage))
                        {
                            var dm = new DataExchangeMessage();
                            dm.RequestMessage = RequestMessage;
                            dm.ResponseMessage = ResponseMessage;
                            dm.DataExchangeId = dataExchange.Id;
                            dataExchangeMessageRepository.Add(dm);
                            dataExchangeMessageRepository.SaveChanges();
                        }
                    }
                    catch (EntityException ex)
                    {
                        logger.Error(ex);
                        // Errors are appended to msglog as red HTML, and the caller sees them
                        // through the ref parameter; the service configuration save above is
                        // already committed by now.
                        msglog += "<b style='color: red;'>" + ex + "</b><br>";
                        result = false;
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex);
                        msglog += "<b style='color: red;'>" + ex + "</b><br>";
                        result = false;
                    }

                }
            }
            catch (Exception ex)
            {

                // This outer catch handles failures while saving the service configuration, and
                // any thrown in the exchange block outside its own try.
                logger.Error(ex);
                msglog += "<b style='color: red;'>" + ex + "</b><br>";
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Turns a comma-separated list of EmailType names into a comma-separated address list
        /// taken from companyDetail. Names that do not parse are skipped, and null input gives "".
        /// Example: "CompanyEmailSales,UserEmailAddress" gives the sales address, then ",", then UserEmail.
        /// </summary>
        public static string EmailAddress(string emailType, CompanyDetail companyDetail, string UserEmail = "")
        {
            string strBccAddress = "";
            EmailType emailTypeEnum;
            string[] emailTypeArr = null;
            if (emailType != null)
            {
                // The split happens only when a comma sits past position 0, so
                // ",CompanyEmailSales" stays a single token, fails to parse and adds nothing.
                if (emailType.IndexOf(",") > 0)
                    emailTypeArr = emailType.Split(',');
                else
                    emailTypeArr = new string[] { emailType };

                foreach (string type in emailTypeArr)
                {
                    // Enum.TryParse is case-sensitive here and does not trim, so " CompanyEmailSales" after a
                    // comma-space does not match.
                    if (Enum.TryParse(type, out emailTypeEnum))
                    {
                        switch (emailTypeEnum)
                        {
                            case EmailType.CompanyEmailEnquiries:
                                // A comma goes in only once the result is non-empty. An empty
                                // address value adds nothing, so the next address is not preceded
                                // by a comma. A null companyDetail throws on any company type.
                                strBccAddress += strBccAddress == "" ? companyDetail.CompanyEmailEnquiries : ("," + companyDetail.CompanyEmailEnquiries);
                                break;
                            case EmailType.CompanyEmailSupport:
                                strBccAddress += strBccAddress == "" ? companyDetail.CompanyEmailSupport : ("," + companyDetail.CompanyEmailSupport);
                                break;
                            case EmailType.CompanyEmailSales:
                                strBccAddress += strBccAddress == "" ? companyDetail.CompanyEmailSales : ("," + companyDetail.CompanyEmailSales);
                                break;
                            case EmailType.CompanyEmailInfo:
                                strBccAddress += strBccAddress == "" ? companyDetail.CompanyEmailInfo : ("," + companyDetail.CompanyEmailInfo);
                                break;
                            case EmailType.CompanyEmailAccounts:
                                strBccAddress += strBccAddress == "" ? companyDetail.CompanyEmailAccounts : ("," + companyDetail.CompanyEmailAccounts);
                                break;
                            case EmailType.CompanyEmailSalesBcc1:
                                strBccAddress += strBccAddress == "" ? companyDetail.CompanyEmailSalesBcc1 : ("," + companyDetail.CompanyEmailSalesBcc1);
                                break;
                            case EmailType.CompanyEmailSalesBcc2:
                                strBccAddress += strBccAddress == "" ? companyDetail.CompanyEmailSalesBcc2 : ("," + companyDetail.CompanyEmailSalesBcc2);
                                break;
                            case EmailType.UserEmailAddress:
                                // UserEmail defaults to "", so without it this type adds nothing
                                // to an empty result, or just a trailing comma to a non-empty one.
                                strBccAddress += strBccAddress == "" ? UserEmail : ("," + UserEmail);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            return strBccAddress;
        }
        /// <summary>
        /// Loads the email template whose ItemDescription equals emailType and resolves its
        /// address fields. A missing template makes wcObj null, and that surfaces as an
        /// ApplicationException.
        /// </summary>
        public ManagementWebContent GetEmailContent(string emailType, IWebContentRepository webContentRepository, CompanyDetail companyDetail, string UserEmail = "")
        {
            WebContent wcObj = new WebContent();
            ManagementWebContent webContentData = new ManagementWebContent();
            try
            {
                // ItemDescription must equal emailType exactly, as in the "B2B Registration" and
                // "Order ReSent Notification" names used by callers; with duplicates the first row
                // returned is used.
                wcObj = webContentRepository.Query.Where(
                                     s => s.ContentType == WebContentType.EmailTemplates && s.ItemDescription == emailType).FirstOrDefault();
                webContentData.Content = wcObj.Content;
                // Each stored address field holds EmailType names, not addresses; EmailAddress
                // turns them into comma-separated addresses, and a null field gives "".
                webContentData.Email_From = EmailAddress(wcObj.Email_From, companyDetail, UserEmail);
                webContentData.Email_To = EmailAddress(wcObj.Email_To, companyDetail, UserEmail);
                webContentData.Email_CC = EmailAddress(wcObj.Email_CC, companyDetail, UserEmail);
                webContentData.Email_BCC = EmailAddress(wcObj.Email_BCC, companyDetail, UserEmail);
            }
            catch (Exception ex)
            {
                // Any failure, including a missing template or a null companyDetail, comes back as
                // ApplicationException whose message holds the original ToString text.
                throw new ApplicationException(ex.ToString());
            }
            return webContentData;
        }
        public void SendRegistrationEmail(ManagementUser manageuser, IWebContentRepository webContentRepository, ICompanyDetailRepository companyDetailRepository,
                                                                  ICommunicationRepository communicationRepository)
        {
            var communicationData = new CommunicationData();
            // The first company row supplies the addresses and footer; if the table is empty it is
            // null, and GetEmailContent throws for any company address type in the template.
            var companyDetails = companyDetailRepository.Query.FirstOrDefault();
            ManagementWebContent webContentData = GetEmailContent("B2B Registration", webContentRepository, companyDetails, manageuser.UserEmailAddress);
            string htmlData = webContentData.Content;
            // Plain text replacement of the template placeholders with the user's values; a null
            // UserName or FirstName throws in Replace.
            htmlData = htmlData.Replace("@UserName", manageuser.UserName);
            htmlData = htmlData.Replace("@FirstName", manageuser.FirstName);

            string emailSubject = string.Empty;
            // Without company details the subject stays empty and the footer placeholders stay in
            // the body as written.
            if (companyDetails != null)
            {
                emailSubject = "Welcome to " + companyDetails.CompanyName;
                htmlData = htmlData.Replace("@FooterCompany", companyDetails.CompanyName);
                htmlData = htmlData.Replace("@FooterNumber", companyDetails.CompanyTelephone);
                htmlData = htmlData.Replace("@FooterEmail", companyDetails.CompanyEmailSales);
            }
            communicationData.SubjectText = emailSubject;
            communicationData.MessageText = htmlData;
            communicationData.CommunicationStatus = (int)CommunicationStatusType.New;
            communicationData.CommunicationType = (int)CommunicationType.B2BRegistrationEmail;
            communicationData.UserName = manageuser.UserName;
            communicationData.EmailAddress = manageuser.UserEmailAddress;
            // SendMail's true or false result is dropped here, so a failed send is visible only in
            // the log and the Communication row's status.
            SendMail(communicationRepository, communicationData, emailSubject, htmlData, companyDetails, webContentData);

        }

        public bool SendOrderFailureMail(string OrderNo, string htmlData, CompanyDetail companyDetail,
                                                                     ICommunicationRepository communicationRepository, ManagementWebContent webContentData = null)
        {
            var communicationData = new CommunicationData();
            // @OrderNo and @Emailaddress are replaced before sending; companyDetail must not be
            // null, since its sales address fills both the body and the Communication fields.
            htmlData = htmlData.Replace("@OrderNo", OrderNo);
            htmlData = htmlData.Replace("@Emailaddress", companyDetail.CompanyEmailSales);
            communicationData.CommunicationStatus = (int)CommunicationStatusType.New;
            communicationData.CommunicationType = (int)CommunicationType.OrderFailureNotification;
            communicationData.SubjectText = "Email Notification on Order Failure";
            communicationData.MessageText = htmlData;
            communicationData.UserName = companyDetail.CompanyEmailSales;
            communicationData.EmailAddress = companyDetail.CompanyEmailSales;
            // With the default null webContentData, reading Email_From in SendMail throws; its
            // catch marks the stored Communication as Error and this returns false.
            bool val = SendMail(communicationRepository, communicationData, "Email Notification on Order Failure", htmlData, companyDetail, webContentData);
            return val;

        }
        public bool SendMail(ICommunicationRepository communicationRepository, CommunicationData communicationData, string subject, string body,
                                                     CompanyDetail companyDetail, ManagementWebContent WebContentData = null)
        {

            bool val = true;
            var communication = new Communication();

            try
            {
                // The Communication row is written with the caller's status before any send, so
                // every attempt leaves a record even if building or sending the message fails.
                communication = AddCommunication(communicationRepository, communicationData);

                char[] charsToTrim = { '~', '\"' };
                // Every '~' in the body becomes a double quote, so "~Order~" arrives as
                // "\"Order\"".
                var strBody = body.Replace(charsToTrim[0], charsToTrim[1]);

                var message = new MailMessage();
                message.From = new MailAddress(WebContentData.Email_From);

                if (!string.IsNullOrEmpty(WebContentData.Email_To))
                    message.To.Add(WebContentData.Email_To);

                if (!string.IsNullOrEmpty(WebContentData.Email_CC))
                    message.CC.Add(WebContentData.Email_CC);

                if (!string.IsNullOrEmpty(WebContentData.Email_BCC))
                    message.Bcc.Add(WebContentData.Email_BCC);

                message.IsBodyHtml = true;
                message.Subject = subject;
                message.Body = strBody;
                message.Priority = MailPriority.High;
                // The parameterless SmtpClient takes host, port and credentials from the
                // application's mailSettings configuration.
                var smtp = new SmtpClient();
                var i = 0;
                // Counter trace: on the first pass i is 1, and a good send makes it 2 and breaks.
                // An InsufficientStorage error on pass 1 continues, which jumps to the while check
                // with i at 1, so the send is tried once more with i at 2. A second error of that
                // kind, or any other SMTP error, logs, returns false and stops.
                do
                {
                    i++;
                    try
                    {
                        val = true;
                        smtp.Send(message);
                        i++;
                        break;
                    }
                    catch (SmtpException ex)
                    {
                        // Each SMTP failure sets the stored Communication to Error and saves it at
                        // once, before deciding whether to retry.
                        communication.CommunicationStatus = (int)CommunicationStatusType.Error;
                        communicationRepository.SaveChanges();
                        if (ex.StatusCode == SmtpStatusCode.InsufficientStorage)
                        {
                            if (i == 1)
                                continue;
                            else
                            {
                                logger.Error("CommonUtils.cs SendEmail : " + ex);
                                val = false;
                            }
                        }
                        else
                        {
                            logger.Error("CommonUtils.cs SendEmail : " + ex);
                            val = false;
                        }
                        break;
                    }
                }
                while (i != 2);
            }
            catch (Exception ex)
            {

                // Errors from building the message, such as a null WebContentData or an invalid
                // From address, also mark the Communication as Error and make the method return
                // false instead of throwing.
                communication.CommunicationStatus = (int)CommunicationStatusType.Error;
                communicationRepository.SaveChanges();
                logger.Error("CommonUtils.cs SendEmail : " + ex);
                val = false;
            }
            return val;
        }


        public bool SendOrderReSentMail(string OrderNo, string htmlData, CompanyDetail companyDetail,
                                                                             ICommunicationRepository communicationRepository, ManagementWebContent webContentData = null)
        {
            var communicationData = new CommunicationData();
            // Same construction as SendOrderFailureMail with the re-sent type and subject;
            // companyDetail must not be null.
            htmlData = htmlData.Replace("@OrderNo", OrderNo);
            htmlData = htmlData.Replace("@Emailaddress", companyDetail.CompanyEmailSales);
            communicationData.CommunicationStatus = (int)CommunicationStatusType.New;
            communicationData.CommunicationType = (int)CommunicationType.OrderReSentNotification;
            communicationData.SubjectText = "Order Re-sent Notification";
            communicationData.MessageText = htmlData;
            communicationData.UserName = companyDetail.CompanyEmailSales;
            communicationData.EmailAddress = companyDetail.CompanyEmailSales;
            bool val = SendMail(communicationRepository, communicationData, "Order Re-sent Notification", htmlData, companyDetail, webContentData);
            return val;

        }
        public void ReSentOrders(ServiceConfiguration serviceConfiguration, CompanyDetail companyDetail, IWebContentRepository webContentRepository,
                                                        ICommunicationRepository communicationRepository)
        {
            try
            {
                // A fresh context per call, kept in the dataExchangeRepository field, so the
                // status changes below are saved through this context alone.
                NORDEMEXDbContext dataContext = new NORDEMEXDbContext(ECommerceConnectionString, false);
                dataExchangeRepository = new DataExchangeRepository(dataContext);
                // Exchanges still Running for this service, with an order, and started at least an
                // hour ago qualify. At 12:00 the cutoff is 11:00, so one stamped 10:45 is picked
                // and one stamped 11:15 is not.
                DateTime compareDate = DateTime.Now.AddHours(-1);
                List<DataExchange> dataExchange = dataExchangeRepository.Query.Where(
                                                                            de => de.ServiceConfigurationId == serviceConfiguration.Id
                                                                            && de.Status == DataExchangeStatusType.Running
                                                                            && de.OrderId != null
                                                                            && de.DateTimeStamp <= compareDate).OrderBy(de => de.Id).ToList();

                if (dataExchange != null && dataExchange.Count > 0)
                {
                    // The template is loaded once for the whole batch, with the sales address
                    // standing in for the user address; a missing template throws and reaches the
                    // catch before any status changes.
                    ManagementWebContent webContentData = GetEmailContent("Order ReSent Notification", webContentRepository, companyDetail, companyDetail.CompanyEmailSales);
                    string htmlData = webContentData.Content;
                    foreach (DataExchange dataExchangeObj in dataExchange)
                    {
                        // The status changes whether or not the mail goes out, and also when the
                        // template body is empty, so these orders are not picked again on the next
                        // call.
                        dataExchangeObj.Status = DataExchangeStatusType.Resent;
                        if (!string.IsNullOrEmpty(htmlData))
                        {
                            // One email per order, each with its own Communication row; a failed
                            // send is logged and the loop continues.
                            bool isEmailSent = SendOrderReSentMail(dataExchangeObj.OrderId.ToString(), htmlData, companyDetail, communicationRepository, webContentData);
                            if (!isEmailSent)
                            {
                                logger.Error("Error Send Order ReSent Notification: To : " + companyDetail.CompanyEmailSales);
                            }
                        }

                    }
                    // A single save after the loop stores every Resent status together; if it
                    // throws, none of them are stored.
                    dataExchangeRepository.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                logger.Error("Error Send Order ReSent Notification: To : " + companyDetail.CompanyEmailSales + ex);
                // Unlike most helpers here, the error is logged and rethrown to the caller.
                throw;
            }
        }

        public void InitializeDataExchange(DataExchange dataExchange, string serviceName, string serviceType)
        {
            // Puts the exchange in its starting state for a run;
            // UpdateSystemConfigurationAndDataExchange later sets it to Processed or Error.
            dataExchange.FailedAttempts = 0;
            dataExchange.DateTimeStamp = DateTime.Now;
            dataExchange.Status = DataExchangeStatusType.Running;
            // The run continues from the service's stored high-water mark, or from 1900-01-01 when
            // no enabled configuration matches.
            dataExchange.LastUpdateTimeStamp = GetLastUpdateDateServiceConfiguration(serviceName, serviceType);
        }
        /// <summary>
        /// Web Get Service Helper
        /// </summary>
        /// <param name="callType"></param>
        /// <param name="user"></param>
        /// <param name="customerLedger"></param>
        /// <param name="customerAccount"></param>
        /// <param name="productCode"></param>
        /// <param name="warehouseCode"></param>
        /// <param name="quantityOrdered"></param>
        /// <param name="quantityUnit"></param>
        /// <param name="uniqueSessionId"></param>
        /// <param name="useCache"></param>
        /// <param name="BOSystemId"></param>
        /// <returns></returns>
        public GetSalePriceAndPromotions GetPriceAndPromotionsMethod(string callType,
                                                                            User user,
                                                                            string customerLedger,
                                                                            string customerAccount,
                                                                            string productCode,
                                                                            string warehouseCode,
                                                                            decimal quantityOrdered,
                                                                            string quantityUnit,
                                                                            string uniqueSessionId,
                                                                            bool useCache,
                                                                            string BOSystemId
                                                                           )
        {
            try
            {
                // The connection string is passed along so the pricing call uses this instance's
                // database.
                var salePriceAndPromotions = PricingHelperWithConnectionString.CallGetSalesPrice("L", user, customerLedger, customerAccount,
                                                                    productCode, warehouseCode, quantityOrdered,
                                                                    "EA", uniqueSessionId, useCache,
                                                                    BOSystemId, ECommerceConnectionString);

                return salePriceAndPromotions;
            }
            catch (Exception ex)
            {
                string Err = ex.ToString();
                logger.Info(Err);
                // On any error the caller gets an empty GetSalePriceAndPromotions instead of an
                // exception, and the error is logged only at Info level.
                return new GetSalePriceAndPromotions();
            }
        }

        public bool UpdateWebData(ref System.Text.StringBuilder msgLog, string productIds = "", bool bCache = true, bool bProductIndex = true)
        {
            bool msg = true;
            try
            {
                // No product ids means nothing to refresh, and this counts as success.
                if (string.IsNullOrEmpty(productIds))
                    return msg;
                logger.Info("UpdateWebData productIds : " + productIds);

                SystemConfiguration systemConfigurationProdIndexAndCache = GetProductIndexAndCache(systemConfigurationRepository);

                if (systemConfigurationProdIndexAndCache != null)
                {
                    // SystemConfigColumn1 is the site's base address, and the request goes to its
                    // /api/cache path; Columns 2 and 3 supply the Basic credentials below.
                    string url = systemConfigurationProdIndexAndCache.SystemConfigColumn1 + "/api/cache";
                    msgLog.AppendLine("<b style='color: #1e77b7;'>Started updating web cache of " + systemConfigurationProdIndexAndCache.SystemConfigColumn1 + "</b></br>");

                    string response_auth = string.Empty;

                    Uri httpsURL = new Uri(url);
                    using (var webClient = new WebClientEx())
                    {
                        webClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                        // The value is in milliseconds, so 900000 allows each request 15 minutes.
                        webClient.Timeout = 900000;
                        // The two flags travel as "True" or "False" headers, telling the endpoint
                        // whether to refresh the cache and the product index.
                        webClient.Headers.Add("bCache", bCache.ToString());
                        webClient.Headers.Add("bProductIndex", bProductIndex.ToString());
                        string username = systemConfigurationProdIndexAndCache.SystemConfigColumn2;
                        string password = systemConfigurationProdIndexAndCache.SystemConfigColumn3;
                        string encoded = username + ":" + password;
                        // Basic authentication: "user:password" is Base64 encoded and sent after
                        // the word Basic.
                        string encodedBase64 = Convert.ToBase64String(Encoding.Default.GetBytes(encoded));
                        webClient.Headers.Add(HttpRequestHeader.Authorization, "Basic " + encodedBase64);
                        try
                        {
                            // Trailing commas are trimmed and duplicates removed, keeping
                            // first-seen order, so "12,7,12," becomes "12,7".
                            productIds = string.Join(",", productIds.TrimEnd(',').Split(',').Distinct().ToList());
                            // The body is built by hand with single quotes, for example {'values'
                            // : '12,7'}; a product id that holds a quote would change its shape.
                            string productDetail = "{'values' : '" + productIds + "'}";
                            response_auth = webClient.UploadString(httpsURL, "POST", productDetail);
                            // Quotes and both real and escaped line breaks are removed so the
                            // response reads as one line in the HTML log.
                            response_auth = response_auth.Replace("\"", string.Empty);
                            response_auth = response_auth.Replace(System.Environment.NewLine, string.Empty);
                            response_auth = response_auth.Replace("\\r\\n", string.Empty);
                            msgLog.AppendLine("<b style='color: green;'>" + response_auth + " </b>");

                        }
                        catch (System.Net.WebException ex)
                        {
                            msg = false;
                            string exceptionString = ex.GetWebException() + "<br>";
                            if (ex.Response != null)
                            {
                                // The error response is read as HttpWebResponse to add its status
                                // code and description to the log text.
                                exceptionString += "Response StatusCode : " + ((System.Net.HttpWebResponse)(ex.Response)).StatusCode.ToString() + "<br>";
                                exceptionString += "Response StatusDescription : " + ((System.Net.HttpWebResponse)(ex.Response)).StatusDescription + "<br>";
                            }
                            msgLog.AppendLine("<b style='color: red;'>Failed to update Index and Cache : " + exceptionString + "</b>");
                        }
                        catch (Exception ex)
                        {
                            msg = false;
                            msgLog.AppendLine("<b style='color: red;'>Failed to update Index and Cache : " + ex.GetException() + "</b><br>.");
                        }
                    }
                }
                else
                {
                    // With no matching configuration row nothing is sent and the result is false.
                    msg = false;
                    msgLog.AppendLine("<b style='color: red;'>Please add system configuration row with 'ProductIndexAndCache' for update web cache.</b></br>");
                }

            }
            catch (Exception ex)
            {
                msg = false;
                msgLog.AppendLine("<b style='color: red;'>Failed to update Index and Cache : " + ex.GetException() + "</b><br>.");
            }

            return msg;
        }

        /// <summary>
        /// Get Lat Long From Address
        /// </summary>
        /// <param name="userAddress"></param>
        public static void GetLatLongFromAddress(string googleMapApiKey, ref UserAddress userAddress)
        {
            try
            {
                var locationService = new GoogleLocationService(googleMapApiKey);
                // Only the postcode is sent to the geocoding service, so the coordinates are those
                // of the postcode area, not the full address.
                MapPoint point = locationService.GetLatLongFromAddress(userAddress.UserPostCode);
                // When no point is found, the address keeps its existing Latitude and Longitude.
                if (point != null)
                {
                    userAddress.Latitude = (decimal)point.Latitude;
                    userAddress.Longitude = (decimal)point.Longitude;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Add Communication against order placed , enquiry or email functionality with all available dynamic fields.
        /// </summary>
        /// <param name="communicationRepository"></param>
        /// <param name="communicationData"></param>
        /// <returns></returns>
        public static Communication AddCommunication(ICommunicationRepository communicationRepository,
                                                                              CommunicationData communicationData, NORDEMEXDbContext dbContext = null)
        {
            var communication = new Communication();

            try
            {
                if (communicationData != null)
                {

                    // These values are defaults; the user and address blocks below may overwrite
                    // them.
                    communication.EmailAddress = communicationData.EmailAddress;
                    communication.UserName = communicationData.UserName;

                    // User details are copied only when the caller both supplies a User and sets
                    // isUserRequired.
                    if (communicationData.User != null && communicationData.isUserRequired)
                    {
                        communication.UserName = communicationData.User.UserName;
                        communication.EmailAddress = communicationData.User.UserEmailAddress;
                        communication.ContactName = communicationData.User.UserFullName;
                        communication.CompanyName = communicationData.User.UserCompanyName;
                        communication.MobileNumber = communicationData.User.UserTelephone;
                        if (communicationData.User.Account != null)
                            communication.AccountNumber = communicationData.User.Account.AccountCode;
                        communication.TelephoneNumber = communicationData.User.UserTelephone;
                        // For a ShipTo address the ship-to phone wins over the user's phone, even
                        // when isAddressRequired is false.
                        if (communicationData.UserAddress != null && communicationData.UserAddress.DeliveryCode == "ShipTo")
                            communication.TelephoneNumber = communicationData.UserAddress.ShipToTelephone;
                    }

                    // This block runs after the user block, so for ShipTo or Other addresses the
                    // ship-to contact, company and phone replace the user's; for example, the
                    // user's full name gives way to ShipToContact.
                    if (communicationData.UserAddress != null && communicationData.isAddressRequired)
                    {
                        communication.CompanyAddress1 = communicationData.UserAddress.UserAdd1;
                        communication.CompanyAddress2 = communicationData.UserAddress.UserAdd2;
                        communication.CompanyAddress3 = communicationData.UserAddress.UserAdd3;
                        communication.Town = communicationData.UserAddress.UserTown;
                        communication.County = communicationData.UserAddress.UserCounty;
                        communication.PostCode = communicationData.UserAddress.UserPostCode;
                        communication.CountryId = communicationData.UserAddress.CountryId;

                        if (communicationData.UserAddress.DeliveryCode == "ShipTo" || communicationData.UserAddress.DeliveryCode == "Other")
                        {
                            communication.ContactName = communicationData.UserAddress.ShipToContact;
                            communication.CompanyName = communicationData.UserAddress.ShipToCompany;
                            communication.TelephoneNumber = communicationData.UserAddress.ShipToTelephone;
                        }
                    }

                    communication.CommunicationType = communicationData.CommunicationType;
                    communication.CommunicationStatus = communicationData.CommunicationStatus;
                    communication.SubjectText = communicationData.SubjectText;
                    communication.MessageText = communicationData.MessageText;
                    communication.DateTimeStamp = DateTime.Now;

                    communication.FormId = communicationData.FormId;
                    // Detaching keeps the address from being saved along with the Communication.
                    // dbContext defaults to null, so callers setting this flag must pass it;
                    // otherwise the throw is caught below and the record is never added.
                    if (communicationData.isSendOrderEmailOnly)
                        dbContext.Entry(communicationData.UserAddress).State = System.Data.Entity.EntityState.Detached;
                    // The record is saved right away, so SendMail can later update its status
                    // through the same repository.
                    communicationRepository.Add(communication);
                    communicationRepository.SaveChanges();
                }
                else
                {
                    logger.InfoFormat("communication data does not exist");
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so callers get the Communication object even
                // when it was never stored.
                logger.Error("Error occured during add record in communication " + ex.GetException());
            }

            return communication;
        }
        /// <summary>
        /// Check Valid Json
        /// </summary>
        /// <param name="strInput"></param>
        /// <returns></returns>
        public static bool IsValidJson(string strInput)
        {
            // Null, empty and, after trimming, anything that is not an object or array return
            // false without parsing.
            if (string.IsNullOrEmpty(strInput))
            {
                return false;
            }
            strInput = strInput.Trim();
            // Only objects and arrays count, so valid JSON scalars such as 123 or "text" are
            // reported as invalid.
            if ((strInput.StartsWith("{") && strInput.EndsWith("}")) || //For object
                (strInput.StartsWith("[") && strInput.EndsWith("]"))) //For array
            {
                try
                {
                    // A full parse is needed because matching brackets alone do not prove the
                    // content is valid, as in "{a:}".
                    var obj = JToken.Parse(strInput);
                    return true;
                }
                catch (JsonReaderException jex)
                {
                    //Exception in parsing json
                    logger.Error(jex.Message.ToString());
                    return false;
                }
                catch (Exception ex) //some other exception
                {
                    logger.Error(ex.ToString());
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// A WebClient whose requests take their timeout from the Timeout property; UpdateWebData
        /// sets it before uploading.
        /// </summary>
        public class WebClientEx : WebClient
        {
            public int Timeout { get; set; }
            protected override WebRequest GetWebRequest(Uri address)
            {
                // Every request this client creates gets Timeout, in milliseconds, in place of the
                // default.
                var result = base.GetWebRequest(address);
                result.Timeout = Timeout;
                return result;
            }
        }
    }
}
