/*
 * Imports customer accounts from a Sage web service into the eCommerce database. ImportUsers
 * checks that the import is enabled, due and not already running, records a data exchange row, and
 * asks the service for users changed since a date. It then maps, saves and commits each returned
 * row in its own context and transaction. FillUserData drives the fill helpers in a fixed order,
 * and ConstructAddressDetails builds each address; these helpers read the repository fields and
 * the ecommerceControl field that ImportUsers sets for the current row, so they only work inside
 * that loop. After the rows, it runs the price pointer import, and its finally block writes the
 * counts, the request and response XML and the new watermark date, then returns the message log as
 * HTML.
 */
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.Sagev1000;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using System;
using System.Collections.Generic;
using System.Data.Entity.Core;
using System.Linq;
using System.Reflection;
using System.ServiceModel;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// MessageLog collects HTML-formatted lines from every method during one run of ImportUsers,
    /// which clears it at the start and again after copying it into the response.
    /// </summary>
    internal class UserManagementSage : ManagementBase
    {
        #region General Repositories

        /// <summary>
        /// These repository fields are reassigned for each user row inside ImportUsers, so that the
        /// fill helpers and UserSave all work on that row's context; they are only meaningful
        /// inside that row's using block.
        /// </summary>
        private IUserRepository userRepository { get; set; }
        private ICurrencyRepository currencyRepository { get; set; }
        private ICountryRepository countryRepository { get; set; }
        private IPostCodeDelDayRepository postcodedeldayRepository { get; set; }
        private IUserAddressRepository userAddressRepository { get; set; }
        /// <summary>
        /// Starts on the constructor's context, is switched to a dedicated context when the run
        /// begins, and is rebuilt once more on a fresh context in the finally block.
        /// </summary>
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private ICustomerTypeLinkRepository customerTypeLinkRepository { get; set; }
        private IECommerceControlRepository eCommerceControlRepository { get; set; }
        private ICustomerTypeRepository customerTypeRepository { get; set; }
        private IPricePointerRepository pricePointerRepository { get; set; }
        private IPriceListRepository priceListRespository { get; set; }
        private IAllPaymentMethodRepository allPaymentMethodRepository { get; set; }
        private IPaymentProfileBOLineRepository paymentProfileBOLineRepository { get; set; }
        private IPaymentProfileBORepository paymentProfileBORepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private IRepLinkRepository repLinkRepository { get; set; }
        private IAccountRepository accountRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        private IWebContentRepository webContentRepository { get; set; }
        private ICompanyDetailRepository companyDetailRepository { get; set; }
        private ICommunicationRepository communicationRepository { get; set; }
        private INotesRepository notesRepository { get; set; }
        #endregion

        /// <summary>
        /// Per-class log4net logger; most messages added to MessageLog are also written here.
        /// </summary>
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Holds the rows of the last non-null GetUsers reply; it is assigned before those rows are
        /// processed.
        /// </summary>
        public ArrayOfGetUsersResponseTypeRowRow[] m_usersResponseType { get; set; }
        /// <summary>
        /// The control row, reloaded for each user row in ImportUsers; ConstructAddressDetails
        /// falls back to its Country when a user's country code does not match any country.
        /// </summary>
        private NORDEMEX.eCommerce.Domain.Entities.ECommerceControl ecommerceControl;
        #region constructor 
        /// <summary>
        /// Builds on one shared context the five repositories needed for the enabled, due and
        /// still-running checks and for the closing writes; the per-row repositories are created
        /// later, inside ImportUsers.
        /// </summary>
        public UserManagementSage(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            NORDEMEXDbContext context = GetNORDEMEXDbContext();
            dataExchangeRepository = new DataExchangeRepository(context);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(context);
            serviceConfigurationRepository = new ServiceConfigurationRepository(context);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(context);
            systemConfigurationRepository = new SystemConfigurationRepository(context);
        }
        #endregion

        /// <summary>
        /// When fromDate is given, it replaces the stored last update date sent to Sage; null means
        /// the date comes from CommonUtils for this service. Early exits for disabled, not due or
        /// still running return Success true with only an explanatory message, while a full run
        /// reports the accumulated success flag.
        /// </summary>
        public Response ImportUsers(DateTime? fromDate)
        {
            Response response = new Response
            {
                Success = false
            };
            DataExchange pDataExchange = null;
            string strXmlErrorMessage = string.Empty;
            string strXmlIn = string.Empty;
            GetUsersType pGetProducts = null;
            GetUsersResponseType pGetProductsResponse = null;
            // Watermark written back at the end of the run; it starts at a fixed floor, is loaded
            // from the configuration inside the try, and moves forward only for rows that were
            // saved.
            var pUpdateDateTime = new DateTime(1900, 1, 1);

            bool success = false;
            int intNumberOfUsersAdded = 0;
            int intNumberOfUsersUpdated = 0;
            int intNumberOfUserFailed = 0;
            int intNumberOfUserFailedUpdate = 0;

            // Cleared so that messages from an earlier call on this instance do not leak into this
            // response.
            MessageLog.Clear();

            // The import proceeds only with an enabled configuration of this service type and
            // name; its Id links the data exchange records created and checked below.
            var serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "Sagev1000" && sc.ServiceName == "ImportUsers");
            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("ImportUsers Not Enabled. Please check service configuration.");
                MessageLog.AppendLine($"ImportUsers Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString(); ;
                return response;
            }
            // A false result from the schedule check ends the call as a success with a not-due
            // message, without creating any data exchange record.
            var toRun = GetCommonUtils().GetJobRunTime(serviceConfiguration);
            if (!toRun)
            {
                response.Success = true;
                logger.Info("NotRun - ImportUsers Not Due to run yet.");
                MessageLog.AppendLine($"NotRun - ImportUsers Not Due to run yet.</br>");
                response.Message = MessageLog.ToString(); ;
                return response;
            }
            // An InProgress exchange for this configuration blocks a new run unless it is more
            // than one day old. In that case it is treated as abandoned and deleted, and the run
            // continues.
            var alreadyRunning = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.InProgress);
            if (alreadyRunning != null)
            {
                if (alreadyRunning.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    dataExchangeRepository.Delete(alreadyRunning);
                    dataExchangeRepository.SaveChanges();
                }
                else
                {
                    response.Success = true;
                    logger.Info("NotRun - ImportUsers still running.");
                    MessageLog.AppendLine($"NotRun - ImportUsers still running.</br>");
                    response.Message = MessageLog.ToString(); ;
                    return response;
                }
            }
            try
            {
                // Starting from the stored value means the watermark is written back unchanged if
                // no row saves.
                pUpdateDateTime = serviceConfiguration.LatestServiceUpdateDateTimeStamp;
                pDataExchange = new DataExchange();

                // A separate context holds the exchange row, which is saved at once so the record
                // exists before the remote call and before any per-row failure.
                NORDEMEXDbContext dataExchangeContext = GetNORDEMEXDbContext();
                dataExchangeRepository = new DataExchangeRepository(dataExchangeContext);
                GetCommonUtils().InitializeDataExchange(pDataExchange, "ImportUsers", "Sagev1000");
                pDataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchangeRepository.Add(pDataExchange);
                dataExchangeRepository.SaveChanges();

                var sageServiceIntegration = GetSageServiceIntegration();
                ServiceClient sService = null;

                // A null client skips the request entirely and goes to the failure branch at the
                // end of this block.
                sService = sageServiceIntegration.GetSageServiceReference();
                if (sService != null)
                {
                    try
                    {
                        DateTime latestUpdateDate = new DateTime(1900, 1, 1);
                        // Without fromDate, the last update date comes from CommonUtils for this
                        // service name and type; with it, the caller's date is used as given.
                        if (!fromDate.HasValue)
                        {
                            latestUpdateDate = GetCommonUtils().GetLastUpdateDateServiceConfiguration("ImportUsers", "Sagev1000");
                        }
                        else
                        {
                            latestUpdateDate = fromDate.Value;
                        }
                        //format the date to 2017-12-01 142637.453
                        pGetProducts = new GetUsersType
                        {
                            UpdateDate = latestUpdateDate.ToString("yyyy-MM-dd HHmmss.fff")
                        };
                        // Both catch blocks below leave pGetProductsResponse null, which routes
                        // the flow to the reply-is-null branch after the error has been logged.
                        pGetProductsResponse = sService.GetUsers(pGetProducts);
                    }
                    catch (FaultException soe)
                    {
                        success = false;
                        strXmlErrorMessage = "";
                        MessageLog.AppendLine($"<b style='color: red;'>SOAP Message Error : {soe.Message}</b></br>");
                        MessageLog.AppendLine($"<b style='color: red;'>SOAP Message Reason : {soe.Reason?.ToString()}</b></br>");
                        logger.Error("SOAP Message Error : " + soe.Message);
                        logger.Error("SOAP Message Reason : " + soe.Reason?.ToString());
                        strXmlErrorMessage = "SOAP Error Message : " + soe.Message + " , SOAP Error Reason : " + soe.Reason?.ToString();
                        // Only a SOAP fault marks the exchange Failed here and keeps the fault
                        // text as the error payload that the finally block stores.
                        pDataExchange.Status = DataExchangeStatusType.Failed;
                    }
                    catch (Exception ex)
                    {
                        success = false;
                        logger.Error("Failed GetUsers request. " + ex);
                        MessageLog.AppendLine($"<b style='color: red;'>Failed GetUsers request. {ex}</b><br>");
                    }
                    // success is set to true here and narrowed for each row with &=, so a single
                    // row that fails to fill or throws leaves the whole run reported as failed.
                    if (pGetProductsResponse != null)
                    {
                        response.Success = true;
                        m_usersResponseType = pGetProductsResponse.GetUsersResult;
                        success = true;  //operator assumes true and upon failure sets to false
                        foreach (ArrayOfGetUsersResponseTypeRowRow user in pGetProductsResponse.GetUsersResult)
                        {
                            // Each row gets its own context, repositories and transaction, so a
                            // failing row discards only its own changes while rows already
                            // committed stay saved.
                            using (NORDEMEXDbContext context = GetNORDEMEXDbContext())
                            {
                                userRepository = new UserRepository(context);
                                currencyRepository = new CurrencyRepository(context);
                                countryRepository = new CountryRepository(context);
                                postcodedeldayRepository = new PostCodeDelDayRepository(context);
                                userAddressRepository = new UserAddressRepository(context);
                                eCommerceControlRepository = new ECommerceControlRepository(context);
                                customerTypeLinkRepository = new CustomerTypeLinkRepository(context);
                                customerTypeRepository = new CustomerTypeRepository(context);
                                allPaymentMethodRepository = new AllPaymentMethodRepository(context);
                                paymentProfileBOLineRepository = new PaymentProfileBOLineRepository(context);
                                paymentProfileBORepository = new PaymentProfileBORepository(context);
                                repLinkRepository = new RepLinkRepository(context);
                                accountRepository = new AccountRepository(context);
                                notesRepository = new NotesRepository(context);
                                webContentRepository = new WebContentRepository(context);
                                companyDetailRepository = new CompanyDetailRepository(context);
                                communicationRepository = new CommunicationRepository(context);

                                // Turns off Entity Framework entity validation on SaveChanges for
                                // this row's context.
                                context.Configuration.ValidateOnSaveEnabled = false;

                                // These lookups sit outside the per-row try blocks, so an
                                // exception here ends the whole loop in the outer catch instead of
                                // failing just one row. The default customer type comes from
                                // CustomerDefaultVisibilityGroupId and is passed to
                                // SaveUserDetails.
                                ecommerceControl = eCommerceControlRepository.Query.FirstOrDefault();
                                CustomerType defaultCustomerType = customerTypeRepository.Query.FirstOrDefault(ct => ct.Id == ecommerceControl.CustomerDefaultVisibilityGroupId);

                                bool fillDataSuccess = false;
                                bool proceedSaving = false;
                                try
                                {
                                    ManagementUser pManagementUser = null;
                                    // A row without an email is logged and skipped without
                                    // touching any counter; its fillDataSuccess stays false, so
                                    // the &= below clears success.
                                    if (!string.IsNullOrEmpty(user.EmailAddress))
                                    {
                                       
                                        using (System.Data.Entity.DbContextTransaction dbContextTransaction = context.Database.BeginTransaction())
                                        {
                                            try
                                            {
                                                pManagementUser = new ManagementUser();
                                                // This must run after the repositories above are
                                                // set, because the fill helpers query those fields
                                                // and the ecommerceControl field.
                                                fillDataSuccess = FillUserData(pManagementUser, user);
                                                if (fillDataSuccess)
                                                {
                                                    string strResut = "";
                                                    UserSave pUserSave = new UserSave(ECommerceConnectionString);
                                                    // SaveUserDetails stages changes on this row's
                                                    // repositories. It reports through bContinue,
                                                    // bAddedValue and bUpdatedValue whether to commit
                                                    // and which counter applies, and through strResut
                                                    // any message to show.
                                                    var userSaveRes = pUserSave.SaveUserDetails(pManagementUser, false, true, defaultCustomerType,
                                                        userRepository, customerTypeLinkRepository, allPaymentMethodRepository, paymentProfileBOLineRepository,
                                                        paymentProfileBORepository, repLinkRepository, accountRepository, notesRepository, customerTypeRepository, systemConfigurationRepository, null, ref strResut);
                                                    if (!string.IsNullOrEmpty(strResut))
                                                    {
                                                        MessageLog.AppendLine($"<b style='color: red;'>{strResut}</b>");
                                                        logger.Error(strResut);
                                                        strResut = "";
                                                    }
                                                    // A commit needs bContinue and one of the added or
                                                    // updated flags. If neither flag is set, nothing is
                                                    // committed or counted, and disposing the
                                                    // transaction discards the staged work.
                                                    proceedSaving = userSaveRes.bContinue;
                                                    if (userSaveRes.bAddedValue)
                                                    {
                                                        if (proceedSaving)
                                                        {
                                                            // SaveChanges writes inside the open transaction,
                                                            // and Commit then makes this row permanent before
                                                            // the counter is raised.
                                                            context.SaveChanges();
                                                            dbContextTransaction.Commit();
                                                            intNumberOfUsersAdded++;
                                                        }
                                                        else
                                                        {
                                                            // A rejected add is rolled back and counted as a
                                                            // failed new user, but success is not cleared
                                                            // because fillDataSuccess is still true.
                                                            dbContextTransaction.Rollback();
                                                            MessageLog.AppendLine($"<b style='color: red;'>Failed to add new user :{user.EmailAddress}</b><br>");
                                                            logger.Error("Failed to add new user :" + user.EmailAddress);
                                                            intNumberOfUserFailed++;
                                                        }
                                                    }
                                                    else if (userSaveRes.bUpdatedValue)
                                                    {
                                                        if (proceedSaving)
                                                        {
                                                            context.SaveChanges();
                                                            dbContextTransaction.Commit();
                                                            intNumberOfUsersUpdated++;
                                                        }
                                                        else
                                                        {
                                                            // A rejected update is rolled back and counted in
                                                            // its own failed-update counter; success is likewise
                                                            // left as it was.
                                                            dbContextTransaction.Rollback();
                                                            MessageLog.AppendLine($"<b style='color: red;'>Failed to Update User :{user.EmailAddress}</b><br>");
                                                            logger.Error("Failed to Update User :" + user.EmailAddress);
                                                            intNumberOfUserFailedUpdate++;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Fill failures are counted as failed new users
                                                    // whether or not the user already exists in the
                                                    // database.
                                                    logger.Error("Failed to fill userdetails data" + user.EmailAddress);
                                                    MessageLog.AppendLine($"<b style='color: red;'>Failed to fill userdetails data{user.EmailAddress}</b><br>");
                                                    intNumberOfUserFailed++;
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // The user is logged and counted as failed, the
                                                // watermark is not advanced and success is cleared.
                                                MessageLog.AppendLine($"<b style='color: red;'>Failed to add/update User :{user.EmailAddress} {ex}</b><br>");
                                                logger.Error("Failed to add/update User " + user.EmailAddress + " Exception : " + ex);
                                                intNumberOfUserFailed++;
                                                proceedSaving = false;
                                                fillDataSuccess = false;
                                                dbContextTransaction.Rollback();
                                            }
                                            finally
                                            {
                                                dbContextTransaction.Dispose();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        MessageLog.AppendLine($"<b style='color: red;'>Failed to add new user. The user name field is empty/blank{user.EmailAddress}</b><br>");
                                        logger.Error("Failed to add new user. The user name field is empty/blank" + user.EmailAddress);
                                    }
                                    if (proceedSaving)
                                    {
                                        // The watermark advances to this row's ModifiedDate only
                                        // when the user was actually saved and the date parses and
                                        // is later.
                                        DateTime userModifiedDate;
                                        if (DateTime.TryParse(user.ModifiedDate, out userModifiedDate) && userModifiedDate > pUpdateDateTime)
                                            pUpdateDateTime = userModifiedDate;
                                    }

                                    // success stays true only if every row with an email filled
                                    // without error and saved without an exception. A rejected
                                    // save does not clear it, and neither do rows skipped for an
                                    // empty email.
                                    success &= fillDataSuccess;
                                }
                                catch (Exception e)
                                {
                                    // Catches errors that escape the transaction block, such as
                                    // failing to begin the transaction; such a row is not counted
                                    // in any summary number.
                                    success = false;
                                    MessageLog.AppendLine("<b style='color: red;'>Failed to add/update User :" + user.EmailAddress + e + "</b><br>");
                                    logger.Error("Failed to add/update User " + user.EmailAddress + " Exception : " + e);
                                }
                            }
                        }

                        //import pricepointers
                        SageIntegration sageIntegration = new SageIntegration(ECommerceConnectionString);
                        // Price pointers are imported after every row has been processed, whether
                        // or not rows failed; the result only decides whether the completion
                        // message is added.
                        MessageLog.AppendLine($"<b style='color: green;'>Started ImportPricePointers.</b></br>");
                        var importPPs = sageIntegration.ImportPricePointers(null);
                        if (importPPs != null)
                        {
                            MessageLog.AppendLine($"<b style='color: green;'>Completed running ImportPricePointers.</b></br>");
                        }
                    }
                    else
                    {
                        // Reached both when the service replied with null and when either catch
                        // above has already handled an exception from the call.
                        success = false;
                        MessageLog.AppendLine("<b style='color: red;'>Failed ImportUsers request. Reply is null.</b><br>");
                        logger.Error("Failed ImportUsers request. Reply is null. ");
                    }
                }
                else
                {
                    // With no client, no request was built, so pGetProducts stays null and no
                    // request XML is stored.
                    success = false;
                    MessageLog.AppendLine("<b style='color: red;'>Failed to get the Sage Service Reference. Please contact the administrator.</b><br>");
                    logger.Error("Failed to get the Sage Service Reference. Please contact the administrator. ");
                }
            }
            catch (Exception e)
            {
                // Any error not handled further in, including one raised before the data exchange
                // row was saved, clears success; the finally block still runs.
                success = false;
                MessageLog.AppendLine("<b style='color: red;'> " + e + "</b><br>");
                logger.Error("Exception :  " + e);
            }
            finally
            {
                // A fresh context is used for the closing writes so they do not depend on any
                // context used earlier in the run.
                NORDEMEXDbContext context = GetNORDEMEXDbContext();
                dataExchangeRepository = new DataExchangeRepository(context);
                dataExchangeAuditRepository = new DataExchangeAuditRepository(context);
                serviceConfigurationRepository = new ServiceConfigurationRepository(context);
                dataExchangeMessageRepository = new DataExchangeMessageRepository(context);
                systemConfigurationRepository = new SystemConfigurationRepository(context);

                // The summary is added to the message log once, and the line pointing to the data
                // exchange records is added only to SummaryMessage.
                string strSummaryMessage = string.Empty;
                strSummaryMessage += "------ Summary -------<br>";
                strSummaryMessage += "<b style='color: green;'>Number of new users imported :" + intNumberOfUsersAdded.ToString() + "</b><br>";
                strSummaryMessage += "<b style='color: red;'>Number of new users failed to be imported :" + intNumberOfUserFailed.ToString() + "</b><br>";
                strSummaryMessage += "<b style='color: green;'>Number of users updated :" + intNumberOfUsersUpdated.ToString() + "</b><br>";
                strSummaryMessage += "<b style='color: red;'>Number of users failed to be updated :" + intNumberOfUserFailedUpdate.ToString() + "</b><br>";
                MessageLog.AppendLine(strSummaryMessage);
                strSummaryMessage += "Please check data exchange records for more details.<br>";
                response.SummaryMessage = strSummaryMessage;

                CommonUtils pCommonUtils = GetCommonUtils();
                // The request and the reply are serialised to XML for storage. When a reply
                // arrived, its XML replaces the error text, which is only set when no reply came
                // back.
                if (pGetProducts != null)
                {
                    strXmlIn = pCommonUtils.ObjectToXmlString(pGetProducts);
                }
                if (pGetProductsResponse != null)
                {
                    strXmlErrorMessage = pCommonUtils.ObjectToXmlString(pGetProductsResponse);
                }

                try
                {
                    // Failed combines rejected adds, fill or save failures and rejected updates;
                    // Deleted is set to zero because this import removes no users.
                    pDataExchange.Added = intNumberOfUsersAdded;
                    pDataExchange.Updated = intNumberOfUsersUpdated;
                    pDataExchange.Deleted = 0;
                    pDataExchange.Failed = intNumberOfUserFailed + intNumberOfUserFailedUpdate;
                    string result = MessageLog.ToString();
                    // CommonUtils receives the success flag, the watermark, the exchange row and
                    // the repositories. If the text it returns through result differs from the
                    // log, that text is appended to MessageLog and logged as an error.
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(success, serviceConfiguration, strXmlIn, strXmlErrorMessage, startDate,
                        pUpdateDateTime, pDataExchange, ref result, dataExchangeRepository, dataExchangeAuditRepository,
                        serviceConfigurationRepository, dataExchangeMessageRepository,
                        systemConfigurationRepository, true);
                    if (MessageLog.ToString() != result)
                    {
                        MessageLog.AppendLine(result);
                        logger.Error(result);
                    }
                }
                catch (EntityException pe)
                {
                    logger.Error("Database operation failed : " + pe);
                    MessageLog.AppendLine($"<b style='color: red;'>Database operation failed : {pe}</b></br>");
                    response.Success = false;
                }
                // The final Success comes from the accumulated flag. The log is copied into the
                // response as HTML and then cleared, so the instance starts empty next time.
                response.Success = success;
                response.Message = MessageLog.ToString();
                MessageLog.Clear();
            }
            return response;
        }

        /// <summary>
        /// Runs currency and country, then basic fields, then addresses, and stops after the first
        /// of the first two that fails. The basic step must come before addresses, because the
        /// address lookup finds the existing user through UserTypeFlag, UserName and
        /// UserEmailAddress set there. Each step's message goes to MessageLog and to the logger.
        /// </summary>
        private bool FillUserData(ManagementUser user, ArrayOfGetUsersResponseTypeRowRow SageUser)
        {
            bool success = false;
            string msgLog = "";
            success = FillInCurrencyAndCountryInformation(user, SageUser, out msgLog);
            if (!string.IsNullOrEmpty(msgLog))
            {
                MessageLog.AppendLine($"<b style='color: red;'>{msgLog}</b><br>");
                logger.Error(msgLog);
            }
            if (success)
            {
                success = FillInBasicUserInformation(user, SageUser, out msgLog);
                if (!string.IsNullOrEmpty(msgLog))
                {
                    MessageLog.AppendLine($"<b style='color: red;'>{msgLog}</b><br>");
                    logger.Error(msgLog);
                }
            }
            if (success)
            {
                success = FillInAddressInformation(user, SageUser, out msgLog);
                if (!string.IsNullOrEmpty(msgLog))
                {
                    MessageLog.AppendLine($"<b style='color: red;'>{msgLog}</b><br>");
                    logger.Error(msgLog);
                }
                // An address failure is logged but not treated as a fill failure, so a user can
                // still be saved with partial or no addresses.
                if (!success)
                {
                    success = true; //don't fail on address info
                }
            }
            return success;
        }

        /// <summary>
        /// Copies and trims the row's fields into the ManagementUser and checks the required ones.
        /// Each failed check appends to msgLog and clears success, but the method carries on, so
        /// one call reports every missing field at once.
        /// </summary>
        private bool FillInBasicUserInformation(ManagementUser user, ArrayOfGetUsersResponseTypeRowRow SageUser, out string msgLog)
        {
            bool success = true;
            msgLog = "";
            try
            {
                if (!string.IsNullOrEmpty(SageUser.EmailAddress))
                    user.UserEmailAddress = SageUser.EmailAddress.Trim();
                else
                {
                    msgLog += $"<b>Failed to fill basic User information. EmailAddress can not be empty.</b>";
                    success = false;
                }

                // Customer type T uses the Sage UserName as its login name and requires it; every
                // other type logs in with the trimmed email address.
                if (SageUser.CustomerType == "T")
                {
                    if (!string.IsNullOrEmpty(SageUser.UserName))
                        user.UserName = SageUser.UserName.Trim();
                    else
                    {
                        msgLog += $"<b>Failed to fill basic User information. Username can not be empty.</b>";
                        success = false;
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(SageUser.EmailAddress))
                        user.UserName = SageUser.EmailAddress.Trim();
                }

                if (!string.IsNullOrEmpty(SageUser.CustomerName))
                    user.UserFullName = SageUser.CustomerName.Trim();
                // Example: FirstName "Ann" and LastName "Lee" give "Ann Lee"; only LastName gives
                // "Lee"; with neither, the result is an empty string.
                var fullName = string.Empty;
                if (!string.IsNullOrEmpty(SageUser.FirstName))
                {
                    fullName = SageUser.FirstName.Trim();
                    user.FirstName = SageUser.FirstName.Trim();
                }
                if (!string.IsNullOrEmpty(SageUser.LastName))
                {
                    user.LastName = SageUser.LastName.Trim();
                    if (!string.IsNullOrEmpty(fullName))
                    {
                        fullName = fullName + " " + SageUser.LastName.Trim();
                    }
                    else
                    {
                        fullName = SageUser.LastName.Trim();
                    }
                }
                user.UserFullName = fullName;
                if (!string.IsNullOrEmpty(SageUser.EmailAddress))
                    user.UserEmailAddress = SageUser.EmailAddress.Trim();
                if (!string.IsNullOrEmpty(SageUser.Name))
                    user.UserCompanyName = SageUser.Name.Trim();
                if (!string.IsNullOrEmpty(SageUser.PaymentType))
                {
                    // The same trimmed PaymentType value is stored in both fields; it is required,
                    // but its content is not checked.
                    user.UserPayByCreditCardFlag = SageUser.PaymentType.Trim();
                    user.PaymentType = SageUser.PaymentType.Trim();
                }
                else
                {
                    msgLog += $"Failed to fill basic User information. PaymentType : missing value expeting Y or N.";
                    success = false;
                }
                if (!string.IsNullOrEmpty(SageUser.Password))
                {
                    // The six-character minimum is checked on the untrimmed value, so surrounding
                    // spaces count toward it before the trimmed password is stored.
                    if (SageUser.Password.Length < 6)
                    {
                        msgLog += $"<b style='color: red;'>Failed to fill basic User information. password must be altleast 6 characters.</b>";
                        success = false;
                    }
                    else
                    {
                        user.UserPassword = SageUser.Password.Trim();
                    }
                }
                else
                {
                    msgLog += $"Failed to fill basic User information. password can not be empty.";
                    success = false;
                }
                if (!string.IsNullOrEmpty(SageUser.CustomerType))
                    user.UserTypeFlag = SageUser.CustomerType.Trim();
                else
                {
                    msgLog += $"Failed to fill basic User information. UserTypeFlag : missing value expeting T, R or B";
                    success = false;
                }
                if (!string.IsNullOrEmpty(SageUser.TelephoneNumber))
                    user.UserTelephone = SageUser.TelephoneNumber.Trim();
                decimal pdecVal;
                pdecVal = new decimal();
                // A missing or unparseable FixedShippingCost leaves pdecVal at zero, so the
                // shipping charge becomes 0 instead of failing the row.
                decimal.TryParse(SageUser.FixedShippingCost, out pdecVal);
                user.ShippingCharge = pdecVal;
                user.ListName = SageUser.CustomerType;
                user.FreeDeliveryFlag = "N";
                if (!string.IsNullOrEmpty(SageUser.Active))
                    user.InActive = SageUser.Active.ToUpper() == "Y" ? "N" : "Y";
                else
                {
                    msgLog += $"Failed to fill basic User information. InActive : missing value, expecting Y or N";
                    success = false;
                }

                // A new Account object is built on every call; AccountName defaults to "Not
                // Applicable" when there is no CustomerName, and the customer code is required.
                NORDEMEX.eCommerce.Domain.Entities.Account myAccount = new NORDEMEX.eCommerce.Domain.Entities.Account();
                myAccount.AccountName = "Not Applicable";
                if (!string.IsNullOrEmpty(SageUser.CustomerName))
                    myAccount.AccountName = SageUser.CustomerName;
                if (!string.IsNullOrEmpty(SageUser.CustomerCode))
                    myAccount.AccountCode = SageUser.CustomerCode.Trim();
                else
                {
                    msgLog += $"Failed to fill basic User information. CustomerCode can not be empty.";
                    success = false;
                }
                user.Account = myAccount;
                // Rep and visibility values are copied as received, without trimming or checks.
                user.RepCode = SageUser.RepCode;
                user.RepName = SageUser.RepName;
                user.Visibility = SageUser.U_EcomVisibility;
            }
            catch (System.Exception e)
            {
                msgLog = msgLog + "Failed to fill basic User information. " + e;
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Resolves the currency by ISO code and the country by two-letter ISO code, falling back
        /// to the ECommerceControl row's currency and country. Success needs both to be non-null;
        /// if a fallback is needed and the control row or its currency is missing, the resulting
        /// exception ends in the catch as a failure.
        /// </summary>
        private bool FillInCurrencyAndCountryInformation(ManagementUser user, ArrayOfGetUsersResponseTypeRowRow SageUser, out string msgLog)
        {
            bool success = false;
            msgLog = "";
            try
            {
                //the default organisations country and currency according to the ECommerceControl.
                var myOrganisation = eCommerceControlRepository.Query.FirstOrDefault();
                Currency myCurreny = new Currency();
                // Only a null Currency goes straight to the default; an unmatched code, including
                // an empty one, also falls back after the lookup finds nothing.
                if (SageUser.Currency != null)
                {
                    myCurreny = currencyRepository.Query.FirstOrDefault(c => c.ISOCurrencyCode.ToUpper() == SageUser.Currency.Trim().ToUpper());
                    if (myCurreny == null)
                    {
                        myCurreny = eCommerceControlRepository.Query.FirstOrDefault().Currency;
                    }
                }
                else
                {
                    myCurreny = eCommerceControlRepository.Query.FirstOrDefault().Currency;
                }
                user.Currency = myCurreny;
                user.CurrencyId = myCurreny.Id;

                //get the country
                Country myCounty = new Country();
                // An empty UserCountry leaves the placeholder Country with Id 0, which the check
                // below treats the same as a code that matched nothing.
                if (!string.IsNullOrEmpty(SageUser.UserCountry))
                {
                    myCounty = countryRepository.Query.FirstOrDefault(c => !string.IsNullOrEmpty(c.ISOCountryCode2) && c.ISOCountryCode2.ToUpper().Trim() == SageUser.UserCountry.ToUpper().Trim());
                }

                if (myCounty == null || myCounty.Id == 0)
                {
                    MessageLog.AppendLine("<b style='color: red;'>Country " + SageUser.UserCountry + " not supported : Use default country : " + myOrganisation.Country.ISOCountryCode2 + "</b></br>");
                    myCounty = myOrganisation.Country;
                }


                user.Country = myCounty;
                user.CountryId = myCounty.Id;

                if (myCurreny != null && myCounty != null)
                {
                    success = true;
                }
            }
            catch (System.Exception e)
            {
                msgLog = msgLog + "Failed to identify Currency and Country information. " + e;
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Finds the existing user, by UserName for type T and otherwise by email excluding types G
        /// and N. It reuses that user's "Default" and "ShipTo" address records when present, so
        /// they are updated in place, fills both from the row, and returns true only when both
        /// addresses were built.
        /// </summary>
        private bool FillInAddressInformation(ManagementUser user, ArrayOfGetUsersResponseTypeRowRow SageUser, out string msgLog)
        {
            bool success = false;
            msgLog = "";
            try
            {
                List<UserAddress> lstAddresses = new List<UserAddress>();

                //check user exist by email 
                User cUser = new User();
                int myUserId = 0;
                if (user.UserTypeFlag == "T")
                {
                    cUser = userRepository.Query.FirstOrDefault(u => u.UserName == user.UserName);
                }
                else
                {
                    cUser = userRepository.Query.FirstOrDefault(u => u.UserEmailAddress == user.UserEmailAddress && u.UserTypeFlag != "G" && u.UserTypeFlag != "N");
                }

                // With no match, myUserId stays 0, so the address query looks for UserId 0 and new
                // address objects are created unless such rows exist.
                if (cUser != null) { myUserId = cUser.Id; }

                UserAddress existingBilllingAdd = null;
                var resultUserAddress = userAddressRepository.Query
                    .Where(b => b.UserId == myUserId);

                existingBilllingAdd = resultUserAddress.Where(b => b.DeliveryCode == "Default").FirstOrDefault();
                if (existingBilllingAdd == null)
                    existingBilllingAdd = new UserAddress();

                bool blAddressBillingPopulated = ConstructAddressDetails(SageUser, existingBilllingAdd, out msgLog, ("Default"));


                UserAddress existingShippingAdd = null;
                existingShippingAdd = resultUserAddress.FirstOrDefault(b => b.DeliveryCode == "ShipTo");
                if (existingShippingAdd == null)
                    existingShippingAdd = new UserAddress();

                bool blAddressShippingPopulated = ConstructAddressDetails(SageUser, existingShippingAdd, out msgLog, ("ShipTo"));

                // Each address that was built is attached even if the other one failed; the list
                // replaces UserAddresses only when it holds at least one address.
                if (blAddressBillingPopulated)
                    lstAddresses.Add(existingBilllingAdd);
                if (blAddressShippingPopulated)
                    lstAddresses.Add(existingShippingAdd);

                if (lstAddresses.Count > 0)
                    user.UserAddresses = lstAddresses;
                else
                {
                    msgLog = msgLog + "No address information found";
                    success = false;
                }

                success = blAddressShippingPopulated && blAddressBillingPopulated;
            }
            catch (System.Exception e)
            {
                msgLog = msgLog + "Failed to identify Billing/Shipping address. " + e;
            }
            return success;
        }

        /// <summary>
        /// Copies the billing or shipping fields chosen by addType into address, attaches a
        /// delivery-calendar postcode record and a country, and stamps DeliveryCode and the time.
        /// It returns false with a message for an unknown type, or when no postcode record is
        /// found, not even the "Unknown" one.
        /// </summary>
        private bool ConstructAddressDetails(ArrayOfGetUsersResponseTypeRowRow SageUser, UserAddress address, out string msgLog, string addType = "Default")
        {
            bool success = false;
            msgLog = "";
            try
            {
                string strAdd1 = string.Empty;
                string strAdd2 = string.Empty;
                string strAdds = string.Empty;
                string strAdd4 = string.Empty;
                string strAdd5 = string.Empty;
                string strPostCode = string.Empty;
                string strResum = string.Empty;

                if (addType == "Default")
                {
                    //find Billing Address
                    if (!string.IsNullOrEmpty(SageUser.BillToStreet))
                        strAdd1 = SageUser.BillToStreet.Trim();
                    if (!string.IsNullOrEmpty(SageUser.BillToBlock))
                        strAdd2 = SageUser.BillToBlock.Trim();
                    if (!string.IsNullOrEmpty(SageUser.BillToBuilding))
                        strAdds = SageUser.BillToBuilding.Trim();
                    if (!string.IsNullOrEmpty(SageUser.BillToCity))
                        strAdd4 = SageUser.BillToCity.Trim();
                    if (!string.IsNullOrEmpty(SageUser.BillToCounty))
                        strAdd5 = SageUser.BillToCounty.Trim();
                    if (!string.IsNullOrEmpty(SageUser.BillToZipCode))
                        strPostCode = SageUser.BillToZipCode.Trim();
                    if (!string.IsNullOrEmpty(SageUser.BillToCountry))
                        strResum = SageUser.BillToCountry.Trim();
                }
                else if (addType == "ShipTo")
                {
                    //find shipping address
                    if (!string.IsNullOrEmpty(SageUser.ShipToStreet))
                        strAdd1 = SageUser.ShipToStreet.Trim();
                    if (!string.IsNullOrEmpty(SageUser.ShipToBlock))
                        strAdd2 = SageUser.ShipToBlock.Trim();
                    if (!string.IsNullOrEmpty(SageUser.ShipToBuilding))
                        strAdds = SageUser.ShipToBuilding.Trim();
                    if (!string.IsNullOrEmpty(SageUser.ShipToCity))
                        strAdd4 = SageUser.ShipToCity.Trim();
                    // The shipping branch has no county source, so UserCounty is left empty for
                    // ShipTo addresses.
                    if (!string.IsNullOrEmpty(SageUser.ShipToZipCode))
                        strPostCode = SageUser.ShipToZipCode.Trim();
                    if (!string.IsNullOrEmpty(SageUser.ShipToCountry))
                        strResum = SageUser.ShipToCountry.Trim();
                }
                else
                {
                    msgLog = msgLog + "Unknown address type";
                    return success;
                }

                address.UserAdd1 = strAdd1;
                address.UserAdd2 = strAdd2;
                address.UserAdd3 = strAdds;
                address.UserTown = strAdd4;
                address.UserCounty = strAdd5;
                address.UserPostCode = strPostCode;
                PostCodeDelDay postCode = null;
                // Postcodes of four or more characters try an exact match first, then prefixes of
                // 4, 3 and 2 characters; for "AB12 3CD" that is the full value, then "AB12", "AB1"
                // and "AB". Shorter postcodes go straight to the "Unknown" record.
                if (strPostCode.Length >= 4)
                {
                    // Stored postcodes are trimmed and upper-cased in the query, while the input
                    // was already trimmed above and is only upper-cased here.
                    postCode = postcodedeldayRepository.Query.FirstOrDefault(a => a.PostCode.Trim().ToUpper() == strPostCode.ToUpper());
                    for (int i = 4; i > 1 && postCode == null; i--)
                    {
                        postCode = postcodedeldayRepository.Query.FirstOrDefault(a => a.PostCode.Trim().ToUpper() == strPostCode.Substring(0, i).ToUpper());
                    }
                }

                if (postCode == null)
                {
                    // Fallback record whose PostCode contains "Unknown", so users whose postcode
                    // matches nothing still get a delivery calendar.
                    postCode = postcodedeldayRepository.Query.FirstOrDefault(a => a.PostCode.Contains("Unknown"));
                }

                if (postCode != null)
                {
                    address.PostCode = postCode;
                }
                else
                {
                    msgLog = msgLog + "Failed to find the Delivery calendar for the postcode :" + strPostCode;
                    return success;
                }
                //get the country
                Country myCounty = new Country();
                // The address country comes from UserCountry, the same field used for the user
                // itself. It falls back to the country of the control row held in the
                // ecommerceControl field, which ImportUsers must have loaded beforehand.
                if (!string.IsNullOrEmpty(SageUser.UserCountry))
                {
                    myCounty = countryRepository.Query.FirstOrDefault(c => !string.IsNullOrEmpty(c.ISOCountryCode2) && c.ISOCountryCode2.ToUpper().Trim() == SageUser.UserCountry.ToUpper().Trim());
                }
                if (myCounty == null || myCounty.Id == 0)
                {
                    MessageLog.AppendLine("<b style='color: red;'>Country " + SageUser.UserCountry + " not supported : Use default country : " + this.ecommerceControl.Country.ISOCountryCode2 + "</b></br>");
                    myCounty = this.ecommerceControl.Country;
                }
                address.Country = myCounty;
                address.CountryId = myCounty.Id;

                // DeliveryCode stores the type, "Default" or "ShipTo", which lets
                // FillInAddressInformation find and update this record on the next import.
                address.DeliveryCode = addType; //address type
                address.DateTimeStamp = DateTime.Now;
                success = true;
                return success;
            }
            catch (System.Exception e)
            {
                msgLog = msgLog + "Failed to identify Billing/Shipping address. " + e;
            }
            return success;
        }
    }
}
