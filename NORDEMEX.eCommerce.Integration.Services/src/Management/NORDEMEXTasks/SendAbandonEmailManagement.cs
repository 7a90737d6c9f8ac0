/*
 * Sends scheduled reminder emails for abandoned e-commerce baskets and reports the run as an
 * HTML-formatted log. SendAbandonEmail checks that the service is configured, due and not already
 * running, then saves an Idle DataExchange row as the marker for the current run. For each
 * qualifying basket it counts the successful reminders already sent, picks the template for the
 * next reminder, and checks the template's delay. If the delay has passed, it fills the
 * placeholders, sends the mail and records the outcome as history. The finally block always writes
 * the run result back through the common utilities, builds the Response from the shared MessageLog
 * and clears it. TryGetCurrencySymbol supplies the symbol printed before the basket prices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Utils;
using log4net;
using System.Globalization;
using System.Data.Entity.Core;
using System.Text;
using System.Linq.Expressions;

namespace NORDEMEX.eCommerce.Integration.Services.Management.NORDEMEXTasks
{
	internal class SendAbandonEmailManagement : ManagementBase
	{
		/// <summary>
		/// One logger for the declaring type, shared by every call on this instance.
		/// </summary>
		private readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
		private IDataExchangeRepository dataExchangeRepository { get; set; }
		private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
		private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
		private ISystemConfigurationRepository systemConfigurationRepository { get; set; }
		private IAbandonEmailRepository abandonEmailRepository { get; set; }
		private IAbandonEmailHistoryRepository abandonEmailHistoryRepository { get; set; }
		private ICompanyDetailRepository companyDetailRepository { get; set; }
		private IUserOrderBasketHeaderRepository userOrderBasketHeaderRepository { get; set; }
		private ICommunicationRepository communicationRepository { get; set; }
		private IWebContentRepository webContentRepository { get; set; }

		/// <summary>
		/// Every repository gets the same data context from the base class, so entities loaded
		/// through one repository can be navigated and saved alongside the others in this run.
		/// </summary>
		public SendAbandonEmailManagement(string eCommerceConnectionString) : base(eCommerceConnectionString)
		{
			var dataContext = GetNORDEMEXDbContext();

			serviceConfigurationRepository = new ServiceConfigurationRepository(dataContext);
			dataExchangeRepository = new DataExchangeRepository(dataContext);
			dataExchangeAuditRepository = new DataExchangeAuditRepository(dataContext);
			dataExchangeMessageRepository = new DataExchangeMessageRepository(dataContext);
			systemConfigurationRepository = new SystemConfigurationRepository(dataContext);
			abandonEmailRepository = new AbandonEmailRepository(dataContext);
			abandonEmailHistoryRepository = new AbandonEmailHistoryRepository(dataContext);
			companyDetailRepository = new CompanyDetailRepository(dataContext);
			userOrderBasketHeaderRepository = new UserOrderBasketHeaderRepository(dataContext);
			communicationRepository = new CommunicationRepository(dataContext);
			webContentRepository = new WebContentRepository(dataContext);
			// MessageLog gathers the HTML run log across the whole call; SendAbandonEmail clears
			// it at the end so a reused instance starts empty.
			this.MessageLog = new StringBuilder();
		}

		/// <summary>
		/// Returns a Response whose Success flag and Message reflect this run. Early exits for a
		/// missing configuration, a run that is not due, or a run already in progress all return
		/// Success true without doing any work.
		/// </summary>
		public Response SendAbandonEmail()
		{
			Response response = new Response();
			response.Success = false;
			DataExchange dataExchange = null;
			// Captured once at the start and passed as both sync dates when the run is written
			// back in the finally block.
			DateTime lastSyncDate = DateTime.Now;
			var logMessage = new StringBuilder();
            bool IsSuccess = false;
            bool mailStatus = false;
            /*** Get Service Configuration****/
            var serviceConfiguration = (from sc in serviceConfigurationRepository.Query
                                        where sc.Enabled == true && sc.ServiceType.ToUpper() == "NORDEMEXTasks" && sc.ServiceName == "SendAbandonEmail"
                                        select sc).FirstOrDefault();


            // A missing or disabled configuration is treated as a normal outcome, not an error.
            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("SendAbandonEmail Not Enabled. Please check service configuration.");
                logMessage.AppendLine("SendAbandonEmail Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            // The common utilities decide from the configuration whether the schedule says this
            // job should run now.
            bool jobRunTime = GetCommonUtils().GetJobRunTime(serviceConfiguration);
            if (!jobRunTime)
            {
                response.Success = true;
                logger.Info("NotRun - SendAbandonEmail Not Due to run yet.");
                MessageLog.AppendLine("NotRun - SendAbandonEmail Not Due to run yet.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            // An Idle DataExchange row for this service acts as a running marker. A marker older
            // than one day is deleted so the run can go ahead; a newer marker means another run is
            // active, so this call returns.
            var dataExchangeexist = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.Idle);
            if (dataExchangeexist != null)
            {
                if (dataExchangeexist.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    dataExchangeRepository.Delete(dataExchangeexist);
                }
                else
                {
                    response.Success = true;
                    logger.Info("NotRun - SendAbandonEmail still running.");
                    MessageLog.AppendLine("NotRun - SendAbandonEmail still running.</br>");
                    response.Message = MessageLog.ToString();
                    return response;
                }
            }
            /*** Get Service Configuration****/

            try
            {
                var commonUtils = GetCommonUtils();
                // Creates and saves this run's own Idle marker before any mail is processed, so an
                // overlapping call sees it at the check above.
                dataExchange = new DataExchange();
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchange.Status = DataExchangeStatusType.Idle;
                dataExchange.FailedAttempts = 0;
                dataExchange.DateTimeStamp = DateTime.Now;
                dataExchange.LastUpdateTimeStamp = commonUtils.GetLastUpdateDateServiceConfiguration("SendAbandonEmail", "NORDEMEXTasks");
                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();

                // Only templates with a positive template id are loaded. The second filter,
                // applied in memory, also drops those whose linked template entity is missing.
                List<AbandonEmail> abandonEmail = abandonEmailRepository.Query.Where(objAbandonEmail => objAbandonEmail.EmailTemplateId > 0).ToList();

                abandonEmail = abandonEmail.Where(s => s.AbandonEmailTemplate != null).ToList();
                if (abandonEmail.Any())
                {
                    var companyDetail = companyDetailRepository.Query.FirstOrDefault();
                    // Ids of anonymous B2C users, held as strings; baskets are matched against
                    // them through UserId.ToString().
                    var b2cUsers = GetB2CAnonymUserIds(systemConfigurationRepository);
                    // SystemConfigColumn1 is used as the site base address. It is joined directly
                    // to "Account/LogOnToken", so it needs its own trailing separator.
                    var siteUrl = GetProductIndexAndCache(systemConfigurationRepository).SystemConfigColumn1;
                    // Candidate baskets are e-commerce orders with a user attached, excluding the
                    // listed UserTypeFlag values and the anonymous B2C users. The query runs once
                    // and the results are walked in memory.
                    userOrderBasketHeaderRepository.Query.Where(x =>
                                                    x.User != null &&
                                                    x.OrderType == OrderType.Ecommerce &&
                                                    ((x.User.UserTypeFlag != "N") && (x.User.UserTypeFlag != "G") && (x.User.UserTypeFlag != "E") && (x.User.UserTypeFlag != "Z") && (x.User.UserTypeFlag != "M")) &&
                                                    !b2cUsers.Any(z => z == x.UserId.ToString())
                                            ).ToList().ForEach(item =>
                                            {
                                                // Only successful history entries count, so a failed
                                                // send does not advance the reminder. For example, a
                                                // basket with two successful sends and one failure
                                                // has reminderTime 2.
                                                int reminderTime = item.AbandonEmailHistorys.Where(x => x.Status == true).Count();

                                                // With reminderTime 2 this looks for the template
                                                // with Reminder 3. When several templates match, the
                                                // highest UserType wins. When none matches, for
                                                // instance because every reminder has already been
                                                // sent, the basket is skipped.
                                                AbandonEmail abandonEmailtemplate = abandonEmail.Where(x => x.Reminder == (reminderTime + 1)).OrderByDescending(z => z.UserType).FirstOrDefault();

                                                if (abandonEmailtemplate != null)
                                                {
                                                    // SendTime has the form number-unit. For example,
                                                    // "2-DD" splits into "2" and "DD".
                                                    string[] splitTime = abandonEmailtemplate.SendTime.Split("-".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                                                    // A value without a unit part, such as "2", leaves
                                                    // the basket untouched.
                                                    if (splitTime.Count() > 1)
                                                    {
                                                        bool sendMail = false;
                                                        // A non-numeric first part makes Convert.ToInt32
                                                        // throw. The outer catch then ends the whole run,
                                                        // not just this basket.
                                                        int time = Convert.ToInt32(splitTime[0]);
                                                        DateTime calculatetime;
                                                        // Units are matched case-sensitively. "DD" means
                                                        // days, "HH" hours and "MM" minutes; any other unit
                                                        // leaves sendMail false. For example, "30-MM" on a
                                                        // basket stamped 10:00 sends only after 10:30. The
                                                        // comparison is strict, so exactly 10:30 still
                                                        // waits.
                                                        if (splitTime[1] == "DD")
                                                        {
                                                            calculatetime = item.DateTimeStamp.AddDays(time);
                                                            if (DateTime.Now > calculatetime)
                                                                sendMail = true;
                                                        }
                                                        else if (splitTime[1] == "HH")
                                                        {
                                                            calculatetime = item.DateTimeStamp.AddHours(time);
                                                            if (DateTime.Now > calculatetime)
                                                                sendMail = true;
                                                        }
                                                        else if (splitTime[1] == "MM")
                                                        {
                                                            calculatetime = item.DateTimeStamp.AddMinutes(time);
                                                            if (DateTime.Now > calculatetime)
                                                                sendMail = true;
                                                        }
                                                        if (sendMail)
                                                        {
                                                            CommunicationData objCommunicationData = new CommunicationData();
                                                            // The body comes from the "Abandon Email" web
                                                            // content, looked up with the company details and
                                                            // the user's address; the subject comes from the
                                                            // chosen template.
                                                            ManagementWebContent webContentOutRetval = GetCommonUtils().GetEmailContent("Abandon Email", webContentRepository, companyDetail, item.User.UserEmailAddress);

                                                            var user = item.User;
                                                            string currencySymbol = string.Empty;
                                                            // The symbol stays empty when the user has no
                                                            // currency. When the code matches no culture, the
                                                            // out value is null, which string concatenation
                                                            // prints as nothing.
                                                            if (user.Currency != null)
                                                                TryGetCurrencySymbol(out currencySymbol, user.Currency.ISOCurrencyCode);

                                                            string emailContent = webContentOutRetval.Content;
                                                            // An empty body skips all placeholder replacement
                                                            // and is passed on to SendMail as it is.
                                                            if (!string.IsNullOrEmpty(emailContent))
                                                            {
                                                                // The login token is the Base64 of the trimmed user
                                                                // name, encoded with the platform's default
                                                                // encoding. The LogOnToken link receives it as-is.
                                                                var userName = Convert.ToBase64String(Encoding.Default.GetBytes(user.UserName.Trim()));

                                                                emailContent = emailContent.Replace(@"@AuthLink", "<a href=" + siteUrl + "Account/LogOnToken?token=" + userName + ">here</a>");
                                                                emailContent = emailContent.Replace(@"@CompanyName", companyDetail.CompanyName);
                                                                emailContent = emailContent.Replace(@"@CompanyName", companyDetail.CompanyName);

                                                                emailContent = emailContent.Replace(@"@UserFullName", user.FirstName + " " + user.LastName);

                                                                // Each basket line becomes one table row: product
                                                                // name, quantity, list price, and line total.
                                                                ICollection<UserOrderBasketLine> userOrderBasketLines = item.UserOrderBasketLines;
                                                                string orderItems = String.Empty;
                                                                foreach (UserOrderBasketLine objUserOrderBasketLine in userOrderBasketLines)
                                                                {
                                                                    string productDetail = objUserOrderBasketLine.ProductDetail.ProductDetailName;
                                                                    // Quantity uses "0.##", so 2.50 prints as 2.5 and 3
                                                                    // prints as 3. Both prices use two decimals. The
                                                                    // third column shows PriceListPrice, while the total
                                                                    // is Price times Quantity; for example, Price 4.5
                                                                    // and Quantity 2 give 9.00.
                                                                    orderItems += "<tr style='font-family:PT Sans, Helvetica Neue, Arial, sans-serif !important;font-size:14px;border-width:1px;border-style:solid;border-color:#aaaaaa;'><td style='font-family:PT Sans, Helvetica Neue, Arial, sans-serif !important;font-size:14px;border-width:1px;border-style:solid;border-color:#aaaaaa;padding-top:10px;padding-bottom:10px;padding-right:5px;padding-left:5px;text-align:left'>" + productDetail + "</td><td style='font-family:PT Sans, Helvetica Neue, Arial, sans-serif !important;font-size:14px;mso-line-height-rule:exactly;-ms-text-size-adjust:100%;-webkit-text-size-adjust:100%;padding-top:5px;padding-bottom:5px;padding-right:5px;padding-left:5px;line-height:1.3;border-width:1px;border-style:solid;border-color:#aaaaaa;text-align:left'>" + string.Format("{0:0.##}", objUserOrderBasketLine.Quantity) + "</td><td style='font-family:PT Sans, Helvetica Neue, Arial, sans-serif !important;font-size:14px;border-width:1px;border-style:solid;border-color:#aaaaaa;padding-top:10px;padding-bottom:10px;padding-right:5px;padding-left:5px;text-align:left'>" + currencySymbol + string.Format("{0:F2}", objUserOrderBasketLine.PriceListPrice) + "</td><td style='font-family:PT Sans, Helvetica Neue, Arial, sans-serif !important;font-size:14px;border-width:1px;border-style:solid;border-color:#aaaaaa;padding-top:10px;padding-bottom:10px;padding-right:5px;padding-left:5px;text-align:left'>" + currencySymbol + string.Format("{0:F2}", (objUserOrderBasketLine.Price * objUserOrderBasketLine.Quantity)) + "</td></tr>";
                                                                }
                                                                // Replaced only after the loop, so @OrderItems is
                                                                // swapped for the complete row list in one step.
                                                                emailContent = emailContent.Replace(@"@OrderItems", orderItems);
                                                                emailContent = emailContent.Replace(@"@FooterCompany", companyDetail.CompanyName);
                                                                emailContent = emailContent.Replace(@"@FooterNumber", companyDetail.CompanyTelephone);
                                                                emailContent = emailContent.Replace(@"@FooterEmail", companyDetail.CompanyEmailSales);
                                                            }

                                                            // These fields describe the message for the
                                                            // communication record that is passed to SendMail
                                                            // together with the subject and body.
                                                            objCommunicationData.CommunicationStatus = (int)CommunicationStatus.Success;
                                                            objCommunicationData.CommunicationType = (int)CommunicationType.AbandonEmail;
                                                            objCommunicationData.SubjectText = abandonEmailtemplate.Subject;
                                                            objCommunicationData.MessageText = emailContent;
                                                            objCommunicationData.EmailAddress = item.User.UserEmailAddress;
                                                            objCommunicationData.UserName = item.User.UserName;
                                                            // mailStatus is overwritten for each basket that is
                                                            // sent. After the loop it holds the result of the
                                                            // last attempt only.
                                                            mailStatus = GetCommonUtils().SendMail(communicationRepository, objCommunicationData, abandonEmailtemplate.Subject, emailContent, companyDetail, webContentOutRetval);
                                                            // A history row is saved for every attempt,
                                                            // successful or not. Only rows with Status true
                                                            // count toward the next reminder, so a failure is
                                                            // retried with the same template on a later run.
                                                            AbandonEmailHistory history = new AbandonEmailHistory();
                                                            history.OrderId = item.Id;
                                                            history.Status = mailStatus;
                                                            if (mailStatus)
                                                                history.Message = "Sent";
                                                            else
                                                                history.Message = "Failed. please check log file";
                                                            history.DateTimeStamp = DateTime.Now;
                                                            abandonEmailHistoryRepository.Add(history);
                                                            abandonEmailHistoryRepository.SaveChanges();
                                                        }
                                                    }
                                                }
                                            });
                    // This note is appended when no mail was attempted or when the last attempt
                    // failed.
                    if (!mailStatus)
                        MessageLog.AppendLine("<b style='color: #1e77b7;'>No reminder mail found in abandon email to be sent.</b><br>");
                }
                else
                    MessageLog.AppendLine("<b style='color: #1e77b7;'>No AbandonEmail/EmailTemplates found to be send.</b><br>");

                // Reached only when every basket was processed without an exception.
                IsSuccess = true;
            }
            catch (Exception ex)
            {
                IsSuccess = false;
                // Exception details go both to the HTML log and to the log file.
                MessageLog.AppendLine("<b style='color: red;'>" + ex.GetException() + "</b><br>");
                logger.Error("Exception :  " + ex.GetException());
            }
            finally
            {
                // The summary adds a red line when the run failed and a green line when it
                // succeeded and the last send worked. A successful run that sent nothing gets only
                // the header.
                string strSummary = string.Empty;
                strSummary += "------ Summary ------<br>";

                if (!IsSuccess)
                    strSummary += "<b style='color: red;'>" + "Error occur while sent abandon email" + "<br>";
                else if (IsSuccess & mailStatus)
                    strSummary += "<b style='color: green;'>" + "Sent abandon email successfully." + "<br>";
                // Appended to MessageLog before the next line is added, so the "check data
                // exchange records" hint appears only in SummaryMessage.
                MessageLog.AppendLine(strSummary);

                strSummary += "Please check data exchange records for more details.<br>";

                response.SummaryMessage = strSummary;
                var commonUtil = GetCommonUtils();
                try
                {
                    string restMessage = MessageLog.ToString();
                    // Writes the run result back to the data exchange and service configuration
                    // records. restMessage is passed by ref; if the helper changes it, the changed
                    // text is appended to the log and also written as an error.
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(IsSuccess, serviceConfiguration, "", "", lastSyncDate, lastSyncDate,
                        dataExchange, ref restMessage, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, null, true);
                    if (MessageLog.ToString() != restMessage)
                    {
                        MessageLog.AppendLine(restMessage);
                        logger.Error(restMessage);
                    }
                }
                catch (EntityException entityEx)
                {
                    logger.Error("Database operation failed : " + entityEx);
                    MessageLog.AppendLine("<b style='color: red;'>" + "Database operation failed : " + entityEx + "</b></br>");
                    response.Success = false;
                }

                // The final flag and message are taken from the run outcome and the accumulated
                // log.
                response.Success = IsSuccess;
                response.Message = MessageLog.ToString();
                // Clearing here keeps log text from this run out of the next call on the same
                // instance.
                MessageLog.Clear();
            }
            return response;
        }

        /// <summary>
        /// Scans every specific culture, builds its RegionInfo from the culture's LCID, and returns
        /// the symbol of the first region whose ISO currency code equals currencyCode. For example,
        /// "GBP" gives "£". When no region matches, symbol is null and the method returns false.
        /// The first match wins, so when several regions share a currency the culture list order
        /// decides the result.
        /// </summary>
        public static bool TryGetCurrencySymbol(out string symbol, string currencyCode)
        {
            symbol =
                (from culture in CultureInfo.GetCultures(CultureTypes.AllCultures)
                 where !culture.IsNeutralCulture
                 let region =
                     ((Func<RegionInfo>)(() =>
                     {
                         try
                         {
                             // Some LCIDs cannot produce a RegionInfo and make the constructor
                             // throw. Returning null lets the where clause below skip them instead
                             // of ending the whole lookup.
                             return new RegionInfo(culture.LCID);
                         }
                         catch
                         {
                             return null;
                         }
                     }))()
                 where region != null
                 where region.ISOCurrencySymbol == currencyCode
                 select region.CurrencySymbol).FirstOrDefault();

            return symbol != null;
        }
    }
}
