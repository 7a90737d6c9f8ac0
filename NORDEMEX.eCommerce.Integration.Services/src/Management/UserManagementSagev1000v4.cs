/*
 * Imports customer records from a Sage 1000v4 web service into the eCommerce database. ImportUsers
 * checks that the job is enabled, due and not already running, then records a DataExchange row and
 * requests users changed since a start date. Each returned row is mapped by FillUserData and its
 * helpers into a ManagementUser, then saved through UserSave inside its own context and
 * transaction. After the loop, address and price-pointer imports run, and the counts, request and
 * response XML and a high-water date are written back. The Fill helpers read repository fields and
 * ecommerceControl that ImportUsers reassigns for each user, so they only work when called from
 * inside that loop.
 */
using System;
using System.Collections.Generic;

using System.Data.Entity;
using System.Linq;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Domain.Enums;
using System.Reflection;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v4;
using System.Xml.Serialization;
using NORDEMEX.eCommerce.Utils;
using System.Configuration;
using log4net;
using System.ServiceModel;
using NORDEMEX.eCommerce.CustomFields;
using System.Web.Security;
using System.Data.Entity.Core;
using NORDEMEX.Common;
using System.Security.Cryptography;
using System.Web;

using NORDEMEX.Common.Repositories;


namespace NORDEMEX.eCommerce.Integration.Services.Management
{
	/// <summary>
	/// Version 1000 for Sage 1000v4 x ECommerce Integration
	/// </summary>
	class UserManagementSagev1000v4 : ManagementBase
    {
        #region Private Properties

        /// <summary>
        /// The constructor creates only some of these repositories. ImportUsers replaces all the
        /// per-user ones with instances bound to a fresh context for each imported user, and the
        /// audit ones with instances on a new context in its finally block.
        /// </summary>
        IUserRepository userRepository { get; set; }
        ICurrencyRepository currencyRepository { get; set; }
        ICountryRepository countryRepository { get; set; }

		IPostCodeDelDayRepository postcodedeldayRepository { get; set; }

		IUserAddressRepository userAddressRepository { get; set; }

        IDataExchangeRepository dataExchangeRepository { get; set; }

        IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }

        IServiceConfigurationRepository serviceConfigurationRepository { get; set; }

		ICustomerTypeLinkRepository customerTypeLinkRepository { get; set; }

		IECommerceControlRepository eCommerceControlRepository { get; set; }

		/// <summary>
		/// Holds the first ECommerceControl row, reloaded for each user. The Fill helpers read its
		/// Currency and Country when the Sage value is missing or unmatched, and ImportUsers uses
		/// its CustomerDefaultVisibilityGroupId to pick the visibility group.
		/// </summary>
		ECommerceControl ecommerceControl { get; set; }

		ICustomerTypeRepository customerTypeRepository { get; set; }

		IAllPaymentMethodRepository allPaymentMethodRepository { get; set; }

		IPaymentProfileBOLineRepository paymentProfileBOLineRepository { get; set; }

		IPaymentProfileBORepository paymentProfileBORepository { get; set; }

		IAllAreasRepository allAreasRepository { get; set; }

		IAllServiceRepository allServiceRepository { get; set; }
        
		IRepLinkRepository repLinkRepository { get; set; }

		IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        IAccountRepository accountRepository { get; set; }
        INotesRepository notesRepository { get; set; }
		IWebContentRepository webContentRepository { get; set; }

		ICompanyDetailRepository companyDetailRepository { get; set; }

		ICommunicationRepository communicationRepository { get; set; }

        ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        #endregion

        /// <summary>
        /// Holds the rows from the most recent successful GetUsers reply. It stays as it was when
        /// the call fails or returns null.
        /// </summary>
        public ArrayOfGetUsersResponseTypeRowRow[] m_usersResponseType { get; set; }

        /// <summary>
        /// The change-date lower bound sent to Sage. It is overwritten on every run, either from
        /// the fromDate argument or from the last stored update date for this service.
        /// </summary>
        private DateTime _fromDateTime = new DateTime(1900, 1, 1);

        #region Log4Net

