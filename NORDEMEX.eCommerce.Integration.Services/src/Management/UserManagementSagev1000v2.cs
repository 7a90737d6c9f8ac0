/*
 * Pulls customer records from a remote GetUsers SOAP service and adds or updates matching users in
 * the eCommerce database. ImportUsers first checks that the job is enabled, due and not already
 * running, and records a DataExchange. It then calls the service and, for each returned row,
 * builds a ManagementUser through FillUserData and saves it through UserSave inside its own
 * transaction. FillUserData fills currency and country, then basic fields, then addresses through
 * ConstructAddressDetails. These helpers read the repository properties and the ecommerceControl
 * field, which the import loop rebinds to a fresh context for each row before calling them. A
 * finally block always writes the summary counts and the newest committed ModifiedDate back
 * through CommonUtils.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using log4net;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v2;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Repositories;
using System.Web;
using System.Web.Caching;
using System.Web.Security;
using System.Reflection;
using System.Configuration;
using NORDEMEX.eCommerce.Repositories.EntityFramework;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// Class managing all users processing and import from Sage 1000 v2.
    /// </summary>
    internal class UserManagementSagev1000v2 : ManagementBase
    {
        private readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Read once per row in the import loop before FillUserData runs; ConstructAddressDetails
        /// falls back to its Country when the user's country is unknown, so it must be set before
        /// addresses are built.
        /// </summary>
        private ECommerceControl ecommerceControl;
        /// <summary>
        /// Repositories are mutable properties because ImportUsers rebinds them to a new context
        /// for every imported row; the constructor only sets the ones needed before that loop, and
        /// the rest stay null until then.
        /// </summary>
        private IUserRepository userRepository { get; set; }
        private ICurrencyRepository currencyRepository { get; set; }
        private ICountryRepository countryRepository { get; set; }
        private IPostCodeDelDayRepository postcodedeldayRepository { get; set; }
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
        private IRepLinkRepository repLinkRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private IAccountRepository accountRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        private INotesRepository notesRepository { get; set; }
        private IWebContentRepository webContentRepository { get; set; }
        private ICompanyDetailRepository companyDetailRepository { get; set; }
        private ICommunicationRepository communicationRepository { get; set; }


        /// <summary>
        /// Creates the user import manager.
        /// </summary>
        /// <param name="eCommerceConnectionString">The database connection string. Required to read and save to the eCommerce database.</param>
        
        public UserManagementSagev1000v2(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            
            //make sure context is configured correctly
            NORDEMEXDbContext context = GetNORDEMEXDbContext();        
            // All repositories created here share the single context obtained above, so anything
            // they save goes through that one context.
            userRepository = new UserRepository(context);
            currencyRepository = new CurrencyRepository(context);
            countryRepository = new CountryRepository(context);
            postcodedeldayRepository = new PostCodeDelDayRepository(context);
            dataExchangeRepository = new DataExchangeRepository(context);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(context);
            serviceConfigurationRepository = new ServiceConfigurationRepository(context);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(context);
            systemConfigurationRepository = new SystemConfigurationRepository(context);


            //for the SimpleMembership - to use our eCommerceConnectionString in string by configuration file 
            FieldInfo field = Membership.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.Instance | BindingFlags.NonPublic);

            // GetField returns null when the provider type has no private field with that name; in
            // that case the membership provider keeps the connection string it was configured
            // with.
            if (field != null)
                field.SetValue(Membership.Provider, eCommerceConnectionString);

            // Same approach for the role provider, so role lookups and membership lookups both
            // point at the database this manager was given.
            FieldInfo roleField = Roles.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.Instance | BindingFlags.NonPublic);
            if (roleField != null)
                roleField.SetValue(Roles.Provider, eCommerceConnectionString);
        }

        /// <summary>
        /// Holds the rows of the last GetUsers reply that was not null; when a later call fails,
        /// the rows from the earlier run stay here.
        /// </summary>
        public Sage1000v2.ArrayOfGetUsersResponseTypeRowRow[] m_usersResponseType { get; set; }

        /// <summary>
        /// Runs one import and reports it in a Response. Skipped runs (not enabled, not due, still
        /// running) return Success true with only a message, while a real run ends with Success
        /// equal to bSuccessfullyCompleted. When fromDate is null, the last update date stored for
        /// the service configuration is used as the lower bound.
        /// </summary>
        public Response ImportUsers(DateTime? fromDate)
        {
            Response response = new Response();
            response.Success = false;
            DataExchange dataExchange = null;
            string strSentMessage = string.Empty;
            string strRecievedMessage = string.Empty;
            GetUsersType getUsers = null;
            GetUsersResponseType getUsersResponse = null;
            // High-water mark of record changes; it is replaced at the start of the try with the
            // configuration's stored value, moved forward only by committed rows, and handed to
            // UpdateSystemConfigurationAndDataExchange in the finally block.
            DateTime dateTimeMostRecentRecord = new DateTime(1900, 1, 1);
            // Starts false and becomes true only once a non-null GetUsers reply arrives; after
            // that, each row's fill result is ANDed into it, so any row that fails to fill or
            // throws leaves the whole run marked unsuccessful.
            bool bSuccessfullyCompleted = false;

            // userFailed counts rows that failed to fill or failed to add; OtherError counts rows
            // whose update was rolled back. Rows without an email address are not counted in any
            // of the four.
            int userAdded = 0;
            int userUpdated = 0;
            int userFailed = 0;
            int OtherError = 0;

            // MessageLog collects HTML fragments for the whole run and becomes Response.Message,
            // so it is cleared here and again after it has been copied out.
            MessageLog.Clear();

            // Only an enabled configuration row matching this service type and the name
            // ImportUsers allows a run; without one the method returns at once with Success true.
            ServiceConfiguration serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "Sagev1000v2" && sc.ServiceName == "ImportUsers");
            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("ImportUsers Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("ImportUsers Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();

                return response;
            }

            // GetJobRunTime decides from the configuration whether the schedule says the job is
            // due now; if not, nothing is touched and the call returns as a success.
            if (!GetCommonUtils().GetJobRunTime(serviceConfiguration))
            {
                response.Success = true;
                logger.Info("NotRun - ImportUsers Not Due to run yet.");
                MessageLog.AppendLine("NotRun - ImportUsers Not Due to run yet.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            // An InProgress DataExchange for this configuration acts as a running flag. If its
            // stamp is more than a day old it is treated as stale and deleted so the run goes
            // ahead. For example, a stamp 25 hours old gives AddDays(1) one hour in the past, so
            // the record is deleted; a stamp 2 hours old blocks the run.
            DataExchange lastImport = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.InProgress);
            if (lastImport != null)
            {
                if (lastImport.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    dataExchangeRepository.Delete(lastImport);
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
                // The stored value is the starting mark, so a run with no committed rows writes
                // back the same value it read.
                dateTimeMostRecentRecord = serviceConfiguration.LatestServiceUpdateDateTimeStamp;

                // The exchange record is saved before the remote call, so a run that fails later
                // still leaves a record; the finally block fills its counts on this same object.
                dataExchange = new DataExchange();
                
                //make sure context and DataExchange are configured correctly
                NORDEMEXDbContext context = GetNORDEMEXDbContext();
                dataExchangeRepository = new DataExchangeRepository(context);

                // InitializeDataExchange sets up the new record with the job and source names
                // before it gets the configuration id and is saved.
                GetCommonUtils().InitializeDataExchange(dataExchange, "ImportUsers", "Sagev1000");
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();

                Sagev1000v2ServiceIntegration sagev100v2Integration = GetSagev1000v2Integration();

                ServiceClient serviceReference = null;

                // Set the web reference
                serviceReference = sagev100v2Integration.GetSage1000v2ServiceReference();
                
                // If we have a valid web refernce , the call the the service 
                if (serviceReference != null)
                {
                    try
                    {
                        // An explicit fromDate takes priority; otherwise the configuration's last
                        // update date sets how far back the service should return changes.
                        DateTime dtFrom = new DateTime(1900, 1, 1);
                        if (!fromDate.HasValue)
                        {
                            //use last run date from Service Configuration
                            dtFrom = GetCommonUtils().GetLastUpdateDateServiceConfiguration("ImportUsers", "Sagev1000v2");
                        }
                        else
                        {
                            dtFrom = fromDate.Value;
                        }

                        // The service expects the date as yyyy-MM-dd followed by the time as
                        // HHmmss.fff, with no separators inside the time part.
                        getUsers = new GetUsersType
                        {
                            UpdateDate = dtFrom.ToString("yyyy-MM-dd HHmmss.fff")
                        };

                        getUsersResponse = serviceReference.GetUsers(getUsers);
                    }
                    catch (System.ServiceModel.FaultException ex)
                    {
                        // A SOAP fault leaves getUsersResponse null, so the code below takes the
                        // null-reply branch; the fault text is kept as the received message for
                        // the audit record and the exchange is marked Failed.
                        bSuccessfullyCompleted = false;
                        strRecievedMessage = "";
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex.Reason?.ToString() + "</b></br>");

                        logger.Error("SOAP Message Error : " + ex.Message);
                        logger.Error("SOAP Message Reason : " + ex.Reason?.ToString());

                        strRecievedMessage = "SOAP Error Message : " + ex.Message + " , SOAP Error Reason : " + ex.Reason?.ToString();

                        dataExchange.Status = DataExchangeStatusType.Failed;
                    }
                    catch (System.Exception ex)
                    {
                        // Any other failure is only logged here; bSuccessfullyCompleted is still
                        // false because it is set true only after a reply arrives.
                        logger.Error("Failed GetUsers request. " + ex);
                        MessageLog.AppendLine("<b style='color: red;'> Failed GetUsers request." + ex + "</b><br>");
                    }

                    // Created whether or not the call succeeded, because the price pointer import
                    // below runs in both cases.
                    Sagev1000v2Integration Sagev1000Integration = new Sagev1000v2Integration(ECommerceConnectionString);
                    
                    // A null reply, from a fault or any other exception, skips every row and the
                    // address import.
                    if (getUsersResponse != null)
                    {
                        response.Success = true;
                        m_usersResponseType = getUsersResponse.GetUsersResult;

                        bSuccessfullyCompleted = true;

                        // Each row gets its own context and transaction, so a failure on one user
                        // cannot roll back users already committed.
                        foreach (ArrayOfGetUsersResponseTypeRowRow SageUser in getUsersResponse.GetUsersResult)
                        {
                            //make sure context is configured correctly
                            using (NORDEMEXDbContext context2 = GetNORDEMEXDbContext())
                            {
                                // Every repository used by FillUserData and SaveUserDetails is
                                // rebound to context2 so that their reads and writes go through
                                // the transaction begun below.
                                userRepository = new UserRepository(context2);
                                currencyRepository = new CurrencyRepository(context2);
                                countryRepository = new CountryRepository(context2);
                                postcodedeldayRepository = new PostCodeDelDayRepository(context2);
                                userAddressRepository = new UserAddressRepository(context2);
                                eCommerceControlRepository = new ECommerceControlRepository(context2);
                                customerTypeLinkRepository = new CustomerTypeLinkRepository(context2);
                                customerTypeRepository = new CustomerTypeRepository(context2);
                                allPaymentMethodRepository = new AllPaymentMethodRepository(context2);
                                paymentProfileBOLineRepository = new PaymentProfileBOLineRepository(context2);
                                paymentProfileBORepository = new PaymentProfileBORepository(context2);
                                allAreasRepository = new AllAreasRepository(context2);
                                allServiceRepository = new AllServiceRepository(context2);
                                repLinkRepository = new RepLinkRepository(context2);
                                accountRepository = new AccountRepository(context2);
                                notesRepository = new NotesRepository(context2);
                                webContentRepository = new WebContentRepository(context2);
                                companyDetailRepository = new CompanyDetailRepository(context2);
                                communicationRepository = new CommunicationRepository(context2);
                                // Turns off Entity Framework entity validation on SaveChanges for
                                // this row's context.
                                context2.Configuration.ValidateOnSaveEnabled = false;

                                // These lookups run outside the per-row try, so an exception here
                                // is not counted against the row; it leaves the loop and is
                                // handled by the outer catch.
                                ecommerceControl = eCommerceControlRepository.Query.FirstOrDefault();
                                CustomerType customerType = customerTypeRepository.Query.FirstOrDefault(ct => ct.Id == ecommerceControl.CustomerDefaultVisibilityGroupId);

                                bool blnSuccess = false;
                                bool updateModifiedDate = false;

                                try
                                {
                                    CommonClasses.ManagementUser user = null;
                                    // The email address identifies non-T users, so a row without
                                    // one is reported and skipped. blnSuccess stays false, which
                                    // still marks the run as unsuccessful.
                                    if (!string.IsNullOrEmpty(SageUser.EmailAddress))
                                    {
                                        // A transaction that is neither committed nor rolled back,
                                        // as when filling fails or the save reports neither add
                                        // nor update, is rolled back when the using block disposes
                                        // it.
                                        using (System.Data.Entity.DbContextTransaction transaction = context2.Database.BeginTransaction())
                                        {
                                            user = new CommonClasses.ManagementUser();
                                            blnSuccess = FillUserData(user, SageUser);
                                            if (blnSuccess)
                                            {
                                                string message = "";
                                                // SaveUserDetails works through the repositories
                                                // bound to context2 and reports, through ref
                                                // message, any text that is logged as an error
                                                // below.
                                                UserSave userSave = new UserSave(ECommerceConnectionString);
                                                CommonClasses.SaveResult saveResut = userSave.SaveUserDetails(user, false, true, customerType, userRepository
                                                    , customerTypeLinkRepository, allPaymentMethodRepository, paymentProfileBOLineRepository, paymentProfileBORepository
                                                    , repLinkRepository, accountRepository, notesRepository, customerTypeRepository, systemConfigurationRepository, null, ref message);

                                                if (!string.IsNullOrEmpty(message))
                                                {
                                                    MessageLog.AppendLine(message);
                                                    logger.Error(message);
                                                    message = "";
                                                }

                                                // bContinue decides whether the row is committed and
                                                // whether its ModifiedDate may move the high-water
                                                // mark further down.
                                                updateModifiedDate = saveResut.bContinue;
                                                if (saveResut.bAddedValue)
                                                {
                                                    if (updateModifiedDate)
                                                    {
                                                        // SaveChanges must run before Commit so the tracked
                                                        // changes are written inside the open transaction.
                                                        context2.SaveChanges();
                                                        transaction.Commit();
                                                        userAdded = userAdded + 1;
                                                    }
                                                    else
                                                    {
                                                        // A failed add is rolled back and counted in
                                                        // userFailed.
                                                        transaction.Rollback();
                                                        MessageLog.AppendLine("<b style='color: red;'>Failed to add new user :" + SageUser.EmailAddress + "</b><br>");
                                                        logger.Error("Failed to add new user :" + SageUser.EmailAddress);
                                                        userFailed = userFailed + 1;
                                                    }

                                                }
                                                else if (saveResut.bUpdatedValue)
                                                {
                                                    if (updateModifiedDate)
                                                    {
                                                        context2.SaveChanges();
                                                        transaction.Commit();
                                                        userUpdated = userUpdated + 1;
                                                    }
                                                    else
                                                    {
                                                        // A failed update is rolled back and counted in
                                                        // OtherError, which the summary reports as users
                                                        // failed to be updated.
                                                        transaction.Rollback();
                                                        MessageLog.AppendLine("<b style='color: red;'>Failed to Update User :" + SageUser.EmailAddress + "</b><br>");
                                                        logger.Error("Failed to Update User :" + SageUser.EmailAddress);
                                                        OtherError = OtherError + 1;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // A fill failure is counted as a failed add even
                                                // when the user already exists, and nothing is saved
                                                // because the transaction is never committed.
                                                logger.Error("Failed to fill userdetails data" + SageUser.EmailAddress);
                                                MessageLog.AppendLine("<b style='color: red;'>Failed to fill userdetails data" + SageUser.EmailAddress + "</b><br>");
                                                userFailed = userFailed + 1;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        MessageLog.AppendLine("<b style='color: red;'>Failed to add new user. The user name field is empty/blank" + SageUser.EmailAddress+ "</b><br>");
                                        logger.Error("Failed to add new user. The user name field is empty/blank" + SageUser.EmailAddress);
                                    }

                                    if (updateModifiedDate)
                                    {
                                        // Only users that were committed move the high-water mark,
                                        // and only forward to a later ModifiedDate that parses.
                                        DateTime userModifiedDate;
                                        if (DateTime.TryParse(SageUser.ModifiedDate, out userModifiedDate) && userModifiedDate > dateTimeMostRecentRecord)
                                            dateTimeMostRecentRecord = userModifiedDate;
                                    }

                                    // One bad row makes the run unsuccessful, but the loop still
                                    // carries on with the remaining rows.
                                    bSuccessfullyCompleted = bSuccessfullyCompleted && blnSuccess;


                                }
                                catch (Exception e)
                                {
                                    // Any exception for this row marks the run unsuccessful; the
                                    // row is not added to any counter, and disposing the
                                    // transaction rolls back its work.
                                    bSuccessfullyCompleted = false;
                                    MessageLog.AppendLine("<b style='color: red;'>Failed to add/update User :" + SageUser.EmailAddress + e.ToString() + "</b><br>");
                                    logger.Error("Failed to add/update User " + SageUser.EmailAddress + " Exception : " + e.ToString());

                                }
                            }

                        }

                        // The address import always starts from the fixed date below, whatever
                        // fromDate or stored date this run used.
                        MessageLog.AppendLine("<b style='color: green;'>Started ImportUserAddresses from Date : 2000-01-01.</b></br>");

                        var objPriceSageResponse = Sagev1000Integration.ImportUserAddresses(Convert.ToDateTime("2000-01-01"));
                        // A null result or a null SageResult only skips the success line; no error
                        // is logged for it.
                        if(objPriceSageResponse != null && objPriceSageResponse.SageResult != null)
                        {
                            MessageLog.AppendLine("<b style='color: green;'>Successfully completed ImportUserAddresses with " + objPriceSageResponse.SageResult.Count().ToString() + " addresses.</b></br>");
                        }
                    }

                    else
                    {
                        // The null-reply branch marks the run unsuccessful, so the stored
                        // high-water mark stays at its starting value.
                        bSuccessfullyCompleted = false;
                        MessageLog.AppendLine("<b style='color: red;'>Failed ImportUsers request. Reply is null. </b><br>");
                        logger.Error("Failed ImportUsers request. Reply is null. ");
                    }

                    // The price pointer import runs whenever a service reference was obtained,
                    // even when GetUsers failed.
                    MessageLog.AppendLine("<b style='color: green;'>Started ImportPricePointers.</b></br>");

                    var objPricePointerResponse = Sagev1000Integration.ImportPricePointers();
                    if(objPricePointerResponse != null)
                    {
                        MessageLog.AppendLine("<b style='color: green;'>Completed running ImportPricePointers.</b></br>");
                    }
                }
                else
                {
                    // Without a service reference no request is built, so the audit record gets
                    // empty sent and received messages.
                    bSuccessfullyCompleted = false;
                    MessageLog.AppendLine("<b style='color: red;'>Failed to get the Sage Service Reference. Please contact the administrator.</b><br>");
                    logger.Error("Failed to get the Sage Service Reference. Please contact the administrator. ");
                }
                    
                
            }
            catch (Exception ex)
            {
                // Anything thrown outside the per-row handling, including the loop setup lookups,
                // ends the run here as unsuccessful; the finally block still saves the summary.
                bSuccessfullyCompleted = false;
                MessageLog.AppendLine("<b style='color: red;'> " + ex + "</b><br>");
                logger.Error("Exception :  " + ex);
            }
            finally
            {
                //make sure context is configured correctly
                NORDEMEXDbContext context = GetNORDEMEXDbContext();
                // The finally block uses a brand new context so that auditing still works after a
                // failure inside the context used above.
                dataExchangeRepository = new DataExchangeRepository(context);
                dataExchangeAuditRepository = new DataExchangeAuditRepository(context);
                serviceConfigurationRepository = new ServiceConfigurationRepository(context);
                dataExchangeMessageRepository = new DataExchangeMessageRepository(context);
                systemConfigurationRepository = new SystemConfigurationRepository(context);


                // The summary goes into MessageLog and SummaryMessage; the closing hint is added
                // after the MessageLog append, so it appears only in SummaryMessage.
                string strMessage = string.Empty;
                strMessage += "------ Summary -------<br>";
                strMessage += "<b style='color: green;'>Number of new users imported :" + userAdded.ToString() + "</b><br>";
                strMessage += "<b style='color: red;'>Number of new users failed to be imported :" + userFailed.ToString() + "</b><br>";
                strMessage += "<b style='color: green;'>Number of users updated :" + userUpdated.ToString() + "</b><br>";
                strMessage += "<b style='color: red;'>Number of users failed to be updated :" + OtherError.ToString() + "</b><br>";
                MessageLog.AppendLine(strMessage);
                strMessage += "Please check data exchange records for more details.<br>";
                response.SummaryMessage = strMessage;

                CommonUtils commonUtils = GetCommonUtils();
                // Request and reply are stored as XML only when they exist; after a fault,
                // strRecievedMessage keeps the fault text set in the catch.
                if (getUsers != null)
                {
                    strSentMessage = commonUtils.ObjectToXmlString(getUsers); 
                }
                if (getUsersResponse != null)
                {
                    strRecievedMessage = commonUtils.ObjectToXmlString(getUsersResponse);
                }

                #region Update Data Exchange and Sysyem Configuration
                try
                {
                    // Failed merges both failure counters; for example 2 failed adds and 1 failed
                    // update give Failed = 3. Deleted is always 0 because this import never
                    // removes users.
                    dataExchange.Added = userAdded;
                    dataExchange.Updated = userUpdated;
                    dataExchange.Deleted = 0;
                    dataExchange.Failed = userFailed + OtherError;

                    string tmpMessageLog = MessageLog.ToString();
                    // The log is passed by ref; if UpdateSystemConfigurationAndDataExchange
                    // returns different text, that text is appended to MessageLog and also logged
                    // as an error.
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(bSuccessfullyCompleted, serviceConfiguration, strSentMessage, strRecievedMessage, startDate, dateTimeMostRecentRecord, dataExchange
                        , ref tmpMessageLog, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, systemConfigurationRepository, true);
                    if (MessageLog.ToString() != tmpMessageLog)
                    {
                        MessageLog.AppendLine(tmpMessageLog);
                        logger.Error(tmpMessageLog);
                    }
                }
                catch (System.Data.Entity.Core.EntityException ex)
                {
                    logger.Error("Database operation failed : " + ex);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + ex + "</b></br>");
                    response.Success = false;
                }
                // The final Success value always comes from bSuccessfullyCompleted, set after the
                // audit step.
                response.Success = bSuccessfullyCompleted;
                response.Message = MessageLog.ToString();
                // Cleared after being copied into the response so the next call on this instance
                // starts with an empty log.
                MessageLog.Clear();
                #endregion
            }

            return response;

            
        }

        /// <summary>
        /// Fills a ManagementUser in a fixed order: currency and country, then basic fields, then
        /// addresses, with each step's message added to MessageLog. A currency/country or
        /// basic-field failure returns false and stops the save; an address failure is logged but
        /// ignored, so the user is still saved with whatever addresses were built.
        /// </summary>
        private bool FillUserData(CommonClasses.ManagementUser user, NORDEMEX.eCommerce.Integration.Services.Sage1000v2.ArrayOfGetUsersResponseTypeRowRow SageUser)
        {
            bool bReturn = false;
            string errMsgLog = "";

            bReturn = FillInCurrencyAndCountryInformation(user, SageUser, out errMsgLog);
            if (!string.IsNullOrEmpty(errMsgLog)) { MessageLog.AppendLine("<b style='color: red;'>" + errMsgLog + "</b><br>"); }
            if (bReturn)
            {
                bReturn = FillInBasicUserInformation(user, SageUser, out errMsgLog);
                if (!string.IsNullOrEmpty(errMsgLog)) { MessageLog.AppendLine("<b style='color: red;'>" + errMsgLog + "</b><br>"); }

            }

            if (bReturn)
            {
                bReturn = FillInAddressInformation(user, SageUser, out errMsgLog);
                if (!string.IsNullOrEmpty(errMsgLog)) MessageLog.AppendLine("<b style='color: red;'>" + errMsgLog + "</b><br>");
                if (!bReturn)
                {
                    // An address failure is turned into success on purpose: missing or unresolved
                    // addresses do not block importing the user.
                    bReturn = true;
                    
                }
            }

            return bReturn;
        }

        /// <summary>
        /// Copies the row's basic fields onto the user and checks the required ones. It keeps going
        /// after a missing field so one call reports every problem in msgLog. The result is false
        /// if email, user name (type T), payment type, password, customer type, active flag or
        /// customer code is missing or invalid, or if anything throws.
        /// </summary>
        private bool FillInBasicUserInformation(CommonClasses.ManagementUser user, NORDEMEX.eCommerce.Integration.Services.Sage1000v2.ArrayOfGetUsersResponseTypeRowRow SageUser, out string msgLog)
        {
            bool bReturn = true;
            msgLog = "";
            try
            {
                if (!string.IsNullOrEmpty(SageUser.EmailAddress)) user.UserEmailAddress = SageUser.EmailAddress.Trim();
                else
                {
                    msgLog += "<b>Failed to fill basic User information. EmailAddress can not be empty.</b>"; bReturn = false;
                }

                // Type T users log in with the row's UserName; every other type uses its email
                // address as the user name, which matches the lookup in FillInAddressInformation.
                if (SageUser.CustomerType == "T")
                {
                    if (!string.IsNullOrEmpty(SageUser.UserName)) user.UserName = SageUser.UserName.Trim();
                    else
                    {
                        msgLog += "<b>Failed to fill basic User information. Username can not be empty.</b>"; bReturn = false;
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(SageUser.EmailAddress)) user.UserName = SageUser.EmailAddress.Trim();
                }

                if (!string.IsNullOrEmpty(SageUser.CustomerName)) 
                    user.UserFullName = SageUser.CustomerName.Trim();

                // The final full name is built from first and last name. For example, FirstName "
                // Ann " and LastName "Lee" give "Ann Lee"; only LastName gives "Lee"; neither
                // gives an empty string, which replaces the CustomerName value set just above.
                string strFullname = string.Empty;
                if (!string.IsNullOrEmpty(SageUser.FirstName))
                {
                    strFullname = SageUser.FirstName.Trim();
                    user.FirstName = SageUser.FirstName.Trim();
                }

                if (!string.IsNullOrEmpty(SageUser.LastName)) 
                { 
                    user.LastName = SageUser.LastName.Trim();
                    if (!string.IsNullOrEmpty(strFullname))
                    {
                        strFullname = strFullname + " " + SageUser.LastName.Trim(); 
                    }
                    else
                    {
                       strFullname = SageUser.LastName.Trim(); 
                    }
                }

                user.UserFullName = strFullname; 

                if (!string.IsNullOrEmpty(SageUser.EmailAddress)) user.UserEmailAddress = SageUser.EmailAddress.Trim();
                if (!string.IsNullOrEmpty(SageUser.Name)) user.UserCompanyName = SageUser.Name.Trim();
                if (!string.IsNullOrEmpty(SageUser.PaymentType))
                {
                    // The one PaymentType value fills both the credit card flag and PaymentType.
                    user.UserPayByCreditCardFlag = SageUser.PaymentType.Trim();
                    user.PaymentType = SageUser.PaymentType.Trim();
                }

                else
                {
                    msgLog += "Failed to fill basic User information. PaymentType : missing value expeting Y or N."; bReturn = false;
                }

                if (!string.IsNullOrEmpty(SageUser.Password))
                {
                    // Passwords shorter than 6 characters are rejected here rather than being
                    // passed on to the membership save.
                    if (SageUser.Password.Length < 6) { msgLog += "<b style='color: red;'>Failed to fill basic User information. password must be altleast 6 characters.</b>"; bReturn = false; }
                    else { user.UserPassword = SageUser.Password.Trim(); }
                }
                else { msgLog += "Failed to fill basic User information. password can not be empty."; bReturn = false; }
                if (!string.IsNullOrEmpty(SageUser.CustomerType)) user.UserTypeFlag = SageUser.CustomerType.Trim(); else { msgLog += "Failed to fill basic User information. UserTypeFlag : missing value expeting T, R or B"; bReturn = false; }
                if (!string.IsNullOrEmpty(SageUser.TelephoneNumber)) user.UserTelephone = SageUser.TelephoneNumber.Trim();

                // A missing or unparsable shipping cost leaves the charge at 0; for example null
                // or "abc" both give 0.
                decimal decShippingCharge = 0;
                decimal.TryParse(SageUser.FixedShippingCost, out decShippingCharge);
                user.ShippingCharge = decShippingCharge;

                user.ListName = SageUser.CustomerType;
                user.FreeDeliveryFlag = "N";
                // Active is inverted into InActive without regard to case: "y" or "Y" gives "N",
                // and any other non-empty value, such as "N" or "X", gives "Y".
                if (!string.IsNullOrEmpty(SageUser.Active)) user.InActive = SageUser.Active.ToUpper() == "Y" ? "N" : "Y"; else { msgLog += "Failed to fill basic User information. InActive : missing value, expecting Y or N"; bReturn = false; }

                // The account name defaults to "Not Applicable" when CustomerName is empty, but
                // the account code has no default and is required.
                Account objAccount = new Account();
                objAccount.AccountName = "Not Applicable";
                if (!string.IsNullOrEmpty(SageUser.CustomerName)) objAccount.AccountName = SageUser.CustomerName;
                if (!string.IsNullOrEmpty(SageUser.CustomerCode)) objAccount.AccountCode = SageUser.CustomerCode.Trim(); else { msgLog += "Failed to fill basic User information. CustomerCode can not be empty."; bReturn = false; }

                user.Account = objAccount;
                user.RepCode = SageUser.RepCode;
                user.RepName = SageUser.RepName;
                user.Visibility = SageUser.U_EcomVisibility;
            }
            catch (Exception ex)
            {
                msgLog += "Failed to fill basic User information. " + ex; bReturn = false;
            }
            return bReturn;
        }

        /// <summary>
        /// Resolves currency by ISO code and country by two-letter ISO code, case-insensitively.
        /// When either is unknown it falls back to the values on the first ECommerceControl row,
        /// and a country fallback is also logged. The result is true when both end up non-null; a
        /// missing control row throws, which is caught and returns false.
        /// </summary>
        private bool FillInCurrencyAndCountryInformation(CommonClasses.ManagementUser user, NORDEMEX.eCommerce.Integration.Services.Sage1000v2.ArrayOfGetUsersResponseTypeRowRow SageUser, out string msgLog)
        {
            bool bReturn = false;
            msgLog = "";
            try
            {
                ECommerceControl objECommerceControl = eCommerceControlRepository.Query.FirstOrDefault();

                Currency currency = new Currency();

                // Only a null code goes straight to the default; an empty or unknown code runs the
                // lookup, finds nothing and falls back, so "usd" and "USD" match the same row.
                if (SageUser.Currency != null)
                {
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
                    country = countryRepository.Query.FirstOrDefault(c => (!string.IsNullOrEmpty(c.ISOCountryCode2) && c.ISOCountryCode2.ToUpper().Trim() == SageUser.UserCountry.ToUpper().Trim()));
                }

                // The Country created above has Id 0, so an empty UserCountry reaches this
                // fallback as well as an unknown code.
                if (country == null || country.Id == 0)
                {
                    MessageLog.AppendLine("<b style='color: red;'>Country " + SageUser.UserCountry + " not supported : Use default country : " + objECommerceControl.Country.ISOCountryCode2 + "</b></br>");
                    country = objECommerceControl.Country;
                }

                user.Country = country;
                user.CountryId = country.Id;

                if (currency != null && country != null)
                {
                    bReturn = true;
                }

            }
            catch (Exception ex)
            {
                msgLog += "Failed to identify Currency and Country information. " + ex; bReturn = false;
            }

            return bReturn;
        }

        /// <summary>
        /// Builds the user's Default and ShipTo addresses, reusing the stored rows of an existing
        /// user so an update changes them in place rather than adding new ones. The result is true
        /// only when both addresses were built, and user.UserAddresses holds whichever ones
        /// succeeded.
        /// </summary>
        private bool FillInAddressInformation(CommonClasses.ManagementUser user, NORDEMEX.eCommerce.Integration.Services.Sage1000v2.ArrayOfGetUsersResponseTypeRowRow SageUser, out string msgLog)
        {
            bool bSuccess = false;
            msgLog = "";
            try
            {
                List<UserAddress> addresslist = new List<UserAddress>();
                User objUser = new User();
                int myUserId = 0;
                // The user is looked up the same way FillInBasicUserInformation chose the user
                // name: by UserName for type T and by email otherwise.
                if (user.UserTypeFlag == "T")
                {
                    objUser = userRepository.Query.FirstOrDefault(u => u.UserName == user.UserName);
                }
                else
                {
                    // Users with type flag G or N are left out of the email match, so only other
                    // types are treated as the existing user.
                    objUser = userRepository.Query.FirstOrDefault(u => u.UserEmailAddress == user.UserEmailAddress && u.UserTypeFlag != "G" && u.UserTypeFlag != "N");
                }
                
                // With no existing user, myUserId stays 0 and the address queries below run with
                // UserId 0.
                if (objUser != null)
                {
                    myUserId = objUser.Id;
                }

                UserAddress userDefaultAddress = null;
                IQueryable<UserAddress> iqUserAddress = userAddressRepository.Query.Where(b => b.UserId == myUserId);
                userDefaultAddress = iqUserAddress.Where(b => b.DeliveryCode == "Default").FirstOrDefault();

                if (userDefaultAddress == null) userDefaultAddress = new UserAddress();

                // The same row object supplies both addresses; addType decides whether bill-to or
                // ship-to fields are copied.
                bool right = ConstructAddressDetails(SageUser, userDefaultAddress, out msgLog, "Default");

                // Ship to address
                UserAddress userShiptoAddress = null;
                userShiptoAddress = iqUserAddress.Where(b => b.DeliveryCode == "ShipTo").FirstOrDefault();

                if (userShiptoAddress == null) userShiptoAddress = new UserAddress();

                bool left = ConstructAddressDetails(SageUser, userShiptoAddress, out msgLog, "ShipTo");

                if (right) addresslist.Add(userDefaultAddress);

                if (left) addresslist.Add(userShiptoAddress);

                if (addresslist.Count > 0) user.UserAddresses = addresslist;
                else
                {
                    msgLog += "No address information found"; bSuccess = false;
                }

                // Overall success needs both addresses to succeed, even though a single successful
                // one is still attached to the user above.
                bSuccess = (left && right);
            }
            catch (Exception ex)
            {
                msgLog += "Failed to identify Billing/Shipping address. " + ex;
            }

            return bSuccess;
        }

        /// <summary>
        /// Copies one address from the row into address and links a delivery calendar, country,
        /// area and delivery service. The result is false for an unknown addType, when no postcode
        /// calendar entry and no Unknown entry exist, or on an exception. Missing or invalid area
        /// and delivery service only add to msgLog and leave those ids as they were.
        /// </summary>
        private bool ConstructAddressDetails(NORDEMEX.eCommerce.Integration.Services.Sage1000v2.ArrayOfGetUsersResponseTypeRowRow SageUser, UserAddress address, out string msgLog, string addType = "Default")
        {
            bool bReturn = false;
            msgLog = "";
            try
            {
                string strAddress1 = string.Empty;
                string strAddress2 = string.Empty;
                string strAddress3 = string.Empty;
                string strTown = string.Empty;
                string strCounty = string.Empty;
                string strPostCode = string.Empty;
                string strCountry = string.Empty;
                string strLocationId = string.Empty;
                string strShipTo = string.Empty;

                if (addType == "Default")
                {
                    if (!string.IsNullOrEmpty(SageUser.BillToStreet)) strAddress1 = SageUser.BillToStreet.Trim();
                    if (!string.IsNullOrEmpty(SageUser.BillToBlock)) strAddress2 = SageUser.BillToBlock.Trim();
                    if (!string.IsNullOrEmpty(SageUser.BillToBuilding)) strAddress3 = SageUser.BillToBuilding.Trim();
                    if (!string.IsNullOrEmpty(SageUser.BillToCity)) strTown = SageUser.BillToCity.Trim();
                    if (!string.IsNullOrEmpty(SageUser.BillToCounty)) strCounty = SageUser.BillToCounty.Trim();
                    if (!string.IsNullOrEmpty(SageUser.BillToZipCode)) strPostCode = SageUser.BillToZipCode.Trim();
                    if (!string.IsNullOrEmpty(SageUser.BillToCountry)) strCountry = SageUser.BillToCountry.Trim();
                    if (!string.IsNullOrEmpty(SageUser.BillToAddressId)) strLocationId = SageUser.BillToAddressId.Trim();
                    // The billing address is stored with DefaultShipTo "N" and the ship-to address
                    // below with "Y".
                    strShipTo = "N";
                }
                else if (addType == "ShipTo")
                {
                    // The ship-to branch has no county field, so UserCounty is stored empty for
                    // ShipTo addresses.
                    if (!string.IsNullOrEmpty(SageUser.ShipToStreet)) strAddress1 = SageUser.ShipToStreet.Trim();
                    if (!string.IsNullOrEmpty(SageUser.ShipToBlock)) strAddress2 = SageUser.ShipToBlock.Trim();
                    if (!string.IsNullOrEmpty(SageUser.ShipToBuilding)) strAddress3 = SageUser.ShipToBuilding.Trim();
                    if (!string.IsNullOrEmpty(SageUser.ShipToCity)) strTown = SageUser.ShipToCity.Trim();
                    if (!string.IsNullOrEmpty(SageUser.ShipToZipCode)) strPostCode = SageUser.ShipToZipCode.Trim();
                    if (!string.IsNullOrEmpty(SageUser.ShipToCountry)) strCountry = SageUser.ShipToCountry.Trim();
                    if (!string.IsNullOrEmpty(SageUser.ShipToAddressId)) strLocationId = SageUser.ShipToAddressId.Trim();
                    strShipTo = "Y";
                }
                else
                {
                    msgLog += "Unknown address type";
                    return bReturn;
                }

                address.UserAdd1 = strAddress1;
                address.UserAdd2 = strAddress2;
                address.UserAdd3 = strAddress3;
                address.UserTown = strTown;
                address.UserCounty = strCounty;
                address.UserPostCode = strPostCode;
                address.LocationId = strLocationId;
                address.DefaultShipTo = strShipTo;

                PostCodeDelDay postCodeDelDay = null;


                // Postcodes of 4 or more characters are matched exactly first, then by shorter
                // prefixes; shorter postcodes skip straight to the Unknown fallback.
                if (strPostCode.Length >= 4)
                {
                    postCodeDelDay = postcodedeldayRepository.Query.FirstOrDefault(a => a.PostCode.Trim().ToUpper() == strPostCode.ToUpper());
                    // Prefixes run from 4 characters down to 2. For example, "AB12 3CD" tries the
                    // full value, then "AB12", "AB1" and "AB", stopping at the first match.
                    for (int i = 4; i > 1 && postCodeDelDay == null; i--)
                        postCodeDelDay = postcodedeldayRepository.Query.FirstOrDefault(a => a.PostCode.Trim().ToUpper() == strPostCode.Substring(0, i).ToUpper());
                }

                //validate postcode and replace it with Unknown it is not recornized
                if (postCodeDelDay == null)
                {
                    // Any row whose PostCode contains "Unknown" is used as the catch-all calendar
                    // when nothing matched.
                    postCodeDelDay = postcodedeldayRepository.Query.FirstOrDefault(a => a.PostCode.Contains("Unknown"));
                }

                if (postCodeDelDay != null)
                {
                    address.PostCode = postCodeDelDay;
                }
                else
                {
                    msgLog += "Failed to find the Delivery calendar for the postcode :" + strPostCode;
                    return bReturn;
                }


                // The address country comes from the row's user-level UserCountry with the same
                // fallback as the user, but here the default is read from the ecommerceControl
                // field set in the import loop.
                Country country = new Country();
                if (!string.IsNullOrEmpty(SageUser.UserCountry))
                {
                    country = countryRepository.Query.FirstOrDefault(c => (!string.IsNullOrEmpty(c.ISOCountryCode2) && c.ISOCountryCode2.ToUpper().Trim() == SageUser.UserCountry.ToUpper().Trim()));
                }

                if (country == null || country.Id == 0)
                {
                    MessageLog.AppendLine("<b style='color: red;'>Country " + SageUser.UserCountry + " not supported : Use default country : " + ecommerceControl.Country.ISOCountryCode2 + "</b></br>");
                    country = ecommerceControl.Country;
                }

                address.Country = country;
                address.CountryId = country.Id;
                // DeliveryCode records the address type, and FillInAddressInformation uses it to
                // find this address again on the next import.
                address.DeliveryCode = addType;
                address.DateTimeStamp = DateTime.Now;
                // Area and delivery service codes must match exactly; a missing or unknown code
                // only adds a message and keeps any id already on a reused address.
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
                    AllService deliveryService = allServiceRepository.Query.Where(s => s.ServiceCode == SageUser.DeliveryService).FirstOrDefault();
                    if (deliveryService != null)
                    {   
                        address.DeliveryServiceId = deliveryService.Id;
                    }
                    else
                    {
                        msgLog += "DeliveryService is invalid for User : " + SageUser.UserName;
                    }
                }
                else
                {
                    msgLog += "DeliveryService is empty for User : " + SageUser.UserName;
                }

                // Reaching here means the address is usable even if msgLog holds area or delivery
                // service warnings.
                bReturn = true;
            }
            catch (Exception ex)
            {
                msgLog += "Failed to identify Billing/Shipping address. " + ex;
            }
            return bReturn;
        }
    }
}
