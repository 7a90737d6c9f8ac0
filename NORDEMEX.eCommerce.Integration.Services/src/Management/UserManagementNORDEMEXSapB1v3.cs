/*
 * Imports customer contacts changed in SAP B1 since a start date into the eCommerce user tables,
 * then chains an address import and a price-pointer import. ImportUsersV3 runs only if three
 * checks pass: the service configuration is enabled, the schedule is due, and no recent pending
 * DataExchange exists. It then records a new DataExchange and gets the reply either by
 * deserializing supplied XML or by calling the SAP service, with the contract chosen by the API
 * order prefix. Users3 replies are mapped onto the ISES row type, so one loop handles both. Each
 * row is filled through FillUserData and saved in its own context and transaction. The finally
 * block writes the counts, the request and reply XML and the new high-water date back through the
 * common utilities.
 */
using System;
using log4net;
using static NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Repositories;
using System.Linq;
using System.Data.Entity;
using AutoMapper;
using System.ServiceModel;
using ServiceConfiguration = NORDEMEX.eCommerce.Domain.Entities.ServiceConfiguration;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.IO;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using AuthorizeNet.Api.Contracts.V1;
using NORDEMEX.eCommerce.Integration.Services.Common;
using NORDEMEX.eCommerce.Utils;
using System.Collections.Generic;
using NORDEMEX.Common.Repositories;
using System.Reflection;
using System.Web.Security;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// This class provides the core processing for user management between the SAP B1 back office and the eCommerce website
    /// </summary>
    internal class UserManagementNORDEMEXSapB1v3 : ManagementBase
    {

        /// <summary>
        /// The logger is named after the declaring type, so every message from this class shares
        /// one logger category.
        /// </summary>
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Start of the SAP change window. ImportUsersV3 resets it on every call and then sets it
        /// from the argument or from the stored last update date. After the user loop, the same
        /// value is reused as the start date for the chained ImportUserAddressV3 call.
        /// </summary>
        private DateTime _fromDateTime = new DateTime(1900, 1, 1);

        /// <summary>
        /// Holds the rows of the last reply that reached the import loop, always in the ISES row
        /// shape whichever contract was called. It is assigned only when a reply object exists, so
        /// after a failed call it keeps the rows of an earlier call on the same instance.
        /// </summary>
        public GetUsersISESResponseTypeRow[] m_usersResponseTypeISES { get; set; }

        /// <summary>
        /// Reloaded from the row's context for each imported row. Its Currency and Country are the
        /// fallbacks used by FillInCurrencyAndCountryInformation and ConstructAddressDetails, so it
        /// must be set before FillUserData runs.
        /// </summary>
        private ECommerceControl ecommerceControl;
        /// <summary>
        /// These repository fields are replaced by new instances on fresh contexts at several
        /// points: per row in the import loop, after the loop, and in the finally block. Whichever
        /// instance was last assigned is the one a method uses.
        /// </summary>
        private IUserRepository userRepository { get; set; }
        private ICurrencyRepository currencyRepository { get; set; }
        private ICountryRepository countryRepository { get; set; }
        private IPostCodeDelDayRepository postcodedeldayRepository { get; set; }
        /// <summary>
        /// The constructor does not create this repository. The import loop and the post-loop
        /// cleanup each assign it before it is read.
        /// </summary>
        private IUserAddressRepository userAddressRepository { get; set; }
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private ICustomerTypeLinkRepository customerTypeLinkRepository { get; set; }
        private IECommerceControlRepository eCommerceControlRepository { get; set; }
        private ICustomerTypeRepository customerTypeRepository { get; set; }
        private IUserOrderBasketHeaderRepository userorderbaskethistoryRepository { get; set; }
        private IUserOrderBasketLineRepository userOrderBasketLineRepository { get; set; }
        private IAllPaymentMethodRepository allPaymentMethodRepository { get; set; }
        private IPaymentProfileBOLineRepository paymentProfileBOLineRepository { get; set; }
        private IPaymentProfileBORepository paymentProfileBORepository { get; set; }
        private IRepLinkRepository repLinkRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private IAccountRepository accountRepository { get; set; }
        /// <summary>
        /// Read for the API order prefix, the company code, the postcode lookup settings, the email
        /// settings and the Authorize.Net settings. It is rebuilt on the row context inside the
        /// loop.
        /// </summary>
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; } //for systemconfiguration
        private INotesRepository notesRepository { get; set; }
        private IWebContentRepository webContentRepository { get; set; }
        private ICompanyDetailRepository companyDetailRepository { get; set; }
        private ICommunicationRepository communicationRepository { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="eCommerceConnectionString">Connectionstring for Database</param>
        public UserManagementNORDEMEXSapB1v3(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {

            // The repositories built here share one context. ImportUsersV3 reads the service
            // configuration and the pending DataExchange through them before it opens contexts of
            // its own.
            NORDEMEXDbContext context = GetNORDEMEXDbContext();
            // Initalise repositories for ECommerce database access
            this.userRepository = new UserRepository(context);
            this.currencyRepository = new CurrencyRepository(context);
            this.countryRepository = new CountryRepository(context);
            this.postcodedeldayRepository = new PostCodeDelDayRepository(context);
            this.dataExchangeRepository = new DataExchangeRepository(context);
            this.dataExchangeAuditRepository = new DataExchangeAuditRepository(context);
            this.serviceConfigurationRepository = new ServiceConfigurationRepository(context);
            this.dataExchangeMessageRepository = new DataExchangeMessageRepository(context);
            this.systemConfigurationRepository = new SystemConfigurationRepository(context);  //for systemconfiguration   


            // update the connection string of users table/membership and role provider if the configured in web.config is different with what is configured in database    
            FieldInfo fieldInfo = Membership.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.Instance | BindingFlags.NonPublic);
            // The membership and role providers keep their connection string in a private field.
            // Reflection overwrites it so that accounts handled through Membership and Roles use
            // the same database as the repositories. If the provider type has no such field, the
            // provider keeps its configured string.
            if (fieldInfo != null)
                fieldInfo.SetValue(Membership.Provider, eCommerceConnectionString);

            // update the connection string of users table/role provider if the configured in web.config is different with what is configured in database
            fieldInfo = Roles.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.Instance | BindingFlags.NonPublic);
            // Same overwrite for the role provider, done separately because its type may hold the
            // field even when the membership provider's type does not, or the other way round.
            if (fieldInfo != null)
                fieldInfo.SetValue(Roles.Provider, eCommerceConnectionString);
        }
        /// <summary>
        /// Execute the SAP B1 service to retrieve modified users into the eCommerce site
        /// </summary>
        /// <returns></returns>
        public Response ImportUsersV3(DateTime? fromDate, XDocument xmlRequest)
        {
            // Success starts false. Each early return below sets it to true, because a job that is
            // disabled, not due or already running is reported as not run rather than as failed.
            Response response = new Response();
            response.Success = false;

            // Stays null until the try block creates it. The finally block sets counts on it, so
            // it must exist by then for the record update to work.
            DataExchange dataExchange = null;
            string strDataIn = string.Empty;
            string strDataOut = string.Empty;

            GetUsers3Type objGetUsers3Type = null;
            GetUsers3ResponseType objGetUsers3ResponseType = null;
            GetUsersISESType objGetUsersISESType = null;
            GetUsersISESResponseType objGetUsersISESResponseType = null;

            // Receives the Users3 rows after AutoMapper converts them to ISES rows. It stays empty
            // on the ISES path.
            List<GetUsersISESResponseTypeRow> responseRows = new List<GetUsersISESResponseTypeRow>();

            // Read from system configuration inside the try block. When it is IS or ES (trimmed,
            // any case), the ISES contract and the extra contact and email address fields are
            // used. BG enables the Authorize.Net helper. Any other value uses the Users3 contract.
            string apiOrderPrefix = "";

            // Replaced inside the try block by the configuration's stored timestamp, then raised
            // by any row whose ModifiedDate is later. It is handed to the final update as the new
            // high-water mark. If the configuration read fails it keeps this floor value.
            DateTime latestUpdateDateTime = new DateTime(1900, 1, 1);

            // Overall result of the run. It becomes true once a reply object is in hand. Four
            // things clear it again: any row whose save is not continued, any row exception, a
            // failed address cleanup, or any outer exception.
            bool success = false;

            // Collects a ManagementUser carrying only UserName for each row that SaveUserDetails
            // reported as added or updated, whether or not the save then committed. After the loop
            // these names select the users whose stored addresses are passed to the cleanup task.
            List<ManagementUser> listStockCodes = new List<ManagementUser>();
            // Counters for the summary and the DataExchange record. Rows that fail filling or roll
            // back an add count as failed adds. Rows with an empty name, a rolled-back update or
            // an exception count as failed updates.
            int intNumberOfAddedValues = 0;
            int intNumberOfUpdatedValues = 0;
            int intNumberOfFailed = 0;
            int intNumberOfFailedUpdates = 0;

            // MessageLog is shared state on the instance. It is cleared here and again after the
            // response has copied it, so each call reports only its own messages.
            MessageLog.Clear();
            //Check the servicelevel setiings in servieConfiguration
            ServiceConfiguration serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "SAPB1" && sc.ServiceName == "ImportUsersV3");
            // Only an enabled configuration with ServiceType SAPB1 (any case) and ServiceName
            // exactly ImportUsersV3 lets the job run. Without one, the call returns success having
            // done nothing and written no DataExchange.
            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("ImportUsersv3 Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("ImportUsersv3 Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            //Check the service trigger time settings
            bool isJobRunTime = GetCommonUtils().GetJobRunTime(serviceConfiguration);
            // GetJobRunTime decides from the configuration whether the schedule is due now. When
            // it is not, the call returns success and writes no record.
            if (!isJobRunTime)
            {
                response.Success = true;
                logger.Info("NotRun - ImportUsersv3 Not Due to run yet.");
                MessageLog.AppendLine("NotRun - ImportUsersv3 Not Due to run yet.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }


            //Check the dataexchange pendign status
            DataExchange dataExchangePending = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id &&
                                                                    d.Status == DataExchangeStatusType.Pending);

            // A Pending DataExchange for this configuration means another run is in progress. A
            // record stamped more than a day ago is treated as abandoned and deleted so this run
            // goes ahead; a newer one makes this call return success without running. For example,
            // a record stamped 30 hours ago is deleted, while one stamped 3 hours ago blocks the
            // run.
            if (dataExchangePending != null)
            {
                if (dataExchangePending.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    dataExchangeRepository.Delete(dataExchangePending);
                }
                else
                {
                    response.Success = true;
                    logger.Info("NotRun - ImportUsersv3 still running.");
                    MessageLog.AppendLine("NotRun - ImportUsersv3 still running.</br>");
                    response.Message = MessageLog.ToString();
                    return response;
                }
            }
            try
            {
                // Set the latest update datetime to the time of the service configuration
                latestUpdateDateTime = serviceConfiguration.LatestServiceUpdateDateTimeStamp;

                // A new DataExchange is initialised for ImportUsersV3/SAPB1, linked to the
                // configuration and saved before the SAP call. The record therefore exists while
                // the run is in progress, and the finally block completes it.
                dataExchange = new DataExchange();
                // Initalise repositories for ECommerce database access
                NORDEMEXDbContext context = GetNORDEMEXDbContext();
                // The DataExchange repository moves to a fresh context. From here on the record is
                // tracked apart from the constructor's context, until the finally block rebuilds
                // the repository again.
                dataExchangeRepository = new DataExchangeRepository(context);

                GetCommonUtils().InitializeDataExchange(dataExchange, "ImportUsersV3", "SAPB1");
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();

                // Get Service Reference
                NORDEMEXSapB1v1ServiceIntegation integationToSapB1 = GetSapServiceIntegration();
                ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient serviceReference = null;

                serviceReference = integationToSapB1.GetNORDEMEXServiceReference();

                // The prefix is read before the request is built because it decides which request
                // and reply types are used throughout the call.
                apiOrderPrefix = GetAPIOrderPrefix(systemConfigurationRepository);

                // Without a service reference the run skips both the request and the user loop,
                // and ends as a failure in the else branch.
                if (serviceReference != null)
                {
                    try
                    {
                        // Reset on every call so a window start left by an earlier call on the
                        // same instance is never reused.
                        _fromDateTime = new DateTime(1900, 1, 1);

                        // Use the last update date of the service configuration when no date is given
                        if (!fromDate.HasValue)
                        {
                            // Without an explicit date, the window starts at the stored last
                            // update of the ImportUsersV3/SAPB1 configuration. Only contacts
                            // changed since the last recorded run are then requested.
                            _fromDateTime = GetCommonUtils().GetLastUpdateDateServiceConfiguration("ImportUsersV3", "SAPB1");
                        }
                        else
                        {
                            _fromDateTime = fromDate.Value;
                        }

                        // Both request types carry the same two fields: the company code and the
                        // window start. The window start is written as year-month-day, 24-hour
                        // time and milliseconds, with invariant separators coming from the literal
                        // format.
                        if (apiOrderPrefix.Trim().ToUpper() == "IS" || apiOrderPrefix.Trim().ToUpper() == "ES")
                            objGetUsersISESType = new GetUsersISESType
                            {
                                UpdateDate = _fromDateTime.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                                Company = GetCompanyCode(systemConfigurationRepository)
                            };
                        else
                            objGetUsers3Type = new GetUsers3Type
                            {
                                UpdateDate = _fromDateTime.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                                Company = GetCompanyCode(systemConfigurationRepository)
                            };

                        // A supplied XML document replaces the SAP call. It is deserialized as the
                        // reply type of the chosen contract, so its root element must match that
                        // reply type. Otherwise XmlSerializer throws, and the general catch below
                        // logs a failed request.
                        if (xmlRequest != null)
                        {
                            if (apiOrderPrefix.Trim().ToUpper() == "IS" || apiOrderPrefix.Trim().ToUpper() == "ES")
                            {
                                objGetUsersISESResponseType = null;
                                var serializer = new XmlSerializer(typeof(GetUsersISESResponseType));
                                // The XDocument is turned into an XmlDocument, and its InnerXml
                                // serves as the text the serializer reads.
                                using (StringReader reader = new StringReader(xmlRequest.ToXmlDocument().InnerXml))
                                {
                                    objGetUsersISESResponseType = (GetUsersISESResponseType)serializer.Deserialize(reader);
                                }
                            }
                            else
                            {
                                objGetUsers3ResponseType = null;
                                var serializer = new XmlSerializer(typeof(GetUsers3ResponseType));
                                using (StringReader reader = new StringReader(xmlRequest.ToXmlDocument().InnerXml))
                                {
                                    objGetUsers3ResponseType = (GetUsers3ResponseType)serializer.Deserialize(reader);
                                }
                            }
                        }
                        else
                        {
                            // Call the SAP service
                            if (apiOrderPrefix.Trim().ToUpper() == "IS" || apiOrderPrefix.Trim().ToUpper() == "ES")
                                objGetUsersISESResponseType = serviceReference.ODSUKGetUsersISES(objGetUsersISESType);
                            else
                                objGetUsers3ResponseType = serviceReference.ODSUKGetUsers3(objGetUsers3Type);
                        }
                    }
                    catch (FaultException se)
                    {
                        // A SOAP fault marks the DataExchange as Error and keeps the fault message
                        // and reason as the outbound data. No reply object is set, so the code
                        // below takes the null-reply branch. The finally block leaves this text in
                        // place because it overwrites strDataOut only when a reply exists.
                        success = false;
                        strDataOut = "";
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + se.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + se.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + se.Message);
                        logger.Error("SOAP Message Reason : " + se.Reason?.ToString());
                        strDataOut = "SOAP Error Message : " + se.Message + " , SOAP Error Reason : " + se.Reason?.ToString();
                        dataExchange.Status = DataExchangeStatusType.Error;
                    }
                    catch (Exception ex)
                    {
                        // Any other failure while building the request, deserializing or calling
                        // is logged. Processing continues, and the reply checks below decide what
                        // happens next.
                        success = false;

                        logger.Error("Failed ZGetUsers request : ", ex);
                        MessageLog.AppendLine("<b style='color: red;'>Failed ZGetUsers request : " + ex + "</b></br>");
                    }

                    // This instance runs the chained ImportUserAddressV3 and ImportPricePointers
                    // calls after the user loop.
                    NORDEMEXSapB1v1Integration sapB1Integration = new NORDEMEXSapB1v1Integration(ECommerceConnectionString);

                    // The Users3 request is copied into the ISES request type so the finally block
                    // sees a non-null objGetUsersISESType and records the request.
                    // Mapper.Initialize replaces the static AutoMapper configuration, which is why
                    // each map is declared right before it is used.
                    if (objGetUsers3Type != null)
                    {
                        Mapper.Initialize(c => { c.CreateMap<GetUsers3Type, GetUsersISESType>(); });
                        objGetUsersISESType = Mapper.Map<GetUsers3Type, GetUsersISESType>(objGetUsers3Type);
                    }

                    // A Users3 reply is converted row by row into ISES rows and wrapped in a new
                    // ISES reply, so the loop below works on one type. AutoMapper fills members by
                    // matching names, so ISES members absent from the Users3 row are not set from
                    // it.
                    if (objGetUsers3ResponseType != null)
                    {
                        objGetUsersISESResponseType = new GetUsersISESResponseType();
                        Mapper.Initialize(c => { c.CreateMap<GetUsers3ResponseTypeRow, GetUsersISESResponseTypeRow>(); });
                        responseRows = Mapper.Map<List<GetUsers3ResponseTypeRow>, List<GetUsersISESResponseTypeRow>>((objGetUsers3ResponseType.GetUsers3Result).ToList());
                        objGetUsersISESResponseType.GetUsersISESResult = responseRows.ToArray();
                    }

                    // A reply object, from either contract, sets success to true. From here on
                    // rows can only clear it.
                    if (objGetUsersISESResponseType != null)
                    {
                        m_usersResponseTypeISES = (objGetUsersISESResponseType).GetUsersISESResult;
                        success = true;
                        // Postcode lookup and email settings are read once per run, before the
                        // per-row contexts are opened.
                        ZiptasticAPI ziptasticAPI = GetZiptasticAPIConfiguration(systemConfigurationRepository);
                        EmailSettings emailSettings = GetEmailSettings(systemConfigurationRepository);

                        // Each row gets its own context, repositories and transaction. A failure
                        // on one row is rolled back or left uncommitted, and it does not undo rows
                        // already committed.
                        foreach (GetUsersISESResponseTypeRow responseRow in objGetUsersISESResponseType.GetUsersISESResult)
                        {
                            using (NORDEMEXDbContext ctx = GetNORDEMEXDbContext())
                            {
                                // Every repository used by the fill methods and by SaveUserDetails
                                // is rebuilt on the row's context. Their changes then go into this
                                // row's single SaveChanges and transaction.
                                userRepository = new UserRepository(ctx);
                                currencyRepository = new CurrencyRepository(ctx);
                                countryRepository = new CountryRepository(ctx);
                                postcodedeldayRepository = new PostCodeDelDayRepository(ctx);
                                userAddressRepository = new UserAddressRepository(ctx);
                                eCommerceControlRepository = new ECommerceControlRepository(ctx);
                                customerTypeLinkRepository = new CustomerTypeLinkRepository(ctx);
                                customerTypeRepository = new CustomerTypeRepository(ctx);
                                allPaymentMethodRepository = new AllPaymentMethodRepository(ctx);
                                paymentProfileBOLineRepository = new PaymentProfileBOLineRepository(ctx);
                                paymentProfileBORepository = new PaymentProfileBORepository(ctx);
                                repLinkRepository = new RepLinkRepository(ctx);
                                accountRepository = new AccountRepository(ctx);
                                notesRepository = new NotesRepository(ctx);
                                webContentRepository = new WebContentRepository(ctx);
                                companyDetailRepository = new CompanyDetailRepository(ctx);
                                communicationRepository = new CommunicationRepository(ctx);

                                systemConfigurationRepository = new SystemConfigurationRepository(ctx); 

                                // Entity Framework's entity validation is switched off for this
                                // context, so SaveChanges writes without running it first.
                                ctx.Configuration.ValidateOnSaveEnabled = false;

                                // Reloaded on the row context for each row. Its
                                // CustomerDefaultVisibilityGroupId selects the default visibility
                                // group that SaveUserDetails receives.
                                ecommerceControl = eCommerceControlRepository.Query.FirstOrDefault();
                                CustomerType webdefaultVisibility = customerTypeRepository.Query.FirstOrDefault(ct => ct.Id == ecommerceControl.CustomerDefaultVisibilityGroupId);
                                AuthorizeNetHelper authorizeNetHelper = null;

                                // Only the BG prefix builds an AuthorizeNetHelper, and only when a
                                // Card Payments / Authorize.Net / AuthorizeNetPayment row has all
                                // three columns filled: login id, transaction key and mode, each
                                // trimmed. In every other case null is passed to SaveUserDetails.
                                if (!string.IsNullOrEmpty(apiOrderPrefix) && apiOrderPrefix.Trim().ToUpper() == "BG")
                                {
                                    SystemConfiguration authorizeNetConfig;
                                    authorizeNetConfig = systemConfigurationRepository.Query.Where(x => x.MainCategory ==  "Card Payments" && x.SubCategory == "Authorize.Net" && x.SystemConfigType == "AuthorizeNetPayment" && !string.IsNullOrEmpty(x.SystemConfigColumn1) && !string.IsNullOrEmpty(x.SystemConfigColumn2) && !string.IsNullOrEmpty(x.SystemConfigColumn3)).FirstOrDefault();
                                    if (authorizeNetConfig != null)
                                    {
                                        AuthorizeNetPaymentConfig authorizeNetPaymentConfig = new AuthorizeNetPaymentConfig()
                                        {
                                            LoginId = authorizeNetConfig.SystemConfigColumn1.Trim(),
                                            TransactionKey = authorizeNetConfig.SystemConfigColumn2.Trim(),
                                            Mode = authorizeNetConfig.SystemConfigColumn3.Trim()
                                        };
                                        authorizeNetHelper = new AuthorizeNetHelper(authorizeNetPaymentConfig);
                                    }
                                }
                                // The row's Name is overwritten with its E_MailL value. The email
                                // address therefore becomes the name that is checked for
                                // emptiness, copied to UserName, and used after the loop to match
                                // stored users.
                                responseRow.Name = responseRow.E_MailL;
                                // dataFilling records whether FillUserData built the user, and
                                // toSave records whether SaveUserDetails allowed the commit.
                                bool dataFilling = false;
                                bool toSave = false;


                                try
                                {
                                    ManagementUser user = null;
                                    // Check if the required Name field is present
                                    if (!string.IsNullOrEmpty(responseRow.Name))
                                    {
                                        // The transaction wraps the fill lookups and the save.
                                        // Leaving the using block without Commit disposes it
                                        // without committing. That happens on a fill failure, on a
                                        // result that is neither added nor updated, or on an
                                        // exception.
                                        using (DbContextTransaction transaction = ctx.Database.BeginTransaction())
                                        {

                                            user = new ManagementUser();

                                            // The ManagementUser is built fresh for each row. If
                                            // filling fails, SaveUserDetails is never called for
                                            // the row.
                                            dataFilling = FillUserData(user, responseRow, ziptasticAPI, apiOrderPrefix);

                                            if (dataFilling)
                                            {
                                                // A UserSave is created per row from the connection
                                                // string. It receives the row-context repositories
                                                // as arguments.
                                                UserSave userSave = new UserSave(ECommerceConnectionString); // for save user details

                                                string logString = string.Empty;

                                                // SaveUserDetails gets the user, the default
                                                // visibility group, the row repositories and the
                                                // payment helper. It reports through SaveResult
                                                // whether the user was added or updated and whether
                                                // to continue (bContinue), and it writes any
                                                // messages into logString.
                                                CommonClasses.SaveResult saveResult = userSave.SaveUserDetails(user, true, true, webdefaultVisibility,
                                                                    userRepository, customerTypeLinkRepository, allPaymentMethodRepository,
                                                                    paymentProfileBOLineRepository, paymentProfileBORepository, repLinkRepository, accountRepository,
                                                                    notesRepository, customerTypeRepository, systemConfigurationRepository, authorizeNetHelper, ref logString);
                                                // Whatever SaveUserDetails wrote is logged at error
                                                // level and added to the message log. The local is
                                                // then emptied.
                                                if (!string.IsNullOrEmpty(logString))
                                                {
                                                    MessageLog.AppendLine(logString);
                                                    logger.Error(logString);
                                                    logString = "";
                                                }

                                                // bContinue decides between commit and rollback in
                                                // both the added and the updated branch.
                                                toSave = saveResult.bContinue;
                                                if (saveResult.bAddedValue)
                                                {
                                                    // The name is collected before the commit decision,
                                                    // so a rolled-back add still takes part in the
                                                    // address cleanup after the loop.
                                                    listStockCodes.Add(new ManagementUser() { UserName = responseRow.Name });
                                                    if (toSave)
                                                    {
                                                        // SaveChanges writes the tracked changes inside the
                                                        // transaction, and Commit then makes them final. The
                                                        // welcome email is only considered after the commit.
                                                        ctx.SaveChanges();
                                                        transaction.Commit();

                                                        intNumberOfAddedValues++;
                                                        bool isSendWelcomEmail = false;

                                                        // User type R uses the B2C new-user email setting,
                                                        // and any other non-empty flag uses the B2B setting.
                                                        // An empty or null flag sends no email. For example,
                                                        // flag C with B2B sending switched on sends the
                                                        // registration email.
                                                        if (!string.IsNullOrEmpty(user.UserTypeFlag))
                                                        {
                                                            if (user.UserTypeFlag == "R")
                                                                isSendWelcomEmail = emailSettings.B2C_SendNewUserEmail;
                                                            else
                                                                isSendWelcomEmail = emailSettings.B2B_SendNewUserEmail;
                                                        }
                                                        if (isSendWelcomEmail)
                                                            GetCommonUtils().SendRegistrationEmail(user, webContentRepository, companyDetailRepository, communicationRepository);
                                                    }
                                                    else
                                                    {
                                                        // The rollback discards every change this row made
                                                        // through the row context, including any made by
                                                        // SaveUserDetails.
                                                        transaction.Rollback();
                                                        MessageLog.AppendLine("<b style='color: red;'>Failed to add new user :" + responseRow.E_MailL + "</b><br>");
                                                        logger.Info("Failed to add new user :" + responseRow.E_MailL);
                                                        intNumberOfFailed++;
                                                    }
                                                }
                                                else if (saveResult.bUpdatedValue)
                                                {
                                                    // Updated users are collected the same way as added
                                                    // ones, so they also reach the address cleanup.
                                                    listStockCodes.Add(new ManagementUser() { UserName = responseRow.Name });

                                                    if (toSave)
                                                    {
                                                        // An update commits like an add but sends no email.
                                                        ctx.SaveChanges();
                                                        transaction.Commit();
                                                        intNumberOfUpdatedValues++;
                                                    }
                                                    else
                                                    {
                                                        transaction.Rollback();
                                                        MessageLog.AppendLine("<b style='color: red;'>Failed to Update User :" + responseRow.E_MailL + "</b><br>");
                                                        logger.Info("Failed to Update User :" + responseRow.E_MailL);
                                                        intNumberOfFailedUpdates++;
                                                    }
                                                }
                                                // When SaveResult reports neither added nor updated,
                                                // toSave still takes bContinue, no commit happens,
                                                // and no counter moves. Any false toSave clears the
                                                // run's success.
                                                success &= toSave;
                                                //if any one user's update fails to save DB we are setting status as incomplete and we are not updating last success import.
                                            }
                                            else
                                            {
                                                // A fill failure counts as a failed add. The
                                                // detailed reason was already written by the fill
                                                // method that failed.
                                                logger.Error("Failed to fill userdetails data : " + responseRow.E_MailL);
                                                MessageLog.AppendLine("<b style='color: red;'>Failed to fill userdetails data : " + responseRow.E_MailL + "</b><br>");
                                                intNumberOfFailed++;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The Name field is required
                                        intNumberOfFailedUpdates++;
                                        MessageLog.AppendLine("<b style='color: red;'>Failed to add new user. The user name field is empty/blank : " + responseRow.E_MailL + "</b><br>");
                                        logger.Error("Failed to add new user. The user name field is empty/blank : " + responseRow.E_MailL);
                                    }
                                    // Record the latest modification date of this set
                                    DateTime modifiedDate;
                                    // The date is parsed with the current culture. Every row that
                                    // gets here takes part, including rows that failed to fill or
                                    // save, so their dates can still raise the high-water mark.
                                    if (!string.IsNullOrEmpty(responseRow.ModifiedDate) && DateTime.TryParse(responseRow.ModifiedDate, out modifiedDate) && modifiedDate > latestUpdateDateTime)
                                    {
                                        // Only a later date replaces the value, so the date kept is
                                        // the latest one. A row whose date does not parse leaves it
                                        // unchanged.
                                        latestUpdateDateTime = modifiedDate;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Any exception in the row counts as a failed update and
                                    // clears success. The using blocks dispose the transaction
                                    // without committing and dispose the context.
                                    intNumberOfFailedUpdates++;

                                    success = false;
                                    MessageLog.AppendLine("<b style='color: red;'>Failed to add/update User : " + responseRow.E_MailL + " Exception : " + ex + "</b><br>");
                                    logger.Error("Failed to add/update User " + responseRow.E_MailL + " Exception : " + ex);
                                }
                            }
                        }
                        // After the loop, a fresh context backs the user and address repositories,
                        // so the lookups below see the rows committed by the per-row contexts.
                        context = GetNORDEMEXDbContext();
                        userAddressRepository = new UserAddressRepository(context);
                        userRepository = new UserRepository(context);
                        var updatedUserNames = listStockCodes.Select(s => s.UserName.Trim().ToLower()).ToArray();
                        // A user matches only when its stored name, trimmed and lower-cased,
                        // equals the imported name, also trimmed and lower-cased.
                        var nordemexUpdatedUsers = userRepository.Query.Where(x => !string.IsNullOrEmpty(x.UserName) && updatedUserNames.Contains(x.UserName.Trim().ToLower()));

                        // Update the addresses of the imported users
                        var userAddressToCleanup = userAddressRepository.Query.Where(x => x.User != null && nordemexUpdatedUsers.Any(z => z.Id == x.UserId))
                            .Select(c => c.Id.ToString())
                            .Distinct()
                            .ToList();
                        // The address query builds on the user query and yields distinct address
                        // ids as strings. Only when at least one exists are they passed to
                        // UpdateUserAddress. A failure there adds its message and clears success,
                        // but the chained imports still run.
                        if (userAddressToCleanup.Any())
                        {
                            NORDEMEXTasksIntegration tasksIntegration = GetNORDEMEXTasksIntegration(ECommerceConnectionString);
                            Response updateUserAddressResponse = tasksIntegration.UpdateUserAddress(userAddressToCleanup);
                            if (updateUserAddressResponse.Success)
                                    MessageLog.AppendLine(updateUserAddressResponse.Message);
                            else
                            {
                                MessageLog.AppendLine(updateUserAddressResponse.Message);
                                success = false;
                            }

                        }

                        // ImportUserAddressV3 runs with the same window start as the user import
                        // and no XML. Its result only adds a message and does not change success.
                        MessageLog.AppendLine("<b style='color: green;'>Started ImportUserAddressV3 from Date : " + _fromDateTime.ToString() + ".</b></br>");
                        NORDEMEXSapB1v1Integration.ImportUserAddressISESResponse importUserAddressResponse = sapB1Integration.ImportUserAddressV3(_fromDateTime, null);
                        if (importUserAddressResponse != null)
                        {
                            if (importUserAddressResponse.SapResult != null)
                                MessageLog.AppendLine("<b style='color: green;'>Successfully completed ImportUserAddressV3 with " + importUserAddressResponse.SapResult.Count().ToString() + " addresses.</b></br>");
                            else
                                MessageLog.AppendLine("<b style='color: green;'>ImportUserAddressV3 Response : " + importUserAddressResponse.Message + ".</b></br>");
                        }

                        // ImportPricePointers runs with null arguments and false. Its outcome is
                        // only reported in the log and does not affect success.
                        MessageLog.AppendLine("<b style='color: green;'>Started ImportPricePointers.</b></br>");
                        NORDEMEXSapB1v1Integration.GetPricePointersResponseTypeRowResponse importPricePointersResponse = sapB1Integration.ImportPricePointers(null, null, false);
                        if (importPricePointersResponse != null)
                        {
                            if (importPricePointersResponse.SapResult != null)
                                MessageLog.AppendLine("<b style='color: green;'>Completed running ImportPricePointers.</b></br>");
                            else
                                MessageLog.AppendLine("<b style='color: green;'>ImportPricePointers Response : " + importPricePointersResponse.Message + ".</b></br>");
                        }
                    }
                    else
                    {
                        // A null reply, from a fault, a failed call or an XML with no content,
                        // fails the run without touching any user.
                        success = false;
                        MessageLog.AppendLine("<b style='color: red;'>Failed ImportUsers request. Reply is null. </b><br>");
                        logger.Error("Failed ImportUsers request. Reply is null.");
                    }
                }
                else
                {
                    success = false;
                    MessageLog.AppendLine("<b style='color: red;'>Failed to get the sap Service Reference. Please contact the administrator.</b><br>");
                    logger.Error("Failed to get the sap Service Reference. Please contact the administrator");
                }
            }
            catch (Exception ex)
            {
                // Anything thrown outside the per-row try lands here. That includes the
                // DataExchange save, the service lookup, the Users3 mapping and the post-loop
                // cleanup.
                success = false;
                MessageLog.AppendLine("<b style='color: red;'> " + ex + "</b><br>");
                logger.Error("Exception :  " + ex);
            }
            finally
            {
                //Update the dataexchange table with the file details
                NORDEMEXDbContext context = GetNORDEMEXDbContext();
                // The finally block builds new repositories on a fresh context, so the record
                // update does not depend on the state of any context used above.
                dataExchangeRepository = new DataExchangeRepository(context);
                dataExchangeAuditRepository = new DataExchangeAuditRepository(context);
                serviceConfigurationRepository = new ServiceConfigurationRepository(context);
                dataExchangeMessageRepository = new DataExchangeMessageRepository(context);
                systemConfigurationRepository = new SystemConfigurationRepository(context);


                string messageString = string.Empty;

                // The summary is HTML, with green for successes and red for failures, matching the
                // rest of the message log.
                messageString += "------ Summary -------<br>";
                messageString += string.Format(("<b style='color: green;'>Number of new users imported : {0}</b><br>"), intNumberOfAddedValues);
                messageString += string.Format(("<b style='color: red;'>Number of new users failed to be imported : {0}</b><br>"), intNumberOfFailed);
                messageString += string.Format(("<b style='color: green;'>Number of users updated : {0}</b><br>"), intNumberOfUpdatedValues);
                messageString += string.Format(("<b style='color: red;'>Number of users failed to be updated : {0}</b><br>"), intNumberOfFailedUpdates);


                // The closing hint is appended after MessageLog has taken the summary, so only
                // SummaryMessage carries it.
                MessageLog.AppendLine(messageString);
                messageString += "Please check data exchange records for more details.<br>";

                response.SummaryMessage = messageString;

                CommonUtils commonHelper = GetCommonUtils();

                // The request is recorded only when objGetUsersISESType is set, which is true for
                // IS and ES or after the Users3 request was mapped. The object serialized is the
                // typed request of the chosen contract.
                if (objGetUsersISESType != null)
                {
                    if (apiOrderPrefix.Trim().ToUpper() == "IS" || apiOrderPrefix.Trim().ToUpper() == "ES")
                        strDataIn = commonHelper.ObjectToXmlString(objGetUsersISESType);
                    else
                        strDataIn = commonHelper.ObjectToXmlString(objGetUsers3Type);
                }

                // The reply is recorded the same way. When there is no reply, strDataOut keeps the
                // SOAP fault text or stays empty.
                if (objGetUsersISESResponseType != null)
                {
                    if (apiOrderPrefix.Trim().ToUpper() == "IS" || apiOrderPrefix.Trim().ToUpper() == "ES")
                        strDataOut = commonHelper.ObjectToXmlString(objGetUsersISESResponseType);
                    else
                        strDataOut = commonHelper.ObjectToXmlString(objGetUsers3ResponseType);
                }
                //do the database updates in a saperate try catch block
                //because in the previous try catch we have a transaction and at catch block were transaction is rolbacked
                try
                {
                    // The counts go onto the DataExchange. Deleted is always 0, and Failed is the
                    // sum of failed adds and failed updates. For example, 2 failed adds and 3
                    // failed updates store 5.
                    dataExchange.Added = intNumberOfAddedValues;
                    dataExchange.Updated = intNumberOfUpdatedValues;
                    dataExchange.Deleted = 0;
                    dataExchange.Failed = intNumberOfFailed + intNumberOfFailedUpdates;

                    // The log text is passed by reference as a separate string. If
                    // UpdateSystemConfigurationAndDataExchange changes it, the whole returned text
                    // is appended to MessageLog.
                    string tempMessageLog = MessageLog.ToString();
                    // The run's success flag, both XML strings, the high-water date and the
                    // DataExchange are handed over together with the repositories built on the
                    // fresh context.
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(success, serviceConfiguration, strDataIn,
                        strDataOut, startDate, latestUpdateDateTime, dataExchange,
                        ref tempMessageLog, dataExchangeRepository, dataExchangeAuditRepository,
                        serviceConfigurationRepository, dataExchangeMessageRepository, systemConfigurationRepository, true);

                    if (MessageLog.ToString() != tempMessageLog)
                        MessageLog.AppendLine(tempMessageLog);
                }
                catch (System.Data.Entity.Core.EntityException ex)
                {
                    // Only EntityException is handled here. Its text goes into the message log
                    // that becomes the response message.
                    logger.Error("Database operation failed : " + ex);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + ex + "</b></br>");
                    response.Success = false;
                }

                // The response takes the run's success flag and the full log. The shared log is
                // then cleared, ready for the next call on this instance.
                response.Success = success;
                response.Message = MessageLog.ToString();

                MessageLog.Clear();
            }
            return response;
        }

        /// <summary>
        /// Runs three fill steps in order and stops at the first that returns false: currency and
        /// country, then basic fields, then addresses. The order matters because
        /// FillInAddressInformation finds the stored user by user.BOUserId, which
        /// FillInBasicUserInformation sets.
        /// </summary>
        private bool FillUserData(ManagementUser user, GetUsersISESResponseTypeRow sapUser, ZiptasticAPI ziptasticAPI, string apiOrderPrefix)
        {
            bool dataFilling = false;

            dataFilling = FillInCurrencyAndCountryInformation(user, sapUser);

            if (dataFilling)
            {
                dataFilling = FillInBasicUserInformation(user, sapUser);
            }
            if (dataFilling)
            {
                dataFilling = FillInAddressInformation(user, sapUser, ziptasticAPI, apiOrderPrefix);
            }

            return dataFilling;
        }

        /// <summary>
        /// Copies the SAP row into the ManagementUser, trimming most text fields. It returns false
        /// when the password is missing or too short, or when any step throws, such as a CntctCode
        /// that is not an integer. The reason is written to the message log.
        /// </summary>
        private bool FillInBasicUserInformation(ManagementUser user, GetUsersISESResponseTypeRow sapUser)
        {
            bool dataFilling = false;
            try
            {
                // A null CntctCode converts to 0. Text that is not an integer throws, and the row
                // fails filling.
                Int32 intContactCode = Convert.ToInt32(sapUser.CntctCode);

                if (sapUser.Name != null)
                    user.UserName = sapUser.Name.Trim();

                string strName = string.Empty;

                // With FirstName " Ann " and LastName " Lee " the full name is "Ann Lee". With
                // only a first name, the final Trim leaves "Ann". With only a last name it is
                // "Lee", and with neither it is empty.
                if (sapUser.FirstName != null)
                {
                    strName = sapUser.FirstName.Trim() + " " + (sapUser.LastName != null ? sapUser.LastName.Trim() : string.Empty);
                }
                else
                {
                    if (sapUser.LastName != null)
                        strName = sapUser.LastName.Trim();
                }
                user.UserFullName = strName.Trim();
                user.BOUserId = intContactCode;

                if (sapUser.E_MailL != null)
                    user.UserEmailAddress = sapUser.E_MailL.Trim();

                if (sapUser.CardName != null)
                    user.UserCompanyName = sapUser.CardName.Trim();

                if (sapUser.GroupNum != null)
                    user.PaymentType = sapUser.GroupNum.Trim();

                if (sapUser.PaymentGroupCode != null)
                    user.PaymentGroupCode = sapUser.PaymentGroupCode.Trim();
                if (sapUser.Password != null)
                {
                    // The length is checked on the untrimmed password, and the trimmed value is
                    // stored. For example, " abcde" passes with 6 characters and is stored as
                    // "abcde".
                    if (sapUser.Password.Length < 6)
                    {
                        MessageLog.AppendLine("<b style='color: red;'>Failed to fill basic User information. password must be altleast 6 characters.</b></br>");
                        return false;
                    }
                    user.UserPassword = sapUser.Password.Trim();
                }
                else
                {
                    MessageLog.AppendLine("<b style='color: red;'>Failed to fill basic User information. passwordcan not be empty.</b></br>");
                    return false;
                }

                if (sapUser.CmpPrivate != null)
                    user.UserTypeFlag = sapUser.CmpPrivate.Trim();

                if (sapUser.Tel1 != null)
                    user.UserTelephone = sapUser.Tel1.Trim();

                // A RevFixSum that is null or not a number leaves ShippingCharge at 0. TryParse
                // reads it with the current culture.
                decimal decRevfiexsum = new decimal();
                decimal.TryParse(sapUser.RevFixSum, out decRevfiexsum);
                user.ListName = sapUser.ListName;
                user.ShippingCharge = decRevfiexsum;
                // FirstName and LastName are copied untrimmed, unlike the trimmed full name built
                // above.
                user.FirstName = sapUser.FirstName;
                user.LastName = sapUser.LastName;
                // Imported users always get FreeDeliveryFlag N, whatever they had before.
                user.FreeDeliveryFlag = "N";

                // Active Y in any case gives InActive N, and any other non-null value gives Y. A
                // null Active leaves InActive unset.
                if (sapUser.Active != null)
                    user.InActive = sapUser.Active.ToUpper() == "Y" ? "N" : "Y";

                // A new Account carrying only the card code and card name is attached to the user
                // and passed to SaveUserDetails with it.
                Account newAccount = new Account();
                newAccount.AccountCode = sapUser.CardCode;
                newAccount.AccountName = sapUser.CardName;
                user.Account = newAccount;

                // The rep, visibility and group values are copied as received, with no trimming or
                // null checks.
                user.RepCode = sapUser.RepCode;
                user.RepName = sapUser.RepName;
                user.Visibility = sapUser.U_ecomVisibility;

                user.GroupCode = sapUser.GroupCode;
                user.GroupName = sapUser.GroupName;

                dataFilling = true;
            }
            catch (Exception ex)
            {

                MessageLog.AppendLine("<b style='color: red;'>Failed to insert basic User information. " + ex + "</b></br>");
            }
            return dataFilling;
        }

        /// <summary>
        /// Resolves the row's currency by ISO code and its residence country by two-letter ISO
        /// code, both case-insensitively. When a value is missing or unknown, it falls back to the
        /// ECommerceControl currency or country and logs a message. ecommerceControl must already
        /// be loaded for the row; any exception makes the method return false.
        /// </summary>
        private bool FillInCurrencyAndCountryInformation(ManagementUser user, GetUsersISESResponseTypeRow sapUser)
        {
            bool dataFilling = false;
            NORDEMEX.eCommerce.Domain.Entities.Currency currency;
            Country country;

            try
            {
                currency = new NORDEMEX.eCommerce.Domain.Entities.Currency();
                if (sapUser.Currency != null)
                {
                    // The match ignores case and the incoming value's surrounding spaces. For
                    // example, "usd " matches a stored "USD".
                    currency = currencyRepository.Query.FirstOrDefault(c => c.ISOCurrencyCode.ToUpper() == sapUser.Currency.Trim().ToUpper());
                    if (currency == null)
                    {
                        MessageLog.AppendLine("<b style='color: red;'>Currency " + sapUser.Currency + " not supported : Use default currency</b></br>");
                        currency = ecommerceControl.Currency;
                    }

                    user.Currency = currency;
                    user.CurrencyId = currency.Id;
                }
                else
                {
                    MessageLog.AppendLine("<b style='color: red;'>Currency " + sapUser.Currency + " not supported : Use default currency.</b></br>");
                    currency = ecommerceControl.Currency;
                    user.Currency = currency;
                    user.CurrencyId = currency.Id;
                }

                country = new Country();
                // country starts as a new Country with Id 0. An empty ResidCntry therefore reaches
                // the default branch just as an unmatched code does.
                if (!string.IsNullOrEmpty(sapUser.ResidCntry))
                {
                    country = countryRepository.Query.FirstOrDefault(c => !string.IsNullOrEmpty(c.ISOCountryCode2) && c.ISOCountryCode2.ToUpper().Trim() == sapUser.ResidCntry.ToUpper().Trim());
                }

                if (country == null || country.Id == 0)
                {
                    MessageLog.AppendLine("<b style='color: red;'>Country " + sapUser.ResidCntry + " not supported : Use default country : " + ecommerceControl.Country.ISOCountryCode2 + "</b></br>");
                    country = ecommerceControl.Country;
                }

                user.Country = country;
                user.CountryId = country.Id;

                if (currency != null && country != null)
                {
                    dataFilling = true;
                }
            }
            catch (Exception ex)
            {
                MessageLog.AppendLine("<b style='color: red;'>Failed to identify Currency and Country information." + ex + "</b></br>");
            }

            return dataFilling;
        }

        /// <summary>
        /// Builds the billing (Default) and shipping (ShipTo) addresses. When a stored user with
        /// the same BOUserId exists, its stored addresses are reused and updated in place rather
        /// than added again. Both addresses must be built for the method to return true, but the
        /// list keeps whichever ones succeeded.
        /// </summary>
        private bool FillInAddressInformation(ManagementUser user, GetUsersISESResponseTypeRow sapUser, ZiptasticAPI ziptasticAPI, string apiOrderPrefix)
        {
            bool fillIn = false;
            try
            {
                List<UserAddress> userAddresses = new List<UserAddress>();
                User userAddress = new User();
                // The stored user is found by BOUserId, which was taken from the SAP contact code.
                // If there is none, addresses are looked up with UserId 0.
                userAddress = userRepository.Query.FirstOrDefault(u => u.BOUserId == user.BOUserId);
                int intContactCode;
                if (userAddress == null)
                    intContactCode = 0;
                else
                    intContactCode = userAddress.Id;


                UserAddress addrDefault = null;
                IQueryable<NORDEMEX.eCommerce.Domain.Entities.UserAddress> userAddressall = userAddressRepository.Query.Where(b => b.UserId == intContactCode);

                // The DeliveryCode values Default and ShipTo, set by ConstructAddressDetails on
                // success, are how the stored addresses are found again on later imports.
                addrDefault = userAddressall.Where(b => b.DeliveryCode == "Default").FirstOrDefault();
                if (addrDefault == null)
                    addrDefault = new UserAddress();
                bool dataFillDefault = ConstructAddressDetails(sapUser, addrDefault, ziptasticAPI, apiOrderPrefix);

                UserAddress addrShipping = null;
                addrShipping = userAddressall.Where(b => b.DeliveryCode == "ShipTo").FirstOrDefault();
                if (addrShipping == null)
                    addrShipping = new UserAddress();
                // The ShipTo address is built even when the Default one failed, so messages for
                // both appear in the log.
                bool dataFillShipTo = ConstructAddressDetails(sapUser, addrShipping, ziptasticAPI, apiOrderPrefix, "ShipTo");

                if (dataFillDefault == true)
                    userAddresses.Add(addrDefault);

                if (dataFillShipTo == true)
                    userAddresses.Add(addrShipping);

                // UserAddresses is assigned only when at least one address was built. Otherwise
                // the user keeps whatever the property already held.
                if (userAddresses.Count() > 0)
                    user.UserAddresses = userAddresses;
                else
                {
                    MessageLog.AppendLine("<b style='color: red;'>No Address information found" + dataFillShipTo + "</b></br>");
                    fillIn = false;
                }

                // For example, if the Default address was built but ShipTo failed, the result is
                // false, even though user.UserAddresses already holds the Default address.
                fillIn = dataFillShipTo & dataFillDefault;   //that means  need 2 addreess if any of  dataFillDefault or dataFillShipTo fails then makesure fill in false.

            }
            catch (Exception ex)
            {
                MessageLog.AppendLine("<b style='color: red;'>Failed to identify Billing/Shipping address. " + ex + "</b></br>");
            }
            return fillIn;
        }
        /// <summary>
        /// Fills one UserAddress from the row's Bill-To or Ship-To fields, chosen by addType. It
        /// then attaches a delivery calendar by postcode and a country, and runs the non-UK
        /// postcode validation when the postcode is new or changed. It returns false for an unknown
        /// addType, a missing calendar, failed validation or an exception. Only a successful run
        /// sets DeliveryCode and the timestamp.
        /// </summary>
        private bool ConstructAddressDetails(GetUsersISESResponseTypeRow sapUser, UserAddress address, ZiptasticAPI ziptasticAPI, string apiOrderPrefix, string addType = "Default")
        {
            bool res = false;
            try
            {
                string Add1 = string.Empty;
                string Add2 = string.Empty;
                string Add3 = string.Empty;
                string Add4 = string.Empty;
                string Add5 = string.Empty;
                string strPostCode = string.Empty;
                string strCountry = string.Empty;
                string DefaultShipTo = string.Empty;
                string strLocationId = string.Empty;
                string shiptoCompany = string.Empty;
                string shiptoContact = string.Empty;
                string shiptoTelephone = string.Empty;
                string shiptoEmailAddress = string.Empty;

                if (addType == "Default")
                {
                    if (sapUser.BillToStreet != null)
                        Add1 = sapUser.BillToStreet.Trim();     //*BillToStreetNo
                    if (sapUser.BillToBlock != null)
                        Add2 = sapUser.BillToBlock.Trim();      //*Block
                    if (sapUser.BillToBuilding != null)
                        Add3 = sapUser.BillToBuilding.Trim();   //*BillToBuilding
                    if (sapUser.BillToCity != null)
                        Add4 = sapUser.BillToCity.Trim();       //*BillToCity
                    if (sapUser.BillToCounty != null)
                        Add5 = sapUser.BillToCounty.Trim();     //*BillToCounty
                    if (sapUser.BillToZipCode != null)
                        strPostCode = sapUser.BillToZipCode.Trim(); //*BillToZipCode
                    if (sapUser.BillToCountry != null)
                        strCountry = sapUser.BillToCountry.Trim();  //*BillToCountry
                    if (sapUser.BillToAddId != null)
                        strLocationId = sapUser.BillToAddId.Trim(); //*BillToAddrId
                    // Bill-to contact, telephone and email are read only for IS and ES, and other
                    // prefixes leave them empty. They are written into the ShipTo contact fields
                    // below whatever the prefix.
                    if (apiOrderPrefix.Trim().ToUpper() == "IS" || apiOrderPrefix.Trim().ToUpper() == "ES")
                    {
                        if (sapUser.BillToContact != null)
                            shiptoContact = sapUser.BillToContact.Trim();   //*BillToContact
                        if (sapUser.BillToTelephone != null)
                            shiptoTelephone = sapUser.BillToTelephone.Trim();   //*BillToTelephone
                        if (sapUser.BillToEmailAddress != null)
                            shiptoEmailAddress = sapUser.BillToEmailAddress.Trim();    //*BillToEmailAddress
                    }
                    // DefaultShipTo is N for the billing address and Y for the shipping address.
                    DefaultShipTo = "N";
                }
                else if (addType == "ShipTo")
                {
                    if (sapUser.ShipToStreet != null)
                        Add1 = sapUser.ShipToStreet.Trim();     //*ShipToStreetNo
                    if (sapUser.ShipToBlock != null)
                        Add2 = sapUser.ShipToBlock.Trim();      //*Block
                    if (sapUser.ShipToBuilding != null)
                        Add3 = sapUser.ShipToBuilding.Trim();   //*ShipToBuilding
                    if (sapUser.ShipToCity != null)
                        Add4 = sapUser.ShipToCity.Trim();       //*ShipToCity
                    if (sapUser.ShipToCounty != null)
                        Add5 = sapUser.ShipToCounty.Trim();     //*ShipToCounty
                    if (sapUser.ShipToZipCode != null)
                        strPostCode = sapUser.ShipToZipCode.Trim(); //*ShipToZipCode
                    if (sapUser.ShipToCountry != null)
                        strCountry = sapUser.ShipToCountry.Trim();  //*ShipToCountry
                    if (sapUser.ShipToAddId != null)
                        strLocationId = sapUser.ShipToAddId.Trim(); //*ShipToAddrId
                    // Ship-to company, contact and telephone are read for every prefix. Only the
                    // email depends on IS or ES.
                    if (sapUser.ShipToCompany != null)
                        shiptoCompany = sapUser.ShipToCompany.Trim();           //*ShipToCompany
                    if (sapUser.ShipToContact != null)
                        shiptoContact = sapUser.ShipToContact.Trim();           //*ShipToContact
                    if (sapUser.ShipToTelephone != null)
                        shiptoTelephone = sapUser.ShipToTelephone.Trim();       //*ShipToTelephone
                    if (apiOrderPrefix.Trim().ToUpper() == "IS" || apiOrderPrefix.Trim().ToUpper() == "ES")
                    {
                        if (sapUser.ShipToEmailAddress != null)
                            shiptoEmailAddress = sapUser.ShipToEmailAddress.Trim();     //*ShipToEmailAddress
                    }
                    DefaultShipTo = "Y";
                }
                else
                {
                    MessageLog.AppendLine("<b style='color: red;'>Unknown address type.</b></br>");
                    return res;
                }

                // The stored postcode is compared before it is overwritten. If it is equal
                // ignoring case and surrounding spaces, the postcode is unchanged and the external
                // validation is skipped. For example, a stored "ab1 2cd " and an incoming "AB1
                // 2CD" match, so no lookup runs.
                bool lookupnonUK = true;
                if (!string.IsNullOrEmpty(address.UserPostCode) && !string.IsNullOrEmpty(strPostCode) && address.UserPostCode.Trim().ToLower() == strPostCode.ToLower())
                    lookupnonUK = false;


                // Every field is overwritten. A source value that was null becomes an empty
                // string, so stale values from a reused address do not survive.
                address.UserAdd1 = Add1;
                address.UserAdd2 = Add2;
                address.UserAdd3 = Add3;
                address.UserTown = Add4;
                address.UserCounty = Add5;
                address.UserPostCode = strPostCode;
                address.DefaultShipTo = DefaultShipTo;
                address.LocationId = strLocationId;
                address.ShipToCompany = shiptoCompany;
                address.ShipToContact = shiptoContact;
                address.ShipToTelephone = shiptoTelephone;
                // For IS and ES the email also fills the proof-of-delivery address, and the
                // telephone also fills the mobile number.
                if (apiOrderPrefix.Trim().ToUpper() == "IS" || apiOrderPrefix.Trim().ToUpper() == "ES")
                {
                    address.ShipToEmailAddress = shiptoEmailAddress;
                    address.ShipToMobileNo = shiptoTelephone;
                    address.ProofOfDeliveryNotifcationEmailAddress = shiptoEmailAddress;
                }

                if (!string.IsNullOrEmpty(address.UserPostCode) && !string.IsNullOrEmpty(strPostCode) && address.UserPostCode.Trim().ToLower() == strPostCode.Trim())
                {
                    address.Latitude = null;
                    address.Longitude = null;
                }

                // Only the shipping address is switched active here. The billing address keeps its
                // current ShipToAddressActive value.
                if (addType == "ShipTo")
                    address.ShipToAddressActive = true;

                PostCodeDelDay postCode = null;

                // if postcode is more than 4 charaters perform the search with first 4 characters because in the database fisrt 4 charaters are controlling factor. otherwize it will go to others.
                if (strPostCode.Length >= 4)
                {
                    // The first try is an exact match on the full postcode. After that come
                    // prefixes of 4, 3 and 2 characters, in that order, until one matches. For
                    // example, "AB12 3CD" tries "AB12 3CD", then "AB12", "AB1" and "AB". Postcodes
                    // shorter than 4 characters skip this and go straight to the Unknown calendar.
                    postCode = postcodedeldayRepository.Query.FirstOrDefault(a => a.PostCode.Trim().ToUpper() == strPostCode.ToUpper());
                    for (int i = 4; i > 1 && postCode == null; i--)
                    {
                        postCode = postcodedeldayRepository.Query.FirstOrDefault(a => a.PostCode.Trim().ToUpper() == strPostCode.Substring(0, i).ToUpper());
                    }
                }

                // if any of them are not found then query other.
                if (postCode == null)
                {
                    // The fallback is the first calendar whose PostCode contains "Unknown". If
                    // there is none, the address fails.
                    postCode = postcodedeldayRepository.Query.FirstOrDefault(a => a.PostCode.Contains("Unknown"));
                }
                if (postCode != null)
                {
                    address.PostCode = postCode;
                }
                else
                {
                    MessageLog.AppendLine("<b style='color: red;'>" + "Failed to find the Delivery calendar for the postcode :" + strPostCode + "</b></br>");
                    return res;
                }

                // The country is resolved the same way as the user's residence country: a missing
                // or unknown code falls back to the ECommerceControl country.
                Country country = new Country();
                if (!string.IsNullOrEmpty(strCountry))
                {
                    country = countryRepository.Query.FirstOrDefault(c => !string.IsNullOrEmpty(c.ISOCountryCode2) && c.ISOCountryCode2.ToUpper().Trim() == strCountry.ToUpper().Trim());
                }

                if (country == null || country.Id == 0)
                {
                    MessageLog.AppendLine("<b style='color: red;'>Country " + sapUser.ResidCntry + " not supported : Use default country : " + ecommerceControl.Country.ISOCountryCode2 + "</b></br>");
                    country = ecommerceControl.Country;
                }

                address.Country = country;
                address.CountryId = country.Id;

                // Validation runs only for a new or changed non-empty postcode.
                // ValidateNonUKPostCode receives the address by reference, and its result decides
                // whether construction continues. Any messages it returns are logged in red.
                if (lookupnonUK == true && !string.IsNullOrEmpty(address.UserPostCode))
                {
                    string returnMessages = string.Empty;
                    AddressLookupHelper objAddressLookupHelper = new AddressLookupHelper(ziptasticAPI);
                    res = objAddressLookupHelper.ValidateNonUKPostCode(ref address, ref returnMessages);
                    if (!string.IsNullOrEmpty(returnMessages))
                        MessageLog.AppendLine("<b style='color: red;'>" + returnMessages + "</b>");
                    if (!res)
                        return res;
                }

                // The DeliveryCode and timestamp are set only on success. That DeliveryCode value
                // is what FillInAddressInformation matches on the next import.
                address.DeliveryCode = addType;
                address.DateTimeStamp = DateTime.Now;
                res = true;
            }
            catch (Exception ex)
            {
                MessageLog.AppendLine("<b style='color: red;'>Failed to identify Billing/Shipping address. " + ex + "</b></br>");
            }
            return res;
        }
    }
}
