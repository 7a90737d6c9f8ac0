/*
 * Pulls customer rows from a Sage SOAP service and creates or updates the matching eCommerce
 * users, their account and their bill-to and ship-to addresses, then runs follow-on address and
 * price-pointer imports. ImportUsers is the only public entry point: it checks the service
 * configuration, the schedule and any run still in progress, records a data exchange row, calls
 * GetUsers, and maps each returned row through FillUserData and its helpers before handing the
 * user to a save routine. Each row is saved in its own database context and transaction, and the
 * repository fields are repointed to that context first because the fill helpers read them
 * directly. Counts, messages and the newest modified date are gathered during the loop and written
 * back to the exchange and configuration records in the finally block.
 */
using log4net;
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using static NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v3;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Web.Security;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// Keeps per-run state in fields: the repositories, the last control row and the last GetUsers
    /// result rows. ImportUsers reassigns the repository fields several times, so each helper works
    /// against whichever context was assigned last.
    /// </summary>
    internal class UserManagementSagev1000v3 : ManagementBase
    {
        #region Private Properties

        /// <summary>
        /// Set from the first control row of the per-user context on each pass of the import loop;
        /// its CustomerDefaultVisibilityGroupId picks the default visibility group handed to the
        /// user save.
        /// </summary>
        private ECommerceControl ecommerceControl;

        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The repository fields below get a new context in the constructor, again for each user
        /// inside the import loop, and again for the final bookkeeping, so which context a field
        /// uses depends on where in ImportUsers it is read.
        /// </summary>
        private IUserRepository userRepository { get; set; }

        private ICurrencyRepository currencyRepository { get; set; }

        private ICountryRepository countryRepository { get; set; }

        private IPostCodeDelDayRepository postcodedeldayRepository { get; set; }

        /// <summary>
        /// Not created in the constructor, only inside the import loop, so FillInAddressInformation
        /// has to run after the loop has assigned it.
        /// </summary>
        private IUserAddressRepository userAddressRepository { get; set; }

        private IDataExchangeRepository dataExchangeRepository { get; set; }

        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }

        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }

        private ICustomerTypeLinkRepository customerTypeLinkRepository { get; set; }

        private IECommerceControlRepository eCommerceControlRepository { get; set; }

        private ICustomerTypeRepository customerTypeRepository { get; set; }

        private IAllPaymentMethodRepository allPaymentMethodRepository { get; set; }

        private IPaymentProfileBOLineRepository paymentProfileBOLineRepository { get; set; }

        private IPaymentProfileBORepository paymentProfileBORepository { get; set; }

        private IAllAreasRepository allAreasRepository { get; set; }

        private IAllServiceRepository allServiceRepository { get; set; }

        /// <summary>
        /// Public copy of the rows from the most recent GetUsers reply that was not null; a run
        /// whose call fails leaves the previous value in place.
        /// </summary>
        public ArrayOfGetUsersResponseTypeRowRow[] m_usersResponseType { get; set; }

        private IRepLinkRepository repLinkRepository { get; set; }

        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }

        private IAccountRepository accountRepository { get; set; }

        private INotesRepository notesRepository { get; set; }

        private IWebContentRepository webContentRepository { get; set; }

        private ICompanyDetailRepository companyDetailRepository { get; set; }

        private ICommunicationRepository communicationRepository { get; set; }

        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }


        #endregion

        #region  Constructor

        /// <summary>
        /// Builds the first set of repositories on one shared context for the configuration and
        /// exchange lookups that happen before the import loop, then repoints the membership and
        /// role providers.
        /// </summary>
        public UserManagementSagev1000v3(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            var context = GetNORDEMEXDbContext();
            userRepository = new UserRepository(context);
            currencyRepository = new CurrencyRepository(context);
            countryRepository = new CountryRepository(context);
            postcodedeldayRepository = new PostCodeDelDayRepository(context);
            dataExchangeRepository = new DataExchangeRepository(context);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(context);
            serviceConfigurationRepository = new ServiceConfigurationRepository(context);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(context);
            systemConfigurationRepository = new SystemConfigurationRepository(context);

            //Point the membership and role providers at the eCommerce database
            FieldInfo fi = Membership.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.NonPublic | BindingFlags.Instance);
            // The provider field is found by name through reflection; when the provider type has
            // no such field, GetField returns null and the step is skipped without error.
            // Membership.Provider and Roles.Provider are the process-wide default providers, so
            // the new connection string applies to every caller in the process.
            if (fi != null) fi.SetValue(Membership.Provider, eCommerceConnectionString);

            FieldInfo fi1 = Roles.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.NonPublic | BindingFlags.Instance);
            if (fi1 != null) fi1.SetValue(Roles.Provider, eCommerceConnectionString);
        }

        #endregion

        #region Import Users Function

        /// <summary>
        /// Runs one import and returns a Response whose Success reflects the whole run and whose
        /// Message is the HTML-formatted log. A null fromDate means the date is read from the
        /// service configuration; a value overrides it. The early exits for a disabled, not-due or
        /// still-running job happen before the try block, so they create no exchange row and skip
        /// the finally bookkeeping.
        /// </summary>
        public Response ImportUsers(DateTime? fromDate)
        {
            Response response = new Response();
            response.Success = false;
            DataExchange dataExchange = null;
            string strGetUsersResultXML = string.Empty;
            string strGetUsersRequestXML = string.Empty;
            GetUsersType UsersRequest = null;
            GetUsersResponseType UsersResponse = null;
            // Replaced by the configuration's last update stamp once the run starts; it is the
            // high-water mark written back at the end.
            DateTime DateModified = new DateTime(1900, 1, 1);
            bool bIsSuccess = false;
            int iRecordsAdded = 0;
            int iRecordsFailAdded = 0;
            int iRecordsUpdated = 0;
            int iRecordsFailUpdated = 0;
            #region Get Users From Sage

            // MessageLog is instance state shared across calls; clearing it here keeps a previous
            // run's text out of this response.
            MessageLog.Clear();
            var serviceConfiguration =
                serviceConfigurationRepository.Query.FirstOrDefault(
                    sc =>
                        sc.Enabled == true && sc.ServiceType.ToUpper() == "Sagev1000v3" &&
                        sc.ServiceName == "ImportUsers");
            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("ImportUsers Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("ImportUsers Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            // GetJobRunTime decides from the configuration whether the schedule says the job is
            // due; a false answer is a normal skip, which is why Success is set to true.
            var blnRunJob = GetCommonUtils().GetJobRunTime(serviceConfiguration);
            if (blnRunJob == false)
            {
                response.Success = true;
                logger.Info("NotRun - ImportUsers Not Due to run yet.");

                MessageLog.AppendLine("NotRun - ImportUsers Not Due to run yet.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            //check to see if there is another service running
            var sangeRunning = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.Started);
            // A Started exchange for this configuration means another run is in progress. One
            // whose stamp is more than a day old is treated as abandoned: it is deleted and this
            // run goes ahead. For example, a row stamped 30 hours ago is removed, while one
            // stamped 2 hours ago makes this call return without importing.
            if (sangeRunning != null)
            {
                //wait for another time tabling event, unless the date time has past more than a day

                if (sangeRunning.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    dataExchangeRepository.Delete(sangeRunning);
                    dataExchangeRepository.SaveChanges();
                }
                else
                {
                    response.Success = true;
                    logger.Info("NotRun - ImportUsers still running.");
                    MessageLog.AppendLine("NotRun - ImportUsers still running.</br>");
                    response.Message = MessageLog.ToString();
                    return response;
                }
            }

            try
            {
                // The run starts from the configuration's last stamp; only successfully saved rows
                // can move it later, so a run with no successful saves writes the same value back.
                DateModified = serviceConfiguration.LatestServiceUpdateDateTimeStamp;
                dataExchange = new DataExchange();
                var context = GetNORDEMEXDbContext();
                dataExchangeRepository = new DataExchangeRepository(context);
                GetCommonUtils().InitializeDataExchange(dataExchange, "ImportUsers", "Sagev1000v3");
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                // The exchange row is saved before Sage is called, so while its status is Started
                // a later call's running check above finds it.
                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();

                var sageImportServiceIntegration = GetSagev1000v3Integration();
                ServiceClient sageclient = null;
                sageclient = sageImportServiceIntegration.GetSage1000v3ServiceReference();
                // A null client skips the user import and both follow-on imports; the else branch
                // marks the run failed.
                if (sageclient != null)
                {
                    try
                    {
                        DateTime dtFromDate = new DateTime(1900, 1, 1);
                        if (fromDate == null)
                        {
                            // With no fromDate, the start date comes from the last update recorded
                            // for this service in the configuration.
                            dtFromDate = GetCommonUtils().GetLastUpdateDateServiceConfiguration("ImportUsers", "Sagev1000v3");
                        }
                        else
                        {
                            dtFromDate = fromDate.Value;
                        }

                        UsersRequest = new GetUsersType();
                        // The time part is sent without separators, so 14:05:09.250 goes after the
                        // date and a space as 140509.250.
                        UsersRequest.UpdateDate = dtFromDate.ToString("yyyy-MM-dd HHmmss.fff");
                        UsersResponse = sageclient.GetUsers(UsersRequest);
                    }
                    catch (FaultException FaultException)
                    {
                        // A SOAP fault marks the exchange Failed and keeps the fault text as the
                        // result XML; the finally block keeps that text because UsersResponse
                        // stays null. The run then still reaches the null-reply branch and
                        // ImportPricePointers.
                        bIsSuccess = false;
                        strGetUsersResultXML = "";
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + FaultException.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + FaultException.Reason + "</b></br>");
                        logger.Error("SOAP Message Error : " + FaultException.Message);
                        logger.Error("SOAP Message Reason : " + FaultException.Reason);
                        strGetUsersResultXML = "SOAP Error Message : " + FaultException.Message + " , SOAP Error Reason : " + FaultException.Reason;
                        dataExchange.Status = DataExchangeStatusType.Failed;
                    }
                    catch (Exception ex)
                    {
                        // Any other error is only logged here; UsersResponse stays null, so the
                        // null-reply branch below marks the run failed.
                        logger.Error("Failed GetUsers request. " + ex);
                        MessageLog.AppendLine("<b style='color: red;'> Failed GetUsers request." + ex + "</b><br>");
                    }


                    // Built on the eCommerce connection string for the address and price-pointer
                    // imports that follow the user loop.
                    var sageimpsvr = new Sagev1000v3Integration(ECommerceConnectionString);
                    if (UsersResponse != null)
                    {
                        response.Success = true;
                        m_usersResponseType = UsersResponse.GetUsersResult;
                        // bIsSuccess becomes true once a reply arrives; after that each row can
                        // only clear it, through the AND with its validation flag or through an
                        // exception.
                        bIsSuccess = true;
                        var emailSetting = GetEmailSettings(systemConfigurationRepository);
                        // Rows are processed one at a time and a failure in one row is caught
                        // inside the loop, so later rows still run. A reply with no rows gives
                        // zero counts and leaves bIsSuccess true.
                        foreach (ArrayOfGetUsersResponseTypeRowRow user in UsersResponse.GetUsersResult)
                        {
                            // Each row gets its own context, disposed at the end of the pass, so
                            // one row's tracked changes are not written by the next row's
                            // SaveChanges. Every repository field is repointed to it before
                            // FillUserData runs, because the fill helpers read the fields and the
                            // user save receives them as arguments.
                            using (var context1 = GetNORDEMEXDbContext())
                            {
                                userRepository = new UserRepository(context1);
                                currencyRepository = new CurrencyRepository(context1);
                                countryRepository = new CountryRepository(context1);
                                postcodedeldayRepository = new PostCodeDelDayRepository(context1);
                                userAddressRepository = new UserAddressRepository(context1);
                                eCommerceControlRepository = new ECommerceControlRepository(context1);
                                customerTypeLinkRepository = new CustomerTypeLinkRepository(context1);
                                customerTypeRepository = new CustomerTypeRepository(context1);
                                allPaymentMethodRepository = new AllPaymentMethodRepository(context1);
                                paymentProfileBOLineRepository = new PaymentProfileBOLineRepository(context1);
                                paymentProfileBORepository = new PaymentProfileBORepository(context1);
                                allAreasRepository = new AllAreasRepository(context1);
                                allServiceRepository = new AllServiceRepository(context1);
                                repLinkRepository = new RepLinkRepository(context1);
                                accountRepository = new AccountRepository(context1);
                                notesRepository = new NotesRepository(context1);
                                webContentRepository = new WebContentRepository(context1);
                                companyDetailRepository = new CompanyDetailRepository(context1);
                                communicationRepository = new CommunicationRepository(context1);

                                // With validation off, Entity Framework skips entity validation
                                // when SaveChanges runs, so rules from entity annotations are not
                                // checked before writing.
                                context1.Configuration.ValidateOnSaveEnabled = false;

                                // The next statement dereferences this row, so an empty control
                                // table throws outside the row's try block; the loop then ends and
                                // the outer catch marks the run failed.
                                ecommerceControl = eCommerceControlRepository.Query.FirstOrDefault();

                                //this is for the default 
                                CustomerType customerVisibilityDefaultGroup = customerTypeRepository.Query.FirstOrDefault(ct => ct.Id == ecommerceControl.CustomerDefaultVisibilityGroupId);

                                // Both flags start false, so a row that never reaches validation
                                // counts as neither validated nor saved.
                                bool blnUserValidationSuccess = false;
                                bool blnUserSaveSuccess = false;

                                try
                                {
                                    ManagementUser eComUser = null;

                                    // Rows without an email are logged and skipped; they add to no
                                    // counter, but the AND after this branch still clears
                                    // bIsSuccess for the run.
                                    if (!string.IsNullOrEmpty(user.EmailAddress))
                                    {
                                        // The transaction covers only this row. If the save
                                        // reports neither an add nor an update, it is neither
                                        // committed nor rolled back here, and disposing it at the
                                        // end of the using block rolls it back.
                                        using (var dbContextTransaction = context1.Database.BeginTransaction())
                                        {
                                            eComUser = new ManagementUser();
                                            // A false result here means the currency/country or
                                            // basic step failed; address failures are turned into
                                            // success inside FillUserData.
                                            blnUserValidationSuccess = FillUserData(eComUser, user);

                                            if (blnUserValidationSuccess)
                                            {
                                                string errorMsg = "";
                                                UserSave UserSave = new UserSave(ECommerceConnectionString);
                                                // SaveUserDetails reports through the ref errorMsg
                                                // and the SaveResult flags. Any error text is
                                                // logged, but only bContinue decides whether the row
                                                // is committed, and bAddedValue is checked before
                                                // bUpdatedValue, so a result with both set counts as
                                                // an add.
                                                SaveResult saveresult = UserSave.SaveUserDetails(eComUser, false, true, customerVisibilityDefaultGroup, userRepository, customerTypeLinkRepository, allPaymentMethodRepository, paymentProfileBOLineRepository, paymentProfileBORepository, repLinkRepository, accountRepository, notesRepository, customerTypeRepository, systemConfigurationRepository,null, ref errorMsg);
                                                if (!String.IsNullOrEmpty(errorMsg))
                                                {
                                                    MessageLog.AppendLine(errorMsg);
                                                    logger.Error(errorMsg);
                                                    errorMsg = "";
                                                }
                                                blnUserSaveSuccess = saveresult.bContinue;
                                                if (saveresult.bAddedValue)
                                                {
                                                    if (blnUserSaveSuccess)
                                                    {
                                                        // SaveChanges runs before Commit so the row's writes
                                                        // happen inside the open transaction.
                                                        context1.SaveChanges();
                                                        dbContextTransaction.Commit();
                                                        // The registration email is sent only after the
                                                        // commit, so a failure while sending cannot undo the
                                                        // saved user; such an exception is caught below,
                                                        // clears bIsSuccess and leaves the add counted.
                                                        iRecordsAdded = iRecordsAdded + 1;

                                                        //decide whether to send the registration email
                                                        bool blnSendEmail = false;
                                                        // UserTypeFlag "R" uses the B2C setting and every
                                                        // other non-empty flag the B2B one; an empty flag
                                                        // sends nothing.
                                                        if (!string.IsNullOrEmpty(eComUser.UserTypeFlag))
                                                        {
                                                            if (eComUser.UserTypeFlag == "R")
                                                                blnSendEmail = emailSetting.B2C_SendNewUserEmail;
                                                            else
                                                                blnSendEmail = emailSetting.B2B_SendNewUserEmail;
                                                        }

                                                        if (blnSendEmail)
                                                            GetCommonUtils().SendRegistrationEmail(eComUser, webContentRepository, companyDetailRepository, communicationRepository);

                                                    }
                                                    else
                                                    {
                                                        // Rolling back drops everything the save wrote for
                                                        // this row, and the user counts as a failed add.
                                                        dbContextTransaction.Rollback();
                                                        MessageLog.AppendLine("<b style='color: red;'>Failed to add new user :" + user.EmailAddress + "</b><br>");
                                                        logger.Error("Failed to add new user :" + user.EmailAddress);
                                                        iRecordsFailAdded = iRecordsFailAdded + 1;
                                                    }
                                                }
                                                else if (saveresult.bUpdatedValue)
                                                {
                                                    if (blnUserSaveSuccess)
                                                    {
                                                        context1.SaveChanges();
                                                        dbContextTransaction.Commit();
                                                        iRecordsUpdated = iRecordsUpdated + 1;
                                                    }
                                                    else
                                                    {
                                                        // Rolling back leaves the stored user as it was
                                                        // before this import, counted as a failed update.
                                                        dbContextTransaction.Rollback();
                                                        MessageLog.AppendLine("<b style='color: red;'>Failed to Update User :" + user.EmailAddress + "</b><br>");
                                                        logger.Error("Failed to Update User :" + user.EmailAddress);
                                                        iRecordsFailUpdated = iRecordsFailUpdated + 1;
                                                    }

                                                }
                                            }
                                            else
                                            {
                                                // Rows that fail to fill are counted as failed adds,
                                                // even when the user already exists in the database.
                                                logger.Error("Failed to fill userdetails data" + user.EmailAddress);
                                                MessageLog.AppendLine("<b style='color: red;'>Failed to fill userdetails data" + user.EmailAddress + "</b><br>");
                                                iRecordsFailAdded = iRecordsFailAdded + 1;
                                            }
                                        }

                                    }
                                    else
                                    {
                                        MessageLog.AppendLine("<b style='color: red;'>Failed to add new user. The user name field is empty/blank" + user.EmailAddress + "</b><br>");
                                        logger.Error("Failed to add new user. The user name field is empty/blank" + user.EmailAddress);
                                    }

                                    //Update User Last from Data exchange Date
                                    if (blnUserSaveSuccess)
                                    {
                                        // DateModified only moves forward from users that saved
                                        // successfully, to the latest of their ModifiedDates. A
                                        // ModifiedDate that cannot be parsed leaves it unchanged.
                                        DateTime dtModified;
                                        if (DateTime.TryParse(user.ModifiedDate, out dtModified) && dtModified > DateModified)
                                            DateModified = dtModified;
                                    }
                                    // The AND makes a failure stick for the run: one row that
                                    // fails validation, including one with no email, makes the
                                    // whole import report failure even though other rows saved.
                                    bIsSuccess &= blnUserValidationSuccess;
                                }
                                catch (Exception ex)
                                {
                                    // The exception has already left the transaction's using
                                    // block, so that transaction was disposed uncommitted; the row
                                    // adds to no counter.
                                    bIsSuccess = false;
                                    MessageLog.AppendLine("<b style='color: red;'>Failed to add/update User :" + user.EmailAddress + ex + "</b><br>");
                                    logger.Error("Failed to add/update User " + user.EmailAddress + " Exception : " + ex);
                                }
                            }
                        }//End for loop

                        DateTime dtFromDate = new DateTime(1900, 1, 1);
                        // Addresses are imported from a fixed start date rather than from fromDate
                        // or the configuration stamp, and only when GetUsers returned a reply.
                        dtFromDate = Convert.ToDateTime("2000-01-01");
                        MessageLog.AppendLine("<b style='color: green;'>Started ImportUserAddresses from Date : 2000-01-01.</b></br>");
                        var Availability = sageimpsvr.ImportUserAddresses(dtFromDate);
                        // When the result or its SageResult is null, no completion line is written
                        // and nothing else is reported.
                        if ((Availability != null) && (Availability.SageResult != null))
                        {
                            MessageLog.AppendLine("<b style='color: green;'>Successfully completed ImportUserAddresses with " + Availability.SageResult.Count().ToString() + " addresses.</b></br>");
                        }
                    }
                    else
                    {
                        bIsSuccess = false;
                        MessageLog.AppendLine("<b style='color: red;'>Failed ImportUsers request. Reply is null. </b><br>");
                        logger.Error("Failed ImportUsers request. Reply is null. ");
                    }


                    MessageLog.AppendLine("<b style='color: green;'>Started ImportPricePointers.</b></br>");
                    // Runs whenever a Sage client was obtained, even after a failed or empty
                    // GetUsers call; null is passed as its argument, and a null result only omits
                    // the completion line.
                    var Prices = sageimpsvr.ImportPricePointers(null);
                    if (Prices != null)
                    {
                        MessageLog.AppendLine("<b style='color: green;'>Completed running ImportPricePointers.</b></br>");
                    }
                }
                else
                {
                    bIsSuccess = false;
                    MessageLog.AppendLine("<b style='color: red;'>Failed to get the Sage Service Reference. Please contact the administrator.</b><br>");
                    logger.Error("Failed to get the Sage Service Reference. Please contact the administrator. ");
                }
            }
            catch (Exception ex)
            {
                // Any error outside a single row, including one from the follow-on imports, marks
                // the run failed; the counts gathered so far are still reported in the finally
                // block.
                bIsSuccess = false;
                MessageLog.AppendLine("<b style='color: red;'> " + ex + "</b><br>");
                logger.Error("Exception :  " + ex);
            }
            finally
            {
                #region Update Exchange       
                // The bookkeeping uses a new context and repositories, so it does not depend on
                // any context used earlier in the run, including the disposed per-user ones.
                var context = GetNORDEMEXDbContext();
                dataExchangeRepository = new DataExchangeRepository(context);
                dataExchangeAuditRepository = new DataExchangeAuditRepository(context);
                serviceConfigurationRepository = new ServiceConfigurationRepository(context);
                dataExchangeMessageRepository = new DataExchangeMessageRepository(context);
                systemConfigurationRepository = new SystemConfigurationRepository(context);

                string strMsg = string.Empty;
                //This will be logged in Data Exchange Status Messages table
                strMsg += "------ Summary -------<br>";
                strMsg += "<b style='color: green;'>Number of new users imported :" + iRecordsAdded.ToString() + "</b><br>";
                strMsg += "<b style='color: red;'>Number of new users failed to be imported :" + iRecordsFailAdded.ToString() + "</b><br>";
                strMsg += "<b style='color: green;'>Number of users updated :" + iRecordsUpdated.ToString() + "</b><br>";
                strMsg += "<b style='color: red;'>Number of users failed to be updated :" + iRecordsFailUpdated.ToString() + "</b><br>";
                // The summary goes into MessageLog before the last line is added, so the pointer
                // to the exchange records appears only in SummaryMessage. For example, 3 added, 1
                // failed add, 2 updated and 0 failed updates give four summary lines with those
                // numbers.
                MessageLog.AppendLine(strMsg);
                strMsg += "Please check data exchange records for more details.<br>";

                response.SummaryMessage = strMsg;

                var commonUtils = GetCommonUtils();

                if (UsersRequest != null)
                {
                    // Request and reply are stored as XML on the exchange; when the reply is null,
                    // the fault text set in the SOAP catch, or an empty string, is stored instead.
                    strGetUsersRequestXML = commonUtils.ObjectToXmlString(UsersRequest);
                }

                if (UsersResponse != null)
                {
                    strGetUsersResultXML = commonUtils.ObjectToXmlString(UsersResponse);
                }

                try
                {
                    dataExchange.Added = iRecordsAdded;
                    dataExchange.Updated = iRecordsUpdated;
                    dataExchange.Deleted = 0;
                    // Failed is the sum of both failure counters, so rows skipped for having no
                    // email are not included; this import reports no deletions.
                    dataExchange.Failed = iRecordsFailAdded + iRecordsFailUpdated;
                    string LogMessage = MessageLog.ToString();

                    // Receives the run outcome, both XML strings, the start and modified dates and
                    // the exchange row, and may rewrite LogMessage through its ref parameter.
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(bIsSuccess, serviceConfiguration, strGetUsersRequestXML, strGetUsersResultXML, startDate, DateModified, dataExchange, ref LogMessage, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, null, true);

                    // A changed LogMessage means the update added text; the whole returned text is
                    // appended to the log and written as an error.
                    if (MessageLog.ToString() != LogMessage)
                    {
                        MessageLog.AppendLine(LogMessage);
                        logger.Error(LogMessage);
                    }
                }
                catch (System.Data.Entity.Core.EntityException ex)
                {
                    // Only EntityException is caught here; any other exception from the update
                    // leaves the finally block and reaches the caller.
                    logger.Error("Database operation failed : " + ex);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + ex + "</b></br>");
                    response.Success = false;
                }

                #endregion Update Exchange

                // The final Success is taken from bIsSuccess, replacing any value set earlier in
                // this block.
                response.Success = bIsSuccess;
                response.Message = MessageLog.ToString();
                // Cleared after it is copied into the response, so the text does not stay on the
                // instance between calls.
                MessageLog.Clear();
            }

          

            return response;
            #endregion
        }


        /// <summary>
        /// Fills the user in a fixed order: currency and country, then basic fields, then
        /// addresses. The address lookup needs the UserTypeFlag, UserName and UserEmailAddress set
        /// by the basic step, so the order cannot be swapped. Each step's message is appended to
        /// MessageLog in red as soon as that step returns.
        /// </summary>
        private bool FillUserData(ManagementUser user,
              ArrayOfGetUsersResponseTypeRowRow SageUser)
        {
            bool blnDone = false;
            string msgOutLog = "";
            // A false result stops the later steps; for example, a row whose currency lookup
            // throws never reaches the password or address checks.
            blnDone = FillInCurrencyAndCountryInformation(user, SageUser, ref msgOutLog);
            if (!string.IsNullOrEmpty(msgOutLog))
            {
                MessageLog.AppendLine("<b style='color: red;'>" + msgOutLog + "</b><br>");
            }

            if (blnDone)
            {
                blnDone = FillInBasicUserInformation(user, SageUser, ref msgOutLog);
                if (!string.IsNullOrEmpty(msgOutLog))
                {
                    MessageLog.AppendLine("<b style='color: red;'>" + msgOutLog + "</b><br>");
                }
            }

            if (blnDone)
            {
                // When only one of the two addresses is built, UserAddresses still holds that one;
                // when neither is, UserAddresses is left unset.
                blnDone = FillInAddressInformation(user, SageUser, ref msgOutLog);
                if (!string.IsNullOrEmpty(msgOutLog))
                    MessageLog.AppendLine("<b style='color: red;'>" + msgOutLog + "</b><br>");
                //Don't need to return to main for an address issue, false as response will cause to return out on an address error
                if (!blnDone)
                {
                    blnDone = true;
                }
            }

            return blnDone;
        }

        /// <summary>
        /// Copies and trims the Sage fields onto the user and its account. The checks do not return
        /// early: each failed check appends to msgLog and clears blnDone, so one call reports every
        /// missing field. For example, a row with an empty PaymentType and a 4-character password
        /// gives both messages and returns false.
        /// </summary>
        private bool FillInBasicUserInformation(
              ManagementUser user,
              ArrayOfGetUsersResponseTypeRowRow SageUser, ref string msgLog)
        {
            bool blnDone = true;
            msgLog = "";
            try
            {
                if (!string.IsNullOrEmpty(SageUser.EmailAddress))
                    user.UserEmailAddress = SageUser.EmailAddress.Trim();
                else
                {
                    msgLog += "<b>Failed to fill basic User information. EmailAddress can not be empty.</b>";
                    blnDone = false;
                }

                // CustomerType "T" users get their own UserName, which is then required; every
                // other type uses the trimmed email as UserName. The comparison is exact, so "t"
                // or " T" take the email branch.
                if (SageUser.CustomerType == "T")
                {
                    if (!string.IsNullOrEmpty(SageUser.UserName))
                        user.UserName = SageUser.UserName.Trim();
                    else
                    {
                        msgLog += "<b>Failed to fill basic User information. Username can not be empty.</b>";
                        blnDone = false;
                    }
                }
                else
                {
                    //use email address as the username for regular users.
                    if (!string.IsNullOrEmpty(SageUser.EmailAddress))
                        user.UserName = SageUser.EmailAddress.Trim();
                }

                if (!string.IsNullOrEmpty(SageUser.CustomerName))
                    user.UserFullName = SageUser.CustomerName.Trim();

                string strUserFullName = string.Empty;
                if (!string.IsNullOrEmpty(SageUser.FirstName))
                {
                    strUserFullName = SageUser.FirstName.Trim();
                    user.FirstName = SageUser.FirstName.Trim();
                }
                if (!string.IsNullOrEmpty(SageUser.LastName))
                {
                    user.LastName = SageUser.LastName.Trim();
                    if (!string.IsNullOrEmpty(strUserFullName))
                    {
                        strUserFullName = strUserFullName + " " + SageUser.LastName.Trim();
                    }
                    else
                    {
                        strUserFullName = SageUser.LastName.Trim();
                    }
                }

                // First and last names joined by a space replace the CustomerName value set above:
                // first X and last Y give "X Y", only a last name gives just that name, and
                // neither gives an empty full name.
                user.UserFullName = strUserFullName;

                if (!string.IsNullOrEmpty(SageUser.EmailAddress))
                    user.UserEmailAddress = SageUser.EmailAddress.Trim();

                if (!string.IsNullOrEmpty(SageUser.Name))
                    user.UserCompanyName = SageUser.Name.Trim();

                if (!string.IsNullOrEmpty(SageUser.PaymentType))
                {
                    user.UserPayByCreditCardFlag = SageUser.PaymentType.Trim();
                    user.PaymentType = SageUser.PaymentType.Trim();
                }
                else
                {
                    msgLog += "Failed to fill basic User information. PaymentType : missing value expeting Y or N.";
                    blnDone = false;
                }

                if (!string.IsNullOrEmpty(SageUser.Password))
                {
                    // Passwords shorter than 6 characters are rejected; for example "abc12" fails
                    // and "abc123" passes.
                    if (SageUser.Password.Length < 6)
                    {
                        msgLog += "<b style='color: red;'>Failed to fill basic User information. password must be altleast 6 characters.</b>";
                        blnDone = false;
                    }
                    else
                    {
                        user.UserPassword = SageUser.Password.Trim();
                    }
                }
                else
                {
                    msgLog += "Failed to fill basic User information. password can not be empty.";
                    blnDone = false;
                }

                if (!string.IsNullOrEmpty(SageUser.CustomerType))
                    user.UserTypeFlag = SageUser.CustomerType.Trim();
                else
                {
                    msgLog += "Failed to fill basic User information. UserTypeFlag : missing value expeting T, R or B";
                    blnDone = false;
                }

                if (!string.IsNullOrEmpty(SageUser.TelephoneNumber))
                    user.UserTelephone = SageUser.TelephoneNumber.Trim();

                decimal decCarrierCharge = 0;
                // A CarrierCharge that is missing or does not parse leaves the charge at 0;
                // parsing follows the current culture.
                decimal.TryParse(SageUser.CarrierCharge, out decCarrierCharge);
                user.ShippingCharge = decCarrierCharge;

                // ListName takes the raw, untrimmed CustomerType, and free delivery is set to "N"
                // for every imported user.
                user.ListName = SageUser.CustomerType;
                user.FreeDeliveryFlag = "N";

                // Active maps inversely onto InActive: "Y" or "y" gives "N", and any other
                // non-empty value, such as "N" or "X", gives "Y".
                if (!string.IsNullOrEmpty(SageUser.Active))
                    user.InActive = (SageUser.Active.ToUpper() == "Y") ? "N" : "Y";
                else
                {
                    msgLog += "Failed to fill basic User information. InActive : missing value, expecting Y or N";
                    blnDone = false;
                }

                //Account
                Account account = new Account();
                // The account name defaults to "Not Applicable" and is replaced by the untrimmed
                // CustomerName when one is present; CustomerCode is required and becomes the
                // account code.
                account.AccountName = "Not Applicable";
                account.CreditHold = SageUser.OnCredHold;
                account.VatAmount = SageUser.VatRegNum;

                if (!string.IsNullOrEmpty(SageUser.CustomerName))
                    account.AccountName = SageUser.CustomerName;
                if (!string.IsNullOrEmpty(SageUser.CustomerCode))
                    account.AccountCode = SageUser.CustomerCode.Trim();
                else
                {
                    msgLog += "Failed to fill basic User information. CustomerCode can not be empty.";
                    blnDone = false;
                }

                user.Account = account;

                //Notes             
                user.NotesText = SageUser.Notes;

                //Rep
                user.RepCode = SageUser.RepCode;
                user.RepName = SageUser.RepName;

                //visibility 
                user.Visibility = SageUser.U_EcomVisibility;

            }
            catch (Exception ex)
            {
                // Any exception adds its text to msgLog and fails the row; fields already set on
                // the user stay set.
                msgLog += "Failed to fill basic User information. " + ex;
                blnDone = false;
            }
            return blnDone;
        }

        /// <summary>
        /// Resolves the currency by ISO code and the country by two-letter ISO code against the
        /// database, falling back to the control row's values. It returns true only when both end
        /// up non-null; any exception returns false with its text in msgLog.
        /// </summary>
        private bool FillInCurrencyAndCountryInformation(ManagementUser user, ArrayOfGetUsersResponseTypeRowRow SageUser, ref string msgLog)
        {
            bool blnDone = false;
            msgLog = "";

            try
            {
                var control = eCommerceControlRepository.Query.FirstOrDefault();
                //the currency needs to be in the database and enabled to be available for use
                var currency = new Currency();
                if (SageUser.Currency != null)
                {
                    // The match ignores case and surrounding spaces in the Sage value; an unknown
                    // code, like a missing one, falls back to the control row's currency.
                    currency = currencyRepository.Query.FirstOrDefault(c => c.ISOCurrencyCode.ToUpper() == SageUser.Currency.Trim().ToUpper());
                    if (currency == null)
                    {
                        currency = eCommerceControlRepository.Query.FirstOrDefault().Currency;
                    }
                }
                else
                {
                    currency = eCommerceControlRepository.Query.FirstOrDefault().Currency;
                }

                user.Currency = currency;
                user.CurrencyId = currency.Id;

                Country country = new Country();
                if (!string.IsNullOrEmpty(SageUser.UserCountry))
                {
                    // Rows with an empty ISO2 code are excluded before comparing. When UserCountry
                    // is empty, country stays a new Country with Id 0, which the next check treats
                    // as not found.
                    country = countryRepository.Query.FirstOrDefault(c => !string.IsNullOrEmpty(c.ISOCountryCode2) && c.ISOCountryCode2.ToUpper().Trim() == SageUser.UserCountry.ToUpper().Trim());
                }

                if (country == null || country.Id == 0)
                {
                    // This notice goes straight into MessageLog rather than msgLog, so it is
                    // logged even when the method succeeds.
                    MessageLog.AppendLine("<b style='color: red;'>Country " + SageUser.UserCountry + " not supported : Use default country : " + control.Country.ISOCountryCode2 + "</b></br>");
                    country = control.Country;
                }

                user.Country = country;
                user.CountryId = country.Id;

                if (currency != null && country != null)
                {
                    blnDone = true;
                }
            }
            catch (Exception ex)
            {
                msgLog += "Failed to identify Currency and Country information. " + ex;
                blnDone = false;
            }

            return blnDone;
        }

        /// <summary>
        /// Builds the bill-to ("Default") and ship-to ("ShipTo") addresses for the user, reusing
        /// the user's existing rows with those delivery codes when there are any, otherwise new
        /// ones. It returns true only when both addresses could be built.
        /// </summary>
        private bool FillInAddressInformation(
              ManagementUser user,
              ArrayOfGetUsersResponseTypeRowRow SageUser, ref string msgLog)
        {
            bool blnDone = false;
            msgLog = "";

            try
            {
                var usersAddressList = new List<UserAddress>();

                //get the user information so as to get there id
                var myUser = new User();
                int myUserId = 0;

                // Finds the stored user the same way the basic step chose the user name: by
                // UserName for type "T", otherwise by email, ignoring users flagged "G" or "N". No
                // match leaves myUserId at 0, so the address query below looks for UserId 0.
                if (user.UserTypeFlag == "T")
                {
                    myUser = userRepository.Query.FirstOrDefault(u => u.UserName == user.UserName);
                }
                else
                {
                    myUser = userRepository.Query.FirstOrDefault(u => u.UserEmailAddress == user.UserEmailAddress && u.UserTypeFlag != "G" && u.UserTypeFlag != "N");
                }
                if (myUser != null)
                {
                    myUserId = myUser.Id;
                }

                //Bill To Address
                UserAddress usersAddress = null;
                var myUserAddress = userAddressRepository.Query.Where(b => b.UserId == myUserId);
                usersAddress = myUserAddress.Where(b => b.DeliveryCode == "Default").FirstOrDefault();
                // A new, empty address is used when none exists; ConstructAddressDetails fills
                // either one the same way.
                if (usersAddress == null)
                    usersAddress = new UserAddress();
                bool blnAddressFound1 = ConstructAddressDetails(SageUser, usersAddress, ref msgLog, "Default");

                //Ship To Address
                UserAddress usersShipToAddress = null;
                usersShipToAddress = myUserAddress.Where(b => b.DeliveryCode == "ShipTo").FirstOrDefault();
                if (usersShipToAddress == null)
                    usersShipToAddress = new UserAddress();
                bool blnAddressFound2 = ConstructAddressDetails(SageUser, usersShipToAddress, ref msgLog, "ShipTo");

                if (blnAddressFound1)
                    usersAddressList.Add(usersAddress);
                if (blnAddressFound2)
                    usersAddressList.Add(usersShipToAddress);

                // The list is attached when at least one address was built; the return value still
                // needs both, so one missing address gives false with the other one attached.
                if (usersAddressList.Count > 0)
                    user.UserAddresses = usersAddressList;
                else
                {
                    msgLog += "No address information found";
                    blnDone = false;
                }

                blnDone = (blnAddressFound2 && blnAddressFound1);
            }
            catch (Exception ex)
            {
                // An exception leaves blnDone false, which FillUserData then turns into success.
                msgLog += "Failed to identify Billing/Shipping address. " + ex;
            }
            return blnDone;
        }

        /// <summary>
        /// Copies the bill-to or ship-to fields of the Sage row, chosen by addType, onto the given
        /// address, then resolves its delivery calendar, country, area and delivery service. Only
        /// an unknown addType, a missing delivery calendar or an exception give false; an unknown
        /// area or service only adds a message.
        /// </summary>
        private bool ConstructAddressDetails(
            ArrayOfGetUsersResponseTypeRowRow SageUser, UserAddress address, ref string msgLog, string addType = "Default")
        {
            bool blnDone = false;
            msgLog = "";

            try
            {
                string strAdd1 = string.Empty;
                string strAdd2 = string.Empty;
                string strAdd3 = string.Empty;
                string strTown = string.Empty;
                string strCounty = string.Empty;
                string strPostCode = string.Empty;
                string strCountry = string.Empty;
                string strLocation = string.Empty;
                string strDefaultShipTo = string.Empty;

                // Empty source fields become empty strings, so a value already on a reused address
                // is overwritten with a blank. The ship-to set has no county field, so UserCounty
                // is always empty on ship-to addresses.
                if (addType == "Default")
                {
                    if (!string.IsNullOrEmpty(SageUser.BillToStreet))
                        strAdd1 = SageUser.BillToStreet.Trim();
                    if (!string.IsNullOrEmpty(SageUser.BillToBlock))
                        strAdd2 = SageUser.BillToBlock.Trim();
                    if (!string.IsNullOrEmpty(SageUser.BillToBuilding))
                        strAdd3 = SageUser.BillToBuilding.Trim();
                    if (!string.IsNullOrEmpty(SageUser.BillToCity))
                        strTown = SageUser.BillToCity.Trim();
                    if (!string.IsNullOrEmpty(SageUser.BillToCounty))
                        strCounty = SageUser.BillToCounty.Trim();
                    if (!string.IsNullOrEmpty(SageUser.BillToZipCode))
                        strPostCode = SageUser.BillToZipCode.Trim();
                    if (!string.IsNullOrEmpty(SageUser.BillToCountry))
                        strCountry = SageUser.BillToCountry.Trim();
                    if (!string.IsNullOrEmpty(SageUser.BillToAddressId))
                        strLocation = SageUser.BillToAddressId.Trim();
                    // DefaultShipTo is "N" for the bill-to row and "Y" for the ship-to row.
                    strDefaultShipTo = "N";
                }
                else if (addType == "ShipTo")
                {
                    if (!string.IsNullOrEmpty(SageUser.ShipToStreet))
                        strAdd1 = SageUser.ShipToStreet.Trim();
                    if (!string.IsNullOrEmpty(SageUser.ShipToBlock))
                        strAdd2 = SageUser.ShipToBlock.Trim();
                    if (!string.IsNullOrEmpty(SageUser.ShipToBuilding))
                        strAdd3 = SageUser.ShipToBuilding.Trim();
                    if (!string.IsNullOrEmpty(SageUser.ShipToCity))
                        strTown = SageUser.ShipToCity.Trim();
                    if (!string.IsNullOrEmpty(SageUser.ShipToZipCode))
                        strPostCode = SageUser.ShipToZipCode.Trim();
                    if (!string.IsNullOrEmpty(SageUser.ShipToCountry))
                        strCountry = SageUser.ShipToCountry.Trim();
                    if (!string.IsNullOrEmpty(SageUser.ShipToAddressId))
                        strLocation = SageUser.ShipToAddressId.Trim();
                    strDefaultShipTo = "Y";
                }
                else
                {
                    msgLog += "Unknown address type";
                    return blnDone;
                }

                address.UserAdd1 = strAdd1;
                address.UserAdd2 = strAdd2;
                address.UserAdd3 = strAdd3;
                address.UserTown = strTown;
                address.UserCounty = strCounty;
                address.UserPostCode = strPostCode;
                address.LocationId = strLocation;
                address.DefaultShipTo = strDefaultShipTo;

                PostCodeDelDay postCodeDelDay = null;
                // Postcodes of 4 or more characters try an exact match first, then prefixes of 4,
                // 3 and 2 characters, querying only until one matches. For "QQ12 3QQ" the lookups
                // are "QQ12 3QQ", "QQ12", "QQ1", "QQ". Shorter postcodes go straight to the
                // fallback.
                if (strPostCode.Length >= 4)
                {
                    postCodeDelDay = postcodedeldayRepository.Query.FirstOrDefault(a => a.PostCode.Trim().ToUpper() == strPostCode.ToUpper());
                    for (int i = 4; i > 1; i--)
                    {
                        if (postCodeDelDay == null)
                        {
                            postCodeDelDay = postcodedeldayRepository.Query.FirstOrDefault(a => a.PostCode.Trim().ToUpper() == strPostCode.Substring(0, i).ToUpper());
                        }
                    }
                }

                if (postCodeDelDay == null)
                {
                    // Falls back to any calendar row whose postcode contains "Unknown"; when there
                    // is none, the address fails.
                    postCodeDelDay = postcodedeldayRepository.Query.FirstOrDefault(a => a.PostCode.Contains("Unknown"));
                }

                if (postCodeDelDay != null)
                {
                    address.PostCode = postCodeDelDay;
                }
                else
                {
                    msgLog += "Failed to find the Delivery calendar for the postcode : " + strPostCode;
                    return blnDone;
                }

                //Get User Country Information
                Country userCountry = countryRepository.Query.FirstOrDefault(c => c.ISOCountryCode2.ToUpper() == strCountry.ToUpper());
                if (userCountry != null)
                {
                    address.Country = userCountry;
                }
                else
                {
                    userCountry = countryRepository.Query.FirstOrDefault(c => c.ISOCountryCode2.ToUpper() == "GB");
                    address.Country = userCountry;
                    address.CountryId = userCountry.Id;
                }

                // DeliveryCode records which of the two kinds this row is, which is how
                // FillInAddressInformation finds it again on the next import; the timestamp is
                // refreshed on every import.
                address.DeliveryCode = addType;
                address.DateTimeStamp = DateTime.Now;

                // Missing or unknown area codes and delivery services leave any existing ids on
                // the address and only add a message; the messages name the Sage UserName, which
                // may be empty for users whose type is not "T".
                if (!string.IsNullOrEmpty(SageUser.AreaCode))
                {
                    AllAreas area = allAreasRepository.Query.Where(s => s.Code == SageUser.AreaCode).FirstOrDefault();
                    if (area != null)
                    {
                        address.AreaCodeId = area.Id;
                    }
                    else
                    {
                        msgLog += "AreaCode is invalid for User : " + SageUser.UserName;
                    }
                }
                else
                {
                    msgLog += "AreaCode is empty for User : " + SageUser.UserName;
                }

                if (!string.IsNullOrEmpty(SageUser.DeliveryService))
                {
                    AllService deliveryservice = allServiceRepository.Query.Where(s => s.ServiceCode == SageUser.DeliveryService).FirstOrDefault();
                    if (deliveryservice != null)
                    {
                        address.DeliveryServiceId = deliveryservice.Id;
                    }
                    else
                    {
                        msgLog += "Delivery Service is invalid for User : " + SageUser.UserName;
                    }
                }
                else
                {
                    msgLog += "Delivery Service is empty for User : " + SageUser.UserName;
                }

                // Reached only after a delivery calendar and a country were set, so true means the
                // address is usable even if area or service messages were added.
                blnDone = true;
            }
            catch (Exception ex)
            {
                // An exception leaves blnDone false, so the caller leaves this address out of the
                // list.
                msgLog += "Failed to identify Billing/Shipping address. " + ex;
            }
            return blnDone;
        }



        #endregion

    }
}