        /// <summary>
        /// One logger per declaring type, shared by all instances.
        /// </summary>
        private readonly static ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #endregion
        #region Constructors
        /// <summary>
        /// Builds the audit-side repositories on one context and points the ASP.NET Membership and
        /// Roles providers at the same connection string. SaveUserDetails and the registration
        /// e-mail may rely on these providers.
        /// </summary>
        public UserManagementSagev1000v4(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            var eCommerceCon = GetNORDEMEXDbContext();
            this.userRepository = new UserRepository(eCommerceCon);
            this.currencyRepository = new CurrencyRepository(eCommerceCon);
            this.countryRepository = new CountryRepository(eCommerceCon);
            this.postcodedeldayRepository = new PostCodeDelDayRepository(eCommerceCon);
            this.dataExchangeRepository = new DataExchangeRepository(eCommerceCon);
            this.dataExchangeAuditRepository = new DataExchangeAuditRepository(eCommerceCon);
            this.serviceConfigurationRepository = new ServiceConfigurationRepository(eCommerceCon);
            this.dataExchangeMessageRepository = new DataExchangeMessageRepository(eCommerceCon);
            this.systemConfigurationRepository = new SystemConfigurationRepository(eCommerceCon);

			// Uses reflection to overwrite the provider's non-public _sqlConnectionString field.
			// If the running provider type has no such field, GetField returns null and the
			// provider is left unchanged.
			Type membershipType = Membership.Provider.GetType();
			FieldInfo connStringField = membershipType.GetField("_sqlConnectionString", BindingFlags.Instance | BindingFlags.NonPublic);
			if (connStringField != null)
				connStringField.SetValue(Membership.Provider,
				eCommerceConnectionString);

			// Does the same for the role provider, reusing the connStringField variable.
			Type roleType = Roles.Provider.GetType();
			connStringField = roleType.GetField("_sqlConnectionString", BindingFlags.Instance | BindingFlags.NonPublic);
			if (connStringField != null)
				connStringField.SetValue(Roles.Provider,
				eCommerceConnectionString);
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Runs one import pass and returns a Response whose Success equals continueProcessing at
        /// the end. Message holds the HTML-formatted log. The three early returns (not enabled, not
        /// due, still running) report Success = true and write no DataExchange row. When fromDate
        /// is null, the run resumes from the stored last update date.
        /// </summary>
        public Helpers.Response ImportUsers(DateTime? fromDate)
        {
            Helpers.Response respResult = new Helpers.Response();
            respResult.Success = false;
            DataExchange objDX = null;
            string requestXMLToString = string.Empty;
            string responseXMLToString = string.Empty;
            GetUsersType objSOAUsersType = null;
            GetUsersResponseType objSOAUserResponseType = null;
            DateTime latestModifiedDate = new DateTime(1900, 1, 1);
            bool continueProcessing = false;
            int addedCount = 0;
            int updatedCount = 0;
            int failedCount = 0;
            int failedUpdateCounter = 0;
			// MessageLog is instance state shared with the Fill helpers. It is cleared here and
			// again in finally, so each call reports only its own messages.
			MessageLog.Clear();
            // Only an enabled configuration with ServiceName "ImportUsers" qualifies. The
            // ServiceType match compares the upper-cased column with "Sagev1000v4" as written.
            Domain.Entities.ServiceConfiguration serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "Sagev1000v4" && sc.ServiceName == "ImportUsers");
            if (serviceConfiguration == null)
            {
                respResult.Success = true;
                logger.Info("ImportUsers Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("ImportUsers Not Enabled. Please check service configuration.</br>");
                respResult.Message = MessageLog.ToString();
                return respResult;
            }
            // GetJobRunTime decides from the configuration whether the schedule makes this run
            // due.
            bool shouldRun = GetCommonUtils().GetJobRunTime(serviceConfiguration);

            if (!shouldRun)
            {
                respResult.Success = true;
                logger.Info("NotRun - ImportUsers Not Due to run yet.");
                MessageLog.AppendLine("NotRun - ImportUsers Not Due to run yet.</br>");
                respResult.Message = MessageLog.ToString();
                return respResult;
            }
            // A DataExchange still in Started status for this configuration acts as a lock against
            // overlapping runs.
            DataExchange dataExchange = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.Started);
            if (dataExchange != null)
            {

                //One day wait ...
                if (dataExchange.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    // A lock older than one day is treated as abandoned. It is deleted and the run
                    // proceeds. A younger lock makes this call return without importing.
                    dataExchangeRepository.Delete(dataExchange);
                    dataExchangeRepository.SaveChanges();
                }
                else
                {
                    respResult.Success = true;
                    logger.Info("NotRun - ImportUsers still running.");
                    MessageLog.AppendLine("NotRun - ImportUsers still running.</br>");
                    respResult.Message = MessageLog.ToString();
                    return respResult;
                }
            }

            try
            {
                // Starts the high-water mark at the stored timestamp, so it can only move forward
                // during the run.
                latestModifiedDate = serviceConfiguration.LatestServiceUpdateDateTimeStamp;
                objDX = new DataExchange();
                // The DataExchange row is saved immediately on its own context. Its Started status
                // then blocks concurrent runs while the users are imported.
                var dataExchangeContext = GetNORDEMEXDbContext();
                dataExchangeRepository = new DataExchangeRepository(dataExchangeContext);

                GetCommonUtils().InitializeDataExchange(objDX, "ImportUsers", "Sagev1000v4");
                objDX.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchangeRepository.Add(objDX);
                dataExchangeRepository.SaveChanges();
                // If no service client can be built, nothing is requested and the else branch
                // marks the run as failed.
                var objV1SageInteg = GetSagev1000v4Integration();
                ServiceClient objSageClient = null;
				objSageClient = objV1SageInteg.GetSage1000v4ServiceReference();
                if (objSageClient != null)
                {
                    try
                    {
                        // An explicit fromDate overrides the stored resume point, which allows a
                        // manual re-import from any date.
                        if (!fromDate.HasValue)
                        {
                            _fromDateTime = GetCommonUtils().GetLastUpdateDateServiceConfiguration("ImportUsers", "Sagev1000v4");
                        }
                        else
                        {
                            _fromDateTime = fromDate.Value;
                        }

                        objSOAUsersType = new GetUsersType();
						// Formats the date with a space and no separators in the time part, e.g.
						// 2020-03-05 14:07:09.123 is sent as "2020-03-05 140709.123".
						objSOAUsersType.UpdateDate = _fromDateTime.ToString("yyyy-MM-dd HHmmss.fff");
                        objSOAUserResponseType = objSageClient.GetUsers(objSOAUsersType);
                    }
                    catch (FaultException oEx)
                    {
                        // On a SOAP fault, the fault text stands in for the response XML and the
                        // DataExchange is marked Failed. objSOAUserResponseType stays null, so the
                        // user loop is skipped.
                        continueProcessing = false;
                        responseXMLToString = string.Empty;
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + oEx.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + oEx.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + oEx.Message);
                        logger.Error("SOAP Message Reason : " + oEx.Reason?.ToString());
                        responseXMLToString = "SOAP Error Message : " + oEx.Message + " , SOAP Error Reason : " + oEx.Reason?.ToString();
                        objDX.Status = DataExchangeStatusType.Failed;
                    }
                    catch (Exception ex)
                    {
                        // Other errors are only logged. The response stays null and
                        // continueProcessing stays false, so the run ends as unsuccessful.
                        logger.Error("Failed GetUsers request. " + ex);
                        MessageLog.AppendLine("<b style='color: red;'> Failed GetUsers request." + ex + "</b><br>");
                    }

                    // Created even when GetUsers failed, because ImportPricePointers below runs
                    // whenever a client was obtained.
                    var objVL3Integration = new Sagev1000v4Integration(ECommerceConnectionString);

                    if (objSOAUserResponseType != null)
                    {
                        respResult.Success = true;
                        m_usersResponseType = objSOAUserResponseType.GetUsersResult;
                        // continueProcessing becomes true here and is then ANDed with each user's
                        // processOk. A single row that fails mapping, or throws, makes the whole
                        // run report failure. A failed save alone does not.
                        continueProcessing = true;


                        // E-mail settings are read once, before the loop, and decide whether new
                        // users get a registration e-mail.
                        var ecommerceSysconfig = GetEmailSettings(systemConfigurationRepository);

                        foreach (ArrayOfGetUsersResponseTypeRowRow user in objSOAUserResponseType.GetUsersResult)
                        {
                            // Each user gets its own context and repository set, disposed at the
                            // end of the iteration. A failing user's tracked changes therefore
                            // cannot leak into the next user's SaveChanges.
                            using (var eCommerceCon = GetNORDEMEXDbContext())
                            {
                                userRepository = new UserRepository(eCommerceCon);
                                currencyRepository = new CurrencyRepository(eCommerceCon);
                                countryRepository = new CountryRepository(eCommerceCon);
                                postcodedeldayRepository = new PostCodeDelDayRepository(eCommerceCon);
                                userAddressRepository = new UserAddressRepository(eCommerceCon);
                                eCommerceControlRepository = new ECommerceControlRepository(eCommerceCon);
                                customerTypeLinkRepository = new CustomerTypeLinkRepository(eCommerceCon);
                                customerTypeRepository = new CustomerTypeRepository(eCommerceCon);
                                allPaymentMethodRepository = new AllPaymentMethodRepository(eCommerceCon);
                                paymentProfileBOLineRepository = new PaymentProfileBOLineRepository(eCommerceCon);
                                paymentProfileBORepository = new PaymentProfileBORepository(eCommerceCon);
                                allAreasRepository = new AllAreasRepository(eCommerceCon);
                                allServiceRepository = new AllServiceRepository(eCommerceCon);
                                repLinkRepository = new RepLinkRepository(eCommerceCon);
                                accountRepository = new AccountRepository(eCommerceCon);
                                notesRepository = new NotesRepository(eCommerceCon);
                                webContentRepository = new WebContentRepository(eCommerceCon);
                                companyDetailRepository = new CompanyDetailRepository(eCommerceCon);
                                communicationRepository = new CommunicationRepository(eCommerceCon);

                                // Turns off Entity Framework entity validation on SaveChanges for
                                // this context.
                                eCommerceCon.Configuration.ValidateOnSaveEnabled = false;

                                ecommerceControl = eCommerceControlRepository.Query.FirstOrDefault();

                                // The default visibility group is looked up per user and passed to
                                // SaveUserDetails.
                                CustomerType visGroup = customerTypeRepository.Query.FirstOrDefault(ct => ct.Id == ecommerceControl.CustomerDefaultVisibilityGroupId);

                                // processOk records whether mapping succeeded. userupdatedOK
                                // records whether the save reported bContinue. Both start false,
                                // so a row with no e-mail counts as neither.
                                bool processOk = false;
                                bool userupdatedOK = false;
                                try
                                {
                                    CommonClasses.ManagementUser objNewUser = null;
                                    // Rows without an e-mail address are logged and skipped. They
                                    // are not added to any of the four counters.
                                    if (!string.IsNullOrEmpty(user.EmailAddress))
                                    {
                                        // One transaction per user: the save is committed only on
                                        // success and rolled back on failure. If SaveUserDetails
                                        // reports neither added nor updated, the transaction is
                                        // disposed without Commit, which rolls it back.
                                        using (var transaction = eCommerceCon.Database.BeginTransaction())
                                        {
                                            objNewUser = new CommonClasses.ManagementUser();
                                            // FillUserData must run inside this iteration because
                                            // it reads the repositories and ecommerceControl bound
                                            // to this user's context.
                                            processOk = FillUserData(objNewUser, user);

                                            // Insert/update user
                                            if (processOk)
                                            {
                                                string szErrorResult = "";
                                                UserSave userSaver = new UserSave(ECommerceConnectionString);
                                                // The repositories passed here are this iteration's
                                                // instances, so the saver works on the same context
                                                // and transaction.
                                                CommonClasses.SaveResult saveResult = userSaver.SaveUserDetails(objNewUser, false, true, visGroup, userRepository, customerTypeLinkRepository, allPaymentMethodRepository, paymentProfileBOLineRepository,
                                                                                                paymentProfileBORepository, repLinkRepository, accountRepository, notesRepository, customerTypeRepository, systemConfigurationRepository, null, ref szErrorResult);

                                                // Save messages are appended to the log even when
                                                // the save itself succeeded.
                                                if (!string.IsNullOrEmpty(szErrorResult))
                                                {
                                                    this.MessageLog.AppendLine(szErrorResult);
                                                    logger.Error(szErrorResult);
                                                    szErrorResult = "";
                                                }

                                                // bAddedValue and bUpdatedValue decide which counter
                                                // moves. bContinue decides between commit and
                                                // rollback.
                                                userupdatedOK = saveResult.bContinue;
                                                if (saveResult.bAddedValue)
                                                {
                                                    if (userupdatedOK)
                                                    {
                                                        // SaveChanges must come before Commit so the pending
                                                        // changes are written inside the transaction.
                                                        eCommerceCon.SaveChanges();
                                                        transaction.Commit();
                                                        addedCount += 1;

                                                        // A flag of "R" uses the B2C setting, and any other
                                                        // non-empty flag uses the B2B setting. An empty flag
                                                        // sends no e-mail. The e-mail is sent only after the
                                                        // commit.
                                                        bool SendRegEmail = false;
                                                        if (!string.IsNullOrEmpty(objNewUser.UserTypeFlag))
                                                        {
                                                            if (objNewUser.UserTypeFlag == "R")
                                                                SendRegEmail = ecommerceSysconfig.B2C_SendNewUserEmail;
                                                            else
                                                                SendRegEmail = ecommerceSysconfig.B2B_SendNewUserEmail;
                                                        }
                                                        if (SendRegEmail)
                                                            GetCommonUtils().SendRegistrationEmail(objNewUser, webContentRepository, companyDetailRepository, communicationRepository);
                                                    }
                                                    else
                                                    {
                                                        // A rejected new user is counted in failedCount,
                                                        // together with rows that failed mapping.
                                                        transaction.Rollback();
                                                        MessageLog.AppendLine("<b style='color: red;'>Failed to add new user :" + user.EmailAddress + "</b><br>");
                                                        logger.Error("Failed to add new user :" + user.EmailAddress);
                                                        failedCount += 1;
                                                    }
                                                }
                                                else if (saveResult.bUpdatedValue)
                                                {
                                                    if (userupdatedOK)
                                                    {
                                                        eCommerceCon.SaveChanges();
                                                        transaction.Commit();
                                                        updatedCount += 1;
                                                    }
                                                    else
                                                    {
                                                        transaction.Rollback();
                                                        MessageLog.AppendLine("<b style='color: red;'>Failed to Update User :" + user.EmailAddress + "</b><br>");
                                                        logger.Error("Failed to Update User :" + user.EmailAddress);
                                                        // Failed updates have their own counter. It is shown
                                                        // separately in the summary and added to failedCount
                                                        // for the DataExchange Failed total.
                                                        failedUpdateCounter += 1;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Mapping failures roll back implicitly, because the
                                                // transaction is disposed without being committed.
                                                logger.Error("Failed to fill userdetails data" + user.EmailAddress);
                                                MessageLog.AppendLine("<b style='color: red;'>Failed to fill userdetails data" + user.EmailAddress + "</b><br>");
                                                failedCount += 1;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        MessageLog.AppendLine("<b style='color: red;'>Failed to add new user. The user name field is empty/blank" + user.EmailAddress + "</b><br>");
                                        logger.Error("Failed to add new user. The user name field is empty/blank" + user.EmailAddress);
                                    }

                                    // The high-water mark follows the latest ModifiedDate of the
                                    // users saved successfully, and is later passed on to
                                    // UpdateSystemConfigurationAndDataExchange.
                                    if (userupdatedOK)
                                    {
                                        // A ModifiedDate that cannot be parsed leaves the mark
                                        // unchanged. For example, with a mark of 2021-01-01, a
                                        // saved row dated 2021-02-03 raises it to 2021-02-03, and
                                        // a later row dated 2020-12-31 does not lower it.
                                        DateTime userModifiedDate;
                                        if (DateTime.TryParse(user.ModifiedDate, out userModifiedDate) && userModifiedDate > latestModifiedDate)
                                            latestModifiedDate = userModifiedDate;
                                    }

                                    continueProcessing = continueProcessing && (processOk);
                                }
                                catch (Exception ex)
                                {
                                    // An exception for one user stops only that user. The loop
                                    // continues, but the run will report failure.
                                    continueProcessing = false;
                                    MessageLog.AppendLine("<b style='color: red;'>Failed to add/update User :" + user.EmailAddress + ex + "</b><br>");
                                    logger.Error("Failed to add/update User " + user.EmailAddress + " Exception : " + ex);
                                }
                            }
                        }

                        // The address import always starts from 2000-01-01, regardless of
                        // fromDate, and runs only when a user reply was received.
                        MessageLog.AppendLine("<b style='color: green;'>Started ImportUserAddresses from Date : 2000-01-01.</b></br>");
                        //As of 06/06/2019 import only 1/1/2000 onwards
                        var objImportUserAddressresponse = objVL3Integration.ImportUserAddresses(Convert.ToDateTime("2000-01-01"));
                        if (objImportUserAddressresponse != null)
                        {
                            if (objImportUserAddressresponse.SageResult != null)
                            {
                                MessageLog.AppendLine("<b style='color: green;'>Successfully completed ImportUserAddresses with " + objImportUserAddressresponse.SageResult.Count().ToString() + " addresses.</b></br>");
                            }
                        }
                    }
                    else
                    {
                        continueProcessing = false;
                        MessageLog.AppendLine("<b style='color: red;'>Failed ImportUsers request. Reply is null. </b><br>");
                        logger.Error("Failed ImportUsers request. Reply is null. ");
                    }

                    MessageLog.AppendLine("<b style='color: green;'>Started ImportPricePointers.</b></br>");
                    // Runs once a service client was obtained, whether or not the user request
                    // succeeded.
                    var delresult = objVL3Integration.ImportPricePointers(null);
                    if (delresult != null)
                    {
                        MessageLog.AppendLine("<b style='color: green;'>Completed running ImportPricePointers.</b></br>");
                    }
                }
                else
                {
                    // Without a client, no DataExchange counts change and the run is reported as
                    // failed.
                    continueProcessing = false;
                    MessageLog.AppendLine("<b style='color: red;'>Failed to get the Sage Service Reference. Please contact the administrator.</b><br>");
                    logger.Error("Failed to get the Sage Service Reference. Please contact the administrator. ");
                }


            }
            catch (Exception ex)
            {
                // Any unexpected error outside the per-user handling lands here. The finally block
                // still records the DataExchange.
                continueProcessing = false;
                MessageLog.AppendLine("<b style='color: red;'> " + ex + "</b><br>");
                logger.Error("Exception :  " + ex);
            }
            finally
            {
                // A fresh context is used for the bookkeeping, independent of the per-user
                // contexts already disposed in the loop.
                var eCommerceCon = GetNORDEMEXDbContext();
                dataExchangeRepository = new DataExchangeRepository(eCommerceCon);
                dataExchangeAuditRepository = new DataExchangeAuditRepository(eCommerceCon);
                serviceConfigurationRepository = new ServiceConfigurationRepository(eCommerceCon);
                dataExchangeMessageRepository = new DataExchangeMessageRepository(eCommerceCon);
                systemConfigurationRepository = new SystemConfigurationRepository(eCommerceCon);

                var szTotalResults = string.Empty;

                // The summary is built as HTML lines. Counters are reported even when the run
                // aborted early, in which case they are zero.
                szTotalResults += "------ Summary -------<br>";
                szTotalResults += "<b style='color: green;'>Number of new users imported :" + addedCount.ToString() + "</b><br>";
                szTotalResults += "<b style='color: red;'>Number of new users failed to be imported :" + failedCount.ToString() + "</b><br>";
                szTotalResults += "<b style='color: green;'>Number of users updated :" + updatedCount.ToString() + "</b><br>";
                szTotalResults += "<b style='color: red;'>Number of users failed to be updated :" + failedUpdateCounter.ToString() + "</b><br>";


                // The summary enters MessageLog before the "check data exchange records" line is
                // added. Only SummaryMessage carries that extra line.
                MessageLog.AppendLine(szTotalResults);

                szTotalResults += "Please check data exchange records for more details.<br>";

                respResult.SummaryMessage = szTotalResults;

                CommonUtils objDU = GetCommonUtils();

                // Request and response XML are stored only for objects that exist. After a SOAP
                // fault, the fault text set in the catch is kept as the response.
                if (objSOAUsersType != null)
                {
                    requestXMLToString = objDU.ObjectToXmlString(objSOAUsersType);
                }

                if (objSOAUserResponseType != null)
                {
                    responseXMLToString = objDU.ObjectToXmlString(objSOAUserResponseType);
                }

                try
                {
                    objDX.Added = addedCount;
                    objDX.Updated = updatedCount;
                    objDX.Deleted = 0;
                    // Failed combines mapping or add failures with update failures, e.g. 2 failed
                    // adds and 1 failed update give 3.
                    objDX.Failed = failedCount + failedUpdateCounter;

                    // Passed by ref so the helper can replace it. Any change is detected by
                    // comparing it with MessageLog afterwards.
                    string szErrorResult = MessageLog.ToString();

                    // Records the outcome on the DataExchange and configuration, using
                    // continueProcessing and the high-water mark latestModifiedDate.
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(continueProcessing,
                                        serviceConfiguration
                                        , requestXMLToString
                                        , responseXMLToString
                                        , startDate, latestModifiedDate
                                        , objDX, ref szErrorResult, dataExchangeRepository, dataExchangeAuditRepository,
                                        serviceConfigurationRepository, dataExchangeMessageRepository);
                    // Only text that differs from the current log is appended, which avoids
                    // echoing the whole log back into itself.
                    if (MessageLog.ToString() != szErrorResult)
                    {
                        MessageLog.AppendLine(szErrorResult);
                        logger.Error(szErrorResult);
                    }
                }
                catch (EntityException ex)
                {
                    logger.Error("Database operation failed : " + ex);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + ex + "</b></br>");
                    respResult.Success = false;
                }

                // The final Success is whatever continueProcessing ended as.
                respResult.Success = continueProcessing;
                respResult.Message = MessageLog.ToString();
                // Cleared after copying into Message so the instance can be reused for the next
                // call.
                MessageLog.Clear();
            }

            return respResult;
        }

        /// <summary>
        /// Maps one Sage row in three ordered stages. Currency and country come first, then basic
        /// fields, then addresses. A failed stage skips the later ones. The order matters because
        /// address lookup uses UserTypeFlag and UserName set by the basic stage. Each stage's
        /// message text is added to MessageLog in red.
        /// </summary>
        private bool FillUserData(CommonClasses.ManagementUser user, ArrayOfGetUsersResponseTypeRowRow SageUser)
        {
            bool bOk = false;
            string szError = "";
            bOk = FillInCurrencyAndCountryInformation(user, SageUser, ref szError);
            if (!string.IsNullOrEmpty(szError))
            {
                MessageLog.AppendLine("<b style='color: red;'>" + szError + "</b><br>");
            }

            if (bOk)
            {
                bOk = FillInBasicUserInformation(user, SageUser, ref szError);
                if (!string.IsNullOrEmpty(szError))
                {
                   MessageLog.AppendLine("<b style='color: red;'>" + szError + "</b><br>");
                }
            }


            if (bOk)
            {
                bOk = FillInAddressInformation(user, SageUser, ref szError);
                if (!string.IsNullOrEmpty(szError))
                    MessageLog.AppendLine("<b style='color: red;'>" + szError + "</b><br>");
                // Address failure does not fail the user. The addresses that succeeded are still
                // set on the user only if at least one was built.
                if (!bOk)
                {//addresses not mandatory
                    bOk = true;
                }
            }

            return bOk;
        }

		/// <summary>
		/// Copies identity, payment, status and account fields from the Sage row. Each missing
		/// required field adds a message and clears bOk, but checking continues. One call can
		/// therefore report several problems, e.g. empty PaymentType and empty CustomerCode
		/// together.
		/// </summary>
		private bool FillInBasicUserInformation(CommonClasses.ManagementUser user, ArrayOfGetUsersResponseTypeRowRow SageUser, ref string msgLog)
        {
			bool bOk = true;
			// msgLog is reset on entry, so FillUserData sees only this stage's messages.
			msgLog = "";
			try
			{
				if (!string.IsNullOrEmpty(SageUser.EmailAddress))
					user.UserEmailAddress = SageUser.EmailAddress.Trim();
				else
				{
					msgLog += "<b>Failed to fill basic User information. EmailAddress can not be empty.</b>";
					bOk = false;
				}

				// Customer type "T" requires a separate UserName. Every other type uses the
				// trimmed e-mail address as the user name.
				if (SageUser.CustomerType == "T")
				{
					if (!string.IsNullOrEmpty(SageUser.UserName))
						user.UserName = SageUser.UserName.Trim();
					else
					{
						msgLog += "<b>Failed to fill basic User information. Username can not be empty.</b>";
						bOk = false;
					}
				}
				else
				{
					if (!string.IsNullOrEmpty(SageUser.EmailAddress))
						user.UserName = SageUser.EmailAddress.Trim();
				}
				if (!string.IsNullOrEmpty(SageUser.CustomerName))
					user.UserFullName = SageUser.CustomerName.Trim();

				// Whatever CustomerName assigned above, UserFullName ends up as FirstName and
				// LastName joined by one space. For example, "Ann" and "Lee" give "Ann Lee", only
				// LastName gives "Lee", and neither gives an empty string.
				string fullname = string.Empty;
				if (!string.IsNullOrEmpty(SageUser.FirstName))
				{
					fullname = SageUser.FirstName.Trim();
					user.FirstName = SageUser.FirstName.Trim();
				}
				if (!string.IsNullOrEmpty(SageUser.LastName))
				{
					user.LastName = SageUser.LastName.Trim();
					if (!string.IsNullOrEmpty(fullname))
					{
						fullname = fullname + " " + SageUser.LastName.Trim();
					}
					else
					{
						fullname = SageUser.LastName.Trim();
					}
				}

				user.UserFullName = fullname;
				if (!string.IsNullOrEmpty(SageUser.EmailAddress))
					user.UserEmailAddress = SageUser.EmailAddress.Trim();
				if (!string.IsNullOrEmpty(SageUser.Name))
					user.UserCompanyName = SageUser.Name.Trim();

				// The same PaymentType value fills both the pay-by-card flag and PaymentType.
				if (!string.IsNullOrEmpty(SageUser.PaymentType))
				{
					user.UserPayByCreditCardFlag = SageUser.PaymentType.Trim();
					user.PaymentType = SageUser.PaymentType.Trim();
				}
				else
				{
					msgLog += "Failed to fill basic User information. PaymentType : missing value expeting Y or N.";
					bOk = false;
				}

				if (!string.IsNullOrEmpty(SageUser.Password))
				{
					// The six-character minimum is checked on the raw value. The trimmed value is
					// what gets stored.
					if (SageUser.Password.Length < 6)
					{
						msgLog += "<b style='color: red;'>Failed to fill basic User information. password must be altleast 6 characters.</b>";
						bOk = false;
					}
					else
					{
						user.UserPassword = SageUser.Password.Trim();
					}
				}
				else
				{
					msgLog += "Failed to fill basic User information. password can not be empty.";
					bOk = false;
				}

				// Excepting T,R,B
				if (!string.IsNullOrEmpty(SageUser.CustomerType))
					user.UserTypeFlag = SageUser.CustomerType.Trim();
				else
				{
					// The trimmed CustomerType becomes UserTypeFlag, which drives the
					// registration-e-mail choice and the user lookup in FillInAddressInformation.
					msgLog += "Failed to fill basic User information. UserTypeFlag : missing value expeting T, R or B";
					bOk = false;
				}

				if (!string.IsNullOrEmpty(SageUser.TelephoneNumber))
					user.UserTelephone = SageUser.TelephoneNumber.Trim();

				// An unparseable or missing CarrierCharge leaves the shipping charge at 0.
				decimal decShippingCharge = 0;
				decimal.TryParse(SageUser.CarrierCharge, out decShippingCharge);
				user.ShippingCharge = decShippingCharge;

				// ListName takes the untrimmed CustomerType, and FreeDeliveryFlag is always "N".
				user.ListName = SageUser.CustomerType;
				user.FreeDeliveryFlag = "N";

				//Y or N
				if (!string.IsNullOrEmpty(SageUser.Active))
					user.InActive = SageUser.Active.ToUpper() == "Y" ? "N" : "Y";
				else
				{
					// Active is inverted into InActive: "Y" in any case gives "N", and any other
					// non-empty value gives "Y".
					msgLog += "Failed to fill basic User information. InActive : missing value, expecting Y or N";
					bOk = false;
				}

				// A new Account object is attached to the user. AccountName defaults to "Not
				// Applicable" unless CustomerName is present, and CustomerCode is mandatory.
				Account objAccount = new Account();

				objAccount.AccountName = "Not Applicable";
				objAccount.CreditHold = SageUser.OnCredHold;
				objAccount.VatAmount = SageUser.VatRegNum;

				if (!string.IsNullOrEmpty(SageUser.CustomerName))
					objAccount.AccountName = SageUser.CustomerName;
				if (!string.IsNullOrEmpty(SageUser.CustomerCode))
					objAccount.AccountCode = SageUser.CustomerCode.Trim();
				else
				{
					msgLog += "Failed to fill basic User information. CustomerCode can not be empty.";
					bOk = false;
				}

				user.Account = objAccount;

				user.NotesText = SageUser.Notes;

				user.RepCode = SageUser.RepCode;
				user.RepName = SageUser.RepName;

                user.Visibility = SageUser.U_EcomVisibility;

            }
			catch (Exception ex)
			{
				msgLog += "Failed to fill basic User information. " + ex;
				bOk = false;
			}

			return bOk;
		}

		/// <summary>
		/// Resolves the user's currency and country entities, falling back to the defaults on
		/// ecommerceControl. It returns true when both end up non-null. An exception, such as a
		/// missing ecommerceControl, is caught and returned as false with a message.
		/// </summary>
		private bool FillInCurrencyAndCountryInformation(CommonClasses.ManagementUser user, ArrayOfGetUsersResponseTypeRowRow SageUser, ref string msgLog)
		{
			bool bOk = false;
			msgLog = "";
			try
			{
				Currency user_currency = new Currency();
				// A null Currency uses the default directly. A code that matches no ISO currency,
				// compared case-insensitively after trimming, also falls back to the default.
				if (SageUser.Currency != null)
				{
					user_currency = currencyRepository.Query.FirstOrDefault(c => c.ISOCurrencyCode.ToUpper() == SageUser.Currency.Trim().ToUpper());
					if (user_currency == null)
					{
						user_currency = ecommerceControl.Currency;
					}
				}
				else
				{
					user_currency = ecommerceControl.Currency;
				}

				user.Currency = user_currency;
				user.CurrencyId = user_currency.Id;

				// Starts as an unsaved Country with Id 0. An empty UserCountry therefore fails the
				// Id test below and takes the default.
				Country user_Country = new Country();
				if (!string.IsNullOrEmpty(SageUser.UserCountry))
				{
					user_Country = countryRepository.Query.FirstOrDefault(c => !string.IsNullOrEmpty(c.ISOCountryCode2) && c.ISOCountryCode2.ToUpper().Trim() == SageUser.UserCountry.ToUpper().Trim());
				}
				// An unmatched country is not an error. A notice is written straight to MessageLog
				// and the default country is used.
				if (user_Country == null || user_Country.Id == 0)
				{
					this.MessageLog.AppendLine("<b style='color: red;'>Country " + SageUser.UserCountry + " not supported : Use default country : " + ecommerceControl.Country.ISOCountryCode2 + "</b></br>");
					user_Country = ecommerceControl.Country;
				}
				user.Country = user_Country;
				user.CountryId = user_Country.Id;

				if (user_currency != null && user_Country != null)
				{
					bOk = true;
				}
			}
			catch (Exception ex)
			{
				msgLog += "Failed to identify Currency and Country information. " + ex;
				bOk = false;
			}
			return bOk;
		}

		/// <summary>
		/// Builds the "Default" (bill-to) and "ShipTo" addresses for the user, reusing existing
		/// address rows when the user is already known. It returns true only when both addresses
		/// were built. Each successful address is kept on the user even when the other failed.
		/// </summary>
		private bool FillInAddressInformation(CommonClasses.ManagementUser user, ArrayOfGetUsersResponseTypeRowRow SageUser, ref string msgLog)
		{
			bool bOk = false;
			msgLog = "";
			try
			{
				List<UserAddress> lstAddresses = new List<UserAddress>();

				User objUsr = new User();
                int myUserId = 0;
                // Existing users are found the same way the user name was chosen: by UserName for
                // type "T", otherwise by e-mail address, ignoring users flagged "G" or "N".
                if (user.UserTypeFlag == "T")
				{
					objUsr = userRepository.Query.FirstOrDefault(u => u.UserName == user.UserName);
				}
				else
					objUsr = userRepository.Query.FirstOrDefault(u => u.UserEmailAddress == user.UserEmailAddress && u.UserTypeFlag != "G" && u.UserTypeFlag != "N");
				if (objUsr != null)
				{
					myUserId = objUsr.Id;
				}

                UserAddress oBillToAddress = null;
                // When no existing user is found, myUserId stays 0, the queries find no addresses,
                // and new UserAddress objects are created.
                IQueryable<UserAddress> addresses = userAddressRepository.Query.Where(b => b.UserId == myUserId);
                oBillToAddress = addresses.Where(b => b.DeliveryCode == "Default").FirstOrDefault();
				if (oBillToAddress == null)
					oBillToAddress = new UserAddress();

				// An existing address row with the matching DeliveryCode is updated in place
				// rather than duplicated.
				bool defaultAddressOK = ConstructAddressDetails(SageUser, oBillToAddress, ref msgLog, "Default");

				UserAddress oShipToAddress = null;
				oShipToAddress = addresses.Where(b => b.DeliveryCode == "ShipTo").FirstOrDefault();
				if (oShipToAddress == null)
					oShipToAddress = new UserAddress();

				bool shipToAddressOK = ConstructAddressDetails(SageUser, oShipToAddress, ref msgLog, "ShipTo");

				// The list is set on the user only when it is non-empty. Otherwise
				// user.UserAddresses is left as it was.
				if (defaultAddressOK)
					lstAddresses.Add(oBillToAddress);
				if (shipToAddressOK)
					lstAddresses.Add(oShipToAddress);

				if (lstAddresses.Count > 0)
					user.UserAddresses = lstAddresses;
				else
				{
					msgLog += "No address information found";
                    //addreses are not mandatory at this stage
					bOk = false;
				}


				//At the moment only ok if both were successful
				bOk = shipToAddressOK && defaultAddressOK;
			}
			catch (Exception ex)
			{
				// On an exception, bOk keeps its last value, false unless already set.
				msgLog += "Failed to identify Billing/Shipping address. " + ex;
			}
			return bOk;
		}

		/// <summary>
		/// Fills one UserAddress from either the BillTo or the ShipTo fields of the Sage row, then
		/// attaches a delivery calendar, country, area and delivery service. It returns true once a
		/// delivery calendar is found. Area and delivery service problems only add messages.
		/// </summary>
		private bool ConstructAddressDetails(ArrayOfGetUsersResponseTypeRowRow SageUser, UserAddress address, ref string msgLog, string addType = "Default")
		{
			bool bOk = false;
			msgLog = "";
			try
			{
				string strStreet = string.Empty;
				string strBlock = string.Empty;
				string strBuilding = string.Empty;
				string strTown = string.Empty;
				string strCounty = string.Empty;
				string strPostCode = string.Empty;
				string strCountry = string.Empty;
				string strLocationId = string.Empty;
				string strDefaultShipTo = string.Empty;

				// The Sage row has no ship-to county, so UserCounty is always empty for a "ShipTo"
				// address.
				if (addType == "Default")
				{
					if (!string.IsNullOrEmpty(SageUser.BillToStreet))
						strStreet = SageUser.BillToStreet.Trim();
					if (!string.IsNullOrEmpty(SageUser.BillToBlock))
						strBlock = SageUser.BillToBlock.Trim();
					if (!string.IsNullOrEmpty(SageUser.BillToBuilding))
						strBuilding = SageUser.BillToBuilding.Trim();

					if (!string.IsNullOrEmpty(SageUser.BillToCity))
						strTown = SageUser.BillToCity.Trim();
					if (!string.IsNullOrEmpty(SageUser.BillToCounty))
						strCounty = SageUser.BillToCounty.Trim();
					if (!string.IsNullOrEmpty(SageUser.BillToZipCode))
						strPostCode = SageUser.BillToZipCode.Trim();
					if (!string.IsNullOrEmpty(SageUser.BillToCountry))
						strCountry = SageUser.BillToCountry.Trim();
					if (!string.IsNullOrEmpty(SageUser.BillToAddressId))
						strLocationId = SageUser.BillToAddressId.Trim();

					// DefaultShipTo is "N" for the bill-to address and "Y" for the ship-to
					// address.
					strDefaultShipTo = "N";

				}
				else if (addType == "ShipTo")
				{
					if (!string.IsNullOrEmpty(SageUser.ShipToStreet))
						strStreet = SageUser.ShipToStreet.Trim();
					if (!string.IsNullOrEmpty(SageUser.ShipToBlock))
						strBlock = SageUser.ShipToBlock.Trim();
					if (!string.IsNullOrEmpty(SageUser.ShipToBuilding))
						strBuilding = SageUser.ShipToBuilding.Trim();

					if (!string.IsNullOrEmpty(SageUser.ShipToCity))
						strTown = SageUser.ShipToCity.Trim();
					if (!string.IsNullOrEmpty(SageUser.ShipToZipCode))
						strPostCode = SageUser.ShipToZipCode.Trim();
					if (!string.IsNullOrEmpty(SageUser.ShipToCountry))
						strCountry = SageUser.ShipToCountry.Trim();
					if (!string.IsNullOrEmpty(SageUser.ShipToAddressId))
						strLocationId = SageUser.ShipToAddressId.Trim();
					strDefaultShipTo = "Y";
				}
				else
				{
					// Any addType other than "Default" or "ShipTo" returns false before the
					// address is touched.
					msgLog += "Unknown address type";
					return bOk;
				}


				// All fields are overwritten, including with empty strings, so values missing in
				// Sage clear those on an existing address.
				address.UserAdd1 = strStreet;
				address.UserAdd2 = strBlock;
				address.UserAdd3 = strBuilding;
				address.UserTown = strTown;
				address.UserCounty = strCounty;
				address.UserPostCode = strPostCode;
				address.LocationId = strLocationId;
				address.DefaultShipTo = strDefaultShipTo;

				PostCodeDelDay delDay = null;
                // Postcodes of four or more characters are matched exactly first, then by
                // shrinking prefixes of 4, 3 and 2 characters. For example, "SW1A 1AA" tries the
                // full code, then "SW1A", "SW1" and "SW". The comparison ignores case.
                if (strPostCode.Length >= 4)
                {
					delDay = postcodedeldayRepository.Query.FirstOrDefault(a => a.PostCode.Trim().ToUpper() == strPostCode.ToUpper());
					for (int x = 4; x > 1 && delDay == null; x--)
					{
						// e.g EC1, WC1, NW1, SW1...
						delDay = postcodedeldayRepository.Query.FirstOrDefault(a => a.PostCode.Trim().ToUpper() == strPostCode.Substring(0, x).ToUpper());
					}
				}
				// Shorter postcodes, or ones with no match, fall back to a calendar row whose
				// PostCode contains "Unknown".
				if (delDay == null)
					delDay = postcodedeldayRepository.Query.FirstOrDefault(a => a.PostCode.Contains("Unknown"));
                				

                // Without any calendar row, the address fails and the remaining steps are skipped.
                if (delDay != null)
                {
                    address.PostCode = delDay;
                }
                else
                {
                    msgLog += "Failed to find the Delivery calendar for the postcode : " + strPostCode;
                    return bOk;
                }
                // Same country rule as FillInCurrencyAndCountryInformation: an empty or unmatched
                // ISO 2 code takes the default country and logs a notice.
                Country objCountryID = new Country();
				if (!string.IsNullOrEmpty(strCountry))
				{
					objCountryID = countryRepository.Query.FirstOrDefault(c => !string.IsNullOrEmpty(c.ISOCountryCode2) && c.ISOCountryCode2.ToUpper().Trim() == strCountry.ToUpper().Trim());
				}
				if (objCountryID == null || objCountryID.Id == 0)
				{
					this.MessageLog.AppendLine("<b style='color: red;'>Country " + strCountry + " not supported : Use default country : "+ ecommerceControl.Country.ISOCountryCode2 + "</b></br>");
					objCountryID = ecommerceControl.Country;
				}

				address.Country = objCountryID;
				address.CountryId = objCountryID.Id;
                
                // DeliveryCode holds the address type, so the lookup in FillInAddressInformation
                // can find this row on the next import.
                address.DeliveryCode = addType;
                address.DateTimeStamp = DateTime.Now;
                // An empty or unknown AreaCode leaves AreaCodeId unchanged and only adds a
                // message. It does not fail the address.
                if (!string.IsNullOrEmpty(SageUser.AreaCode))
                {
                    var area = allAreasRepository.Query.Where(s => s.Code == SageUser.AreaCode).FirstOrDefault();
                    if (area != null)
						address.AreaCodeId = area.Id;
                    else
                    {
                        msgLog += "AreaCode is invalid for User : " + SageUser.UserName;

                    }
                }
                else
                {
                    msgLog += "AreaCode is empty for User : " + SageUser.UserName;
                }
                // DeliveryService is matched against ServiceCode. As with the area, a miss only
                // adds a message.
                if (!string.IsNullOrEmpty(SageUser.DeliveryService))
                {
                    var deliveryService = allServiceRepository.Query.Where(s => s.ServiceCode == SageUser.DeliveryService).FirstOrDefault();
                    if (deliveryService != null)
                        address.DeliveryServiceId = deliveryService.Id;
                    else
                    {
                        msgLog += "Delivery Service is invalid for User : " + SageUser.UserName;
                    }
                }
                else
                {
                    msgLog += "Delivery Service is empty for User : " + SageUser.UserName;
                }
                
				
				// Success here means a calendar was found and all fields were assigned.
				bOk = true;
			}
			catch (Exception ex)
			{
				msgLog += "Failed to identify Billing/Shipping address. " + ex;
			}
			return bOk;
		}
		#endregion

	}
}
