/*
 * Imports user addresses from a remote SOAP address service into the local database and records
 * each run as a data exchange entry. ImportUserAddresses first checks that the service
 * configuration is enabled and that no recent run is still in progress. It then requests addresses
 * from a start date and handles each returned row in its own database context and transaction. For
 * each row, FillInAddressInformation resolves the user, postcode, country, area and delivery
 * service into a ManagementUserAddress, and UserAddressSave applies it as an add, update or
 * delete. The outcome counts, the serialized request and reply, and the message log are written
 * back through CommonUtils in the finally block.
 */
using NORDEMEX.Common;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using static NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v4;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using System;
using System.Data.Entity;
using System.Data.Entity.Core;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Web.Security;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    internal class UserAddressManagementSagev1000v4 : ManagementBase
    {
        private readonly log4net.ILog logger =
            log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Repository references are held as properties because they are replaced during a run. The
        /// constructor and the finally block bind the exchange, audit, configuration, message and
        /// system configuration repositories to one new context. The import loop rebinds the user,
        /// country, postcode, address, control, service and area repositories to each row's context
        /// before FillInAddressInformation reads them.
        /// </summary>
        private IUserRepository userRepository { get; set; }
        private ICurrencyRepository currencyRepository { get; set; }
        private IECommerceControlRepository eCommerceControlRepository { get; set; }
        private ICountryRepository countryRepository { get; set; }
        private IPostCodeDelDayRepository postcodedeldayRepository { get; set; }
        private IUserAddressRepository userAddressRepository { get; set; }
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private IAllServiceRepository allServiceRepository { get; set; }
        private IAllAreasRepository allAreasRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }

        /// <summary>
        /// Assigned only from a non-null service reply, holding that reply's rows; it is not reset
        /// at the start of a call, so after a run whose request fails it still holds the rows of an
        /// earlier reply.
        /// </summary>
        public ArrayOfGetAddressesResponseTypeRowRow[] m_useraddressesResponseType { get; set; }

        /// <summary>
        /// Builds the repositories used for run bookkeeping on one context and points the
        /// membership and role providers at the same connection string.
        /// </summary>
        public UserAddressManagementSagev1000v4(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            NORDEMEXDbContext dbContext = GetNORDEMEXDbContext();
            dataExchangeRepository = new DataExchangeRepository(dbContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
            serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
            systemConfigurationRepository = new SystemConfigurationRepository(dbContext);

            // Reflection reaches the provider's non-public instance field named
            // _sqlConnectionString and overwrites it with this connection string; when the
            // provider type has no such field, GetField returns null and the provider keeps its
            // own setting. The role provider is handled the same way below.
            FieldInfo fieldsq = Membership.Provider.GetType()
                .GetField("_sqlConnectionString", BindingFlags.NonPublic | BindingFlags.Instance);

            if (fieldsq != null)
                fieldsq.SetValue(Membership.Provider, eCommerceConnectionString);

            FieldInfo fields = Roles.Provider.GetType()
                .GetField("_sqlConnectionString", BindingFlags.NonPublic | BindingFlags.Instance);

            if (fields != null)
                fields.SetValue(Roles.Provider, eCommerceConnectionString);
        }

        /// <summary>
        /// Runs one import and returns a Response; Success is true for the two not-run cases and
        /// otherwise ends up as isImport, which stays true only if a reply arrived and every row
        /// was filled in without an exception. Passing fromDate replaces the stored last-update
        /// date as the start of the request.
        /// </summary>
        public Response ImportUserAddresses(DateTime? fromDate = null)
        {
            Response response = new Response();
            response.Success = false;
            DataExchange dataExchange = null;
            string soapRequest = string.Empty;
            string soapResult = string.Empty;
            GetAddressesType sageGetUserAddressRequest = null;
            GetAddressesResponseType sageGetUserAddressResponse = null;
            DateTime latestUserAddressDateUpdated = new DateTime(1900, 1, 1);
            bool isImport = false;
            int iNumberAdd = 0, iNumberAddFailed = 0, iNumberUpdate = 0, iNumberUpdateFailed = 0, iNumberDeleted = 0, iNumberDeletedFailed = 0;

            // The message log collects HTML fragments for the whole run and becomes
            // response.Message, so it starts empty for each call.
            MessageLog.Clear();

            Domain.Entities.ServiceConfiguration serviceConfiguration =
                serviceConfigurationRepository.Query.FirstOrDefault(
                    sc =>
                        sc.Enabled == true && sc.ServiceType.ToUpper() == "Sagev1000v4" &&
                        sc.ServiceName == "ImportUserAddresses");

            // A missing or disabled configuration is reported as success; these early returns come
            // before the try, so no data exchange record or summary is written.
            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("ImportUserAddresses Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("ImportUserAddresses Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            // An existing Running record for this configuration acts as a guard against
            // overlapping runs.
            DataExchange dataExchangePreviouslyRun =
                   dataExchangeRepository.Query.FirstOrDefault(
                       d =>
                           d.ServiceConfigurationId == serviceConfiguration.Id &&
                           (d.Status == DataExchangeStatusType.Running));

            // Example: a record stamped 25 hours ago is deleted and this run goes ahead, while one
            // stamped 23 hours ago makes this call return without importing.
            if (dataExchangePreviouslyRun != null)
            {
                //If service has been hung for more than a day.
                if (dataExchangePreviouslyRun.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    dataExchangeRepository.Delete(dataExchangePreviouslyRun);
                    dataExchangeRepository.SaveChanges();
                }
                else
                {
                    response.Success = true;
                    logger.Info("NotRun - ImportUserAddresses still running.");
                    MessageLog.AppendLine("NotRun - ImportUserAddresses still running.</br>");
                    response.Message = MessageLog.ToString();
                    return response;
                }
            }

            try
            {
                latestUserAddressDateUpdated = serviceConfiguration.LatestServiceUpdateDateTimeStamp;

                // The new record is saved before the remote call so that the finally block can
                // fill in its counters and status, and so that later calls can find it in the
                // guard above if InitializeDataExchange marks it as running.
                dataExchange = new DataExchange();
                NORDEMEXDbContext dbContext = GetNORDEMEXDbContext();
                dataExchangeRepository = new DataExchangeRepository(dbContext);
                GetCommonUtils().InitializeDataExchange(dataExchange, "ImportUserAddresses", "Sagev1000v4");
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();

                Sagev1000v4ServiceIntegration sage1000v4Utils = GetSagev1000v4Integration();
                ServiceClient sageServiceClient = null;
                sageServiceClient = sage1000v4Utils.GetSage1000v4ServiceReference();

                if (sageServiceClient != null)
                {
                    try
                    {
                        DateTime lastDateTimestamp = new DateTime(1900, 1, 1);
                        // Without fromDate, the start date comes from the stored last update of
                        // this service and service type.
                        if (!fromDate.HasValue)
                        {
                            lastDateTimestamp = GetCommonUtils().GetLastUpdateDateServiceConfiguration("ImportUserAddresses", "Sagev1000v4");
                        }
                        else
                        {
                            lastDateTimestamp = fromDate.Value;
                        }

                        // The format gives year-month-day, a space, then hours, minutes and
                        // seconds without separators, a dot and three digits of milliseconds.
                        sageGetUserAddressRequest = new GetAddressesType()
                        {
                            UpdateDate = lastDateTimestamp.ToString("yyyy-MM-dd HHmmss.fff")
                        };

                        sageGetUserAddressResponse = sageServiceClient.GetAddresses(sageGetUserAddressRequest);

                    }
                    catch (FaultException e)
                    {
                        // A SOAP fault marks the exchange Failed and leaves the reply null, so
                        // control reaches the null-reply branch below; because soapResult is
                        // replaced in finally only when a reply exists, this fault text is what
                        // gets stored.
                        isImport = false;
                        soapResult = "";
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + e.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + e.Reason + "</b></br>");
                        logger.Error("SOAP Message Error : " + e.Message);
                        logger.Error("SOAP Message Reason : " + e.Reason);
                        soapResult = "SOAP Error Message : " + e.Message + " , SOAP Error Reason : " + e.Reason;
                        dataExchange.Status = DataExchangeStatusType.Failed;
                    }
                    catch (Exception ex)
                    {
                        // Any other exception here is only logged; the reply stays null, so the
                        // null-reply branch below sets isImport to false.
                        logger.Error("Failed ImportUserAddressesv2 request. ", ex);
                        MessageLog.AppendLine("<b style='color: red;'>Failed ImportUserAddressesv2 request. " + ex + "</b><br>");
                    }

                    if (sageGetUserAddressResponse != null)
                    {
                        m_useraddressesResponseType = sageGetUserAddressResponse.GetAddressesResult;

                        // isImport becomes true once a reply exists and is then narrowed row by
                        // row at the end of each iteration.
                        isImport = true;
                        foreach (ArrayOfGetAddressesResponseTypeRowRow siteitem in sageGetUserAddressResponse.GetAddressesResult)
                        {
                            // Each row gets its own context, disposed at the end of the iteration,
                            // so tracked changes from a rolled-back row do not reach the next
                            // row's SaveChanges.
                            using (NORDEMEXDbContext dbContextScope = GetNORDEMEXDbContext())
                            {
                                // These fields must be rebound before FillInAddressInformation and
                                // SaveUserAddressDetails run, because both work through them
                                // against this row's context.
                                userRepository = new UserRepository(dbContextScope);
                                countryRepository = new CountryRepository(dbContextScope);
                                postcodedeldayRepository = new PostCodeDelDayRepository(dbContextScope);
                                userAddressRepository = new UserAddressRepository(dbContextScope);
                                eCommerceControlRepository = new ECommerceControlRepository(dbContextScope);
                                allServiceRepository = new AllServiceRepository(dbContextScope);
                                allAreasRepository = new AllAreasRepository(dbContextScope);

                                // Entity Framework's validation on SaveChanges is switched off for
                                // this context.
                                dbContextScope.Configuration.ValidateOnSaveEnabled = false;
                                // These default lookups run outside the per-row try, so an
                                // exception here is caught by the outer handler and ends the loop
                                // for all remaining rows.
                                ECommerceControl eCommerceControl = eCommerceControlRepository.Query.FirstOrDefault();
                                Country defaultCountry = countryRepository.Query.FirstOrDefault(c => c.Id == eCommerceControl.CountryId);
                                // The fallback postcode is the first entry whose PostCode contains
                                // "Unknown"; FillInAddressInformation uses it when no postcode
                                // match is found.
                                PostCodeDelDay defaultPostCodeDelDay = postcodedeldayRepository.Query.FirstOrDefault(a => a.PostCode.Contains("Unknown"));

                                // isSave records whether the row could be filled in, isContinue
                                // whether the save allowed a commit; both start false, so a row
                                // with a blank user name counts as not saved.
                                bool isSave = false;
                                bool isContinue = false;
                                try
                                {
                                    ManagementUserAddress muerAddress = null;

                                    if (!string.IsNullOrEmpty(siteitem.UserName))
                                    {
                                        // The transaction covers SaveUserAddressDetails and the
                                        // SaveChanges that follows, so a rollback discards
                                        // whatever this row wrote through the context.
                                        using (var transaction = dbContextScope.Database.BeginTransaction())
                                        {

                                            muerAddress = new ManagementUserAddress();
                                            isSave = FillInAddressInformation(siteitem, muerAddress, defaultCountry, defaultPostCodeDelDay);
                                            if (isSave)
                                            {
                                                String strECommerceErrors = "";
                                                UserAddressSave uaSave = new UserAddressSave(ECommerceConnectionString);
                                                // The save reports its outcome through flags and
                                                // appends any errors to the ref string, which is
                                                // then copied into the message log.
                                                CommonClasses.SaveResult siResponse = uaSave.SaveUserAddressDetails(muerAddress, userAddressRepository,
                                                  ref strECommerceErrors);

                                                if (!string.IsNullOrEmpty(strECommerceErrors))
                                                {
                                                    MessageLog.AppendLine(strECommerceErrors);
                                                    strECommerceErrors = "";
                                                }

                                                isContinue = siResponse.bContinue;
                                                // The flags are checked in the order added, updated,
                                                // deleted, and only the first one set is counted;
                                                // when none is set, the transaction is not committed
                                                // and no counter changes.
                                                if (siResponse.bAddedValue)
                                                {
                                                    if (isContinue)
                                                    {
                                                        dbContextScope.SaveChanges();
                                                        transaction.Commit();
                                                        iNumberAdd++;
                                                    }
                                                    else
                                                    {
                                                        transaction.Rollback();
                                                        iNumberAddFailed++;
                                                    }
                                                }
                                                else if (siResponse.bUpdatedValue)
                                                {
                                                    if (isContinue)
                                                    {
                                                        dbContextScope.SaveChanges();
                                                        transaction.Commit();
                                                        iNumberUpdate++;
                                                    }
                                                    else
                                                    {
                                                        transaction.Rollback();
                                                        iNumberUpdateFailed++;
                                                    }
                                                }
                                                else if (siResponse.bDeletedValue)
                                                {
                                                    if (isContinue)
                                                    {
                                                        dbContextScope.SaveChanges();
                                                        transaction.Commit();
                                                        iNumberDeleted++;
                                                    }
                                                    else
                                                    {
                                                        transaction.Rollback();
                                                        MessageLog.AppendLine("<b style='color: red;'>Failed to delete User :" + siteitem.UserName + "</b><br>");
                                                        logger.Error("Failed to delete User address :" + siteitem.UserName);
                                                        iNumberDeletedFailed++;
                                                    }
                                                }

                                            }
                                            else
                                            {
                                                // A row that could not be filled in counts as a
                                                // failure by its update type, and a type other than
                                                // I, U or D adds to no counter.
                                                // FillInAddressInformation defaults the type only
                                                // after its AddressId check, so rows rejected
                                                // earlier get the insert default here.
                                                if (string.IsNullOrEmpty(siteitem.UpdateType)) siteitem.UpdateType = "I";
                                                if (siteitem.UpdateType == "I") iNumberAddFailed++;
                                                if (siteitem.UpdateType == "U") iNumberUpdateFailed++;
                                                if (siteitem.UpdateType == "D") iNumberDeletedFailed++;
                                            }

                                        }
                                    }
                                    else
                                    {
                                        // Blank user names are logged without opening a
                                        // transaction or changing any counter.
                                        MessageLog.AppendLine("<b style='color: red;'>Failed to add new user address . The user name field is empty/blank" + siteitem.UserName + "</b><br>");
                                        logger.Error("Failed to add new user address. The user name field is empty/blank" + siteitem.UserName);
                                    }


                                    if (isContinue)
                                    {
                                        if (!string.IsNullOrEmpty(siteitem.ModifiedDate))
                                        {
                                            // Only items that were committed move the watermark,
                                            // and only forward to a later date that parses.
                                            DateTime rowModifiedDate;
                                            if (DateTime.TryParse(siteitem.ModifiedDate, out rowModifiedDate) && rowModifiedDate > latestUserAddressDateUpdated) latestUserAddressDateUpdated = rowModifiedDate;
                                        }
                                    }

                                    // One row that could not be filled in, including one with a
                                    // blank user name, makes the whole run report failure, though
                                    // the loop still goes on to the next row.
                                    isImport = isImport && isSave;

                                }
                                catch (Exception e)
                                {
                                    // An exception in one row is logged and the loop moves on;
                                    // that row adds to no counter.
                                    isImport = false;
                                    MessageLog.AppendLine("<b style='color: red;'>Failed to add/update User address :" + siteitem.UserName + e + "</b><br>");
                                    logger.Error("Failed to add/update User address" + siteitem.UserName + " Exception : " + e);
                                }
                            }
                        }
                    }
                    else
                    {
                        // A null reply, including one left by either failed-request handler above,
                        // means no rows were processed.
                        isImport = false;
                        MessageLog.AppendLine("<b style='color: red;'>Failed ImportUserAddressesv2 request. Reply is null.</b><br>");
                        logger.Error("Failed ImportUserAddressesv2 request. Reply is null.");
                    }
                }
                else
                {
                    // Without a service client no request is built, so the finally block stores
                    // empty request and result strings.
                    isImport = false;
                    MessageLog.AppendLine("<b style='color: red;'>Failed to get the Sage Service Reference. Please contact the administrator.</b><br>");
                    logger.Error("Failed to get the Sage Service Reference. Please contact the administrator. ");
                }
            }
            catch (Exception e)
            {
                // Exceptions that escape the per-row handler end the import here; the finally
                // block still writes the counters collected so far.
                isImport = false;
                MessageLog.AppendLine("<b style='color: red;'> " + e + "</b><br>");
                logger.Error("Exception :  " + e);
            }
            finally
            {
                //Recreate dbcontext because it might has been deleted
                NORDEMEXDbContext dbContext = GetNORDEMEXDbContext();
                dataExchangeRepository = new DataExchangeRepository(dbContext);
                dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
                serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
                dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
                systemConfigurationRepository = new SystemConfigurationRepository(dbContext);

                String SummaryText = string.Empty;

                // Example: two adds and one failed update give summary lines reading 2, 0, 0, 1,
                // 0, 0 in that order, and dataExchange.Failed below becomes 1.
                SummaryText += "------ Summary -------<br>";
                SummaryText += "<b style='color: green;'>Number of new user address imported : " + iNumberAdd.ToString() + "</b><br>";
                SummaryText += "<b style='color: red;'>Number of new user address failed to be imported : " + iNumberAddFailed.ToString() + "</b><br>";
                SummaryText += "<b style='color: green;'>Number of user address updated : " + iNumberUpdate.ToString() + "</b><br>";
                SummaryText += "<b style='color: red;'>Number of user address failed to be updated : " + iNumberUpdateFailed.ToString() + "</b><br>";
                SummaryText += "<b style='color: green;'>Number of user address deleted : " + iNumberDeleted.ToString() + "</b><br>";
                SummaryText += "<b style='color: red;'>Number of user address failed to be deleted : " + iNumberDeletedFailed.ToString() + "</b><br>";
                

                MessageLog.AppendLine(SummaryText);
                // The closing hint is added after the summary went into the message log, so it
                // appears only in SummaryMessage.
                SummaryText += "Please check data exchange records for more details.<br>";
                response.SummaryMessage = SummaryText;

                CommonUtils commonUtils = GetCommonUtils();

                // The request and reply are serialized to XML only when they exist; otherwise the
                // strings set earlier are kept, such as the SOAP fault text in soapResult.
                if (sageGetUserAddressRequest != null)
                {
                    soapRequest = commonUtils.ObjectToXmlString(sageGetUserAddressRequest);
                }
                if (sageGetUserAddressResponse != null)
                {
                    soapResult = commonUtils.ObjectToXmlString(sageGetUserAddressResponse);
                }

                try
                {
                    dataExchange.Added = iNumberAdd;
                    dataExchange.Updated = iNumberUpdate;
                    dataExchange.Deleted = iNumberDeleted;
                    // Failed sums the three failure counters; rows skipped for a blank user name
                    // or lost to an exception are in no counter.
                    dataExchange.Failed = (iNumberAddFailed + iNumberUpdateFailed + iNumberDeletedFailed);

                    // The log text is passed by ref; comparing it before and after shows whether
                    // UpdateSystemConfigurationAndDataExchange changed it, and only then is the
                    // returned text appended and logged.
                    string strCommonUtilErrors = MessageLog.ToString();

                    // isImport, the request and result strings and the run's start and end times
                    // go with the counters into the configuration and data exchange update.
                    GetCommonUtils()
                        .UpdateSystemConfigurationAndDataExchange(isImport, serviceConfiguration, soapRequest,
                            soapResult,
                            startDate, DateTime.Now, dataExchange, ref strCommonUtilErrors, dataExchangeRepository,
                            dataExchangeAuditRepository,
                            serviceConfigurationRepository, dataExchangeMessageRepository, null, true);

                    if (MessageLog.ToString() != strCommonUtilErrors)
                    {
                        MessageLog.AppendLine(strCommonUtilErrors);
                        logger.Error(strCommonUtilErrors);
                    }
                }
                catch (EntityException e)
                {
                    // Only entity exceptions from the bookkeeping update are caught here; any
                    // other exception leaves the finally block and reaches the caller.
                    logger.Error("Database operation failed : " + e);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + e + "</b></br>");
                    response.Success = false;
                }

                // Success takes the value of isImport here, and the log is cleared after being
                // copied so the next call starts empty.
                response.Success = isImport;
                response.Message = MessageLog.ToString();
                MessageLog.Clear();
            }
            return response;
        }


        /// <summary>
        /// Maps one reply row onto manageUserAddress and returns true only when every step ran. A
        /// blank UserName or AddressId, an unknown user or an exception returns false with a red
        /// HTML message in the log. It reads userRepository, postcodedeldayRepository,
        /// countryRepository, allAreasRepository and allServiceRepository, so the caller must first
        /// bind them to the current context.
        /// </summary>
        private bool FillInAddressInformation(ArrayOfGetAddressesResponseTypeRowRow sageUser, ManagementUserAddress manageUserAddress, Country defaultCountry, PostCodeDelDay defaultPostCodeDelDay)
        {
            bool bCanContinue = false;
            string strMsg = "";

            try
            {
                if (string.IsNullOrEmpty(sageUser.UserName))
                {
                    strMsg = strMsg + "Failed to fill address information. UserName can not be empty. <br>";
                    if (!string.IsNullOrEmpty(strMsg)) MessageLog.AppendLine("<b style='color: red;'> " + strMsg + "</b>");
                    return bCanContinue;
                }
                if (string.IsNullOrEmpty(sageUser.AddressId))
                {
                    strMsg = strMsg + "Failed to fill address information. AddressId can not be empty for user : " + sageUser.UserName + "<br>";
                    if (!string.IsNullOrEmpty(strMsg)) MessageLog.AppendLine("<b style='color: red;'> " + strMsg + "</b>");
                    return bCanContinue;
                }

                // An empty update type is treated as an insert, and the change is made on the
                // reply row itself, so the caller sees "I" as well.
                if (string.IsNullOrEmpty(sageUser.UpdateType))
                {
                    sageUser.UpdateType = "I";
                }

                // The user is matched ignoring case and surrounding spaces on both sides.
                User actUser = userRepository.Query.Where(s => s.UserName.Trim().ToLower() == sageUser.UserName.Trim().ToLower()).FirstOrDefault();
                if (actUser == null)
                {
                    strMsg = strMsg + "<b style='color: red;'> Failed to fill address information. User can not be found : " + sageUser.UserName + "<br></b>";
                    MessageLog.AppendLine(strMsg);
                    return bCanContinue;
                }
                manageUserAddress.User = actUser;

                string sAdd1 = string.Empty;
                string sAdd2 = string.Empty;
                string sAdd3 = string.Empty;
                string sAddTown = string.Empty;
                string sAddCounty = string.Empty;
                string strPostCode = string.Empty;
                string strCountry = string.Empty;


                // Missing address parts become empty strings and present ones are trimmed, so the
                // later lookups never see null.
                if (sageUser.Street != null) sAdd1 = sageUser.Street.Trim();
                if (sageUser.Block != null) sAdd2 = sageUser.Block.Trim();
                if (sageUser.Buliding != null) sAdd3 = sageUser.Buliding.Trim();
                if (sageUser.City != null) sAddTown = sageUser.City.Trim();
                if (sageUser.County != null) sAddCounty = sageUser.County.Trim();
                if (sageUser.ZipCode != null) strPostCode = sageUser.ZipCode.Trim();
                if (sageUser.Country != null) strCountry = sageUser.Country.Trim();

                manageUserAddress.UserName = sageUser.UserName;
                manageUserAddress.UserAdd1 = sAdd1;
                manageUserAddress.UserAdd2 = sAdd2;
                manageUserAddress.UserAdd3 = sAdd3;
                manageUserAddress.UserTown = sAddTown;
                manageUserAddress.UserCounty = sAddCounty;
                manageUserAddress.UserPostCode = strPostCode;

                manageUserAddress.DefaultShipTo = sageUser.Default;

                //postcode default
                PostCodeDelDay qPostCode = null;
                // Example with "AB12 3CD": the full value is tried first, then the prefixes
                // "AB12", "AB1" and "AB", stopping at the first case-insensitive match. A postcode
                // shorter than four characters skips the lookup and gets the default.
                if (strPostCode.Length >= 4)
                {
                    qPostCode = postcodedeldayRepository.Query.Where(a => a.PostCode.Trim().ToUpper() == strPostCode.ToUpper()).FirstOrDefault();
                    int iSearchLength = 4;
                    while (iSearchLength > 1 && qPostCode == null)
                    {
                        qPostCode = postcodedeldayRepository.Query.Where(a => a.PostCode.Trim().ToUpper() == strPostCode.Substring(0, iSearchLength).ToUpper()).FirstOrDefault();
                        iSearchLength--;
                    }
                }

                if (qPostCode == null)
                    manageUserAddress.PostCode = defaultPostCodeDelDay;
                else
                    manageUserAddress.PostCode = qPostCode;

                //country default
                if (!string.IsNullOrEmpty(strCountry))
                {
                    // The country is matched on its two-letter ISO code ignoring case; an unknown
                    // or empty code falls back to the default country from the control record.
                    Country qCountry = countryRepository.Query
                                     .Where(c => c.ISOCountryCode2.ToUpper() == strCountry.ToUpper())
                                     .FirstOrDefault();
                    if (qCountry != null)
                        manageUserAddress.Country = qCountry;
                    else
                        manageUserAddress.Country = defaultCountry;
                }
                else manageUserAddress.Country = defaultCountry;



                manageUserAddress.UpdateType = sageUser.UpdateType;
                manageUserAddress.LocationId = sageUser.AddressId;

                // An area or delivery service code with no match leaves AreaCodeId or
                // DeliveryServiceId unset rather than failing the row.
                if (!string.IsNullOrEmpty(sageUser.AreaCode))
                {
                    AllAreas actAllAreas = allAreasRepository.Query.Where(s => s.Code == sageUser.AreaCode).FirstOrDefault();
                    if (actAllAreas != null)
                        manageUserAddress.AreaCodeId = actAllAreas.Id;
                }

                if (!string.IsNullOrEmpty(sageUser.DeliveryService))
                {
                    AllService actDeliveryService = allServiceRepository.Query.Where(s => s.ServiceCode == sageUser.DeliveryService).FirstOrDefault();
                    if (actDeliveryService != null)
                        manageUserAddress.DeliveryServiceId = actDeliveryService.Id;

                }

                // Every imported address gets the delivery code "ShipTo" and the current time as
                // its timestamp.
                manageUserAddress.DeliveryCode = "ShipTo";

                manageUserAddress.DateTimeStamp = System.DateTime.Now;

                bCanContinue = true;
            }
            catch (Exception e)
            {
                // An exception ends filling-in with false, and its text is logged by the line
                // below.
                strMsg = strMsg + "Failed to identify ShipTo address. " + e + "<br>";
            }
            // On success strMsg is still empty, so nothing is logged; the early returns above log
            // their own messages before leaving.
            if (!string.IsNullOrEmpty(strMsg)) MessageLog.AppendLine("<b style='color: red;'> " + strMsg + "</b><br>");

            return bCanContinue;
        }
    }
}
