/*
 * Imports user delivery addresses from a Sage 1000 v2 SOAP service into the eCommerce database and
 * records each run as a data exchange. ImportUserAddresses first checks that an enabled service
 * configuration exists and that no recent run is still in progress. It then requests every address
 * changed since a given date and processes each returned row in its own database context and
 * transaction. FillInAddressInformation turns a row into a ManagementUserAddress by resolving the
 * user, postcode delivery day, country, area and delivery service; it reads the row repository
 * fields, which the import loop binds for each row before calling it. A finally block writes the
 * per-operation counts, the request and response XML and the newest row timestamp back through
 * CommonUtils.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using AutoMapper;
using log4net;

using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Utils;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    class UserAddressManagementSagev1000v2 : ManagementBase
    {
        /// <summary>
        /// Per-class log4net logger; every error written to MessageLog is also sent here.
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Binds the five bookkeeping repositories (data exchange, audit, configuration, message,
        /// system configuration) to one shared context. The repositories used for address rows are
        /// left unset here; ImportUserAddresses creates them for each row.
        /// </summary>
        public UserAddressManagementSagev1000v2(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            NORDEMEXDbContext context = GetNORDEMEXDbContext();
            dataExchangeRepository = new DataExchangeRepository(context);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(context);
            serviceConfigurationRepository = new ServiceConfigurationRepository(context);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(context);
            systemConfigurationRepository = new SystemConfigurationRepository(context);

            // Uses reflection to overwrite the private _sqlConnectionString field of the current
            // Membership and Roles providers, so they use the same database as this class. If a
            // provider type has no such field, GetField returns null and that provider is left
            // unchanged.
            object objMembership = Membership.Provider;
            System.Reflection.FieldInfo connStringMembership = objMembership.GetType().GetField("_sqlConnectionString", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            if (connStringMembership != null) connStringMembership.SetValue(objMembership, eCommerceConnectionString);

            object objRole = Roles.Provider;
            System.Reflection.FieldInfo connStringRole = objRole.GetType().GetField("_sqlConnectionString", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            if (connStringRole != null) connStringRole.SetValue(objRole, eCommerceConnectionString);

        }

        /// <summary>
        /// Set, along with the other row repositories, to a new context for each imported row;
        /// FillInAddressInformation reads them, so it must only run after they have been bound.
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
        /// Holds the rows from the most recent successful GetAddresses call, so callers can inspect
        /// what was returned after the import.
        /// </summary>
        public NORDEMEX.eCommerce.Integration.Services.Sage1000v2.ArrayOfGetAddressesResponseTypeRowRow [] m_useraddressesResponseType {get; set;}

        /// <summary>
        /// Import user addresses
        /// </summary>
        public Response ImportUserAddresses(DateTime? fromDate)
        {
            // Starts with Success false. It is set to true only on the early exits (not enabled,
            // still running) and otherwise comes from bSuccess at the end. The six counters track,
            // for each of add, update and delete, how many rows succeeded and how many failed.
            Response response = new Response();
            response.Success = false;
            DataExchange de = null;
            string xmlMessageIn = string.Empty;
            string xmlMessageOut = string.Empty;
            Sage1000v2.GetAddressesType objSage1000v2UserAddressesType = null;
            Sage1000v2.GetAddressesResponseType objSage1000v2UserAddressesResponseType = null;

            // Fallback for the newest imported row time; it is replaced by the configuration's
            // last timestamp before any rows are read.
            DateTime xLatestTimeStamp = new DateTime(1900, 1, 1);
            bool bSuccess = false;

            int iNewRecordsNoAdded = 0;
            int iUpdatedRecordsNoAdded = 0;
            int iNewRecordsFailedNoAdded = 0;
            int iUpdatedRecordsFailedNoAdded = 0;
            int iDeletedRecordsNoAdded = 0;
            int iDeletedRecordsFailedNoAdded = 0;

            // MessageLog is shared instance state, so it is cleared here and again at the end; the
            // response keeps its own copy of the text.
            MessageLog.Clear();
            // Only an enabled configuration matching this service type and name lets the import
            // run. If none is found, the method reports success with a not-enabled message and
            // returns without creating a data exchange record.
            ServiceConfiguration serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "Sagev1000v2" && sc.ServiceName == "ImportUserAddresses");
            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("ImportUserAddresses Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("ImportUserAddresses Not Enabled. Please check service configuration." + "<" + "/br" + ">");

                response.Message = MessageLog.ToString();

                return response;
            }
            else
            {
                // Uses an InProgress data exchange for this configuration as a run lock, so two
                // imports do not overlap.
                DataExchange existing = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.InProgress);
                if (existing != null)
                {
                    // A lock older than one day is treated as left over from an abandoned run. It
                    // is deleted and this run continues; for example, a record stamped 25 hours
                    // ago is removed. A newer lock makes this call return success with a "still
                    // running" message.
                    if (existing.DateTimeStamp.AddDays(1) < DateTime.Now)
                    {
                        dataExchangeRepository.Delete(existing);
                        dataExchangeRepository.SaveChanges();
                    }
                    else
                    {
                        response.Success = true;
                        logger.Info("NotRun - ImportUserAddresses still running.");
                        MessageLog.AppendLine("NotRun - ImportUserAddresses still running." + "<" + "/br" + ">");
                        response.Message = MessageLog.ToString();
                        return response;
                    }
                }
                try
                {

                    // Starts from the configuration's stored latest timestamp, so a run that
                    // imports nothing leaves it unchanged.
                    xLatestTimeStamp = serviceConfiguration.LatestServiceUpdateDateTimeStamp;

                    de = new DataExchange();
                    // Gives the new data exchange record its own context, so saving it is not tied
                    // to the per-row contexts used later.
                    NORDEMEXDbContext cont = GetNORDEMEXDbContext();
                    dataExchangeRepository = new DataExchangeRepository(cont);
                    GetCommonUtils().InitializeDataExchange(de, "ImportUserAddresses", "Sagev1000v2");
                    de.ServiceConfigurationId = serviceConfiguration.Id;
                    dataExchangeRepository.Add(de);
                    dataExchangeRepository.SaveChanges();


                    Sagev1000v2ServiceIntegration integration = GetSagev1000v2Integration();

                    Sage1000v2.ServiceClient client = null;

                    // A null client skips the whole request and goes to the "Service Reference"
                    // failure branch below.
                    client = integration.GetSage1000v2ServiceReference();
                   
                    if (client != null)
                    {
                        // Get the user Addresses
                        try
                        {
                            // An explicit fromDate overrides the configuration's last update date.
                            // The date is sent as year-month-day with hyphens, then hours, minutes
                            // and seconds with no separators, then milliseconds.
                            DateTime impDate = new DateTime(1900, 1, 1);
                            if (!fromDate.HasValue)
                            {
                                impDate = GetCommonUtils().GetLastUpdateDateServiceConfiguration("ImportUserAddresses", "Sagev1000v2");
                            }
                            else
                            {
                                impDate = fromDate.Value;
                            }
                            objSage1000v2UserAddressesType = new Sage1000v2.GetAddressesType
                            {
                                UpdateDate = impDate.ToString("yyyy-MM-dd HHmmss.fff")
                            };
                            objSage1000v2UserAddressesResponseType = client.GetAddresses(objSage1000v2UserAddressesType);
                        }
                        catch (System.ServiceModel.FaultException ex)
                        {
                            bSuccess = false;
                            xmlMessageOut = "";
                            MessageLog.AppendLine("<b style='color: red;'>" + "SOAP Message Error : " + ex.Message + "</b>" + "<" + "/br" + ">");
                            MessageLog.AppendLine("<b style='color: red;'>" + "SOAP Message Reason : " + ex.Reason?.ToString() + "</b>" + "<" + "/br" + ">");
                            logger.Error("SOAP Message Error : " + ex.Message);
                            logger.Error("SOAP Message Reason : " + ex.Reason?.ToString());
                            xmlMessageOut = "SOAP Error Message : " + ex.Message + " , SOAP Error Reason : " + ex.Reason?.ToString();
                            de.Status = DataExchangeStatusType.Failed;
                        }
                        catch (Exception ex)
                        {
                            logger.Error("Failed ImportUserAddressesv2 request. ", ex);
                            MessageLog.AppendLine("<b style='color: red;'>Failed ImportUserAddressesv2 request. " + ex + "</b>" + "<br>");
                        }


                        if (objSage1000v2UserAddressesResponseType != null)
                        {

                            //Keep reference to returned vals.
                            m_useraddressesResponseType = objSage1000v2UserAddressesResponseType.GetAddressesResult;

                            // bSuccess starts true and is then ANDed with each row's fill result,
                            // so one row that cannot be filled marks the whole run unsuccessful.
                            // Save outcomes are reflected only in the counters.
                            bSuccess = true;
                            foreach (NORDEMEX.eCommerce.Integration.Services.Sage1000v2.ArrayOfGetAddressesResponseTypeRowRow sageUserAddress in objSage1000v2UserAddressesResponseType.GetAddressesResult)
                            {
                                // A fresh context for each row keeps tracked entities and errors
                                // from one row out of the next. Reassigning the repository fields
                                // here is what points FillInAddressInformation at this row's
                                // context.
                                using (NORDEMEXDbContext context = GetNORDEMEXDbContext())
                                {
                                    userRepository = new UserRepository(context);
                                    countryRepository = new CountryRepository(context);
                                    postcodedeldayRepository = new PostCodeDelDayRepository(context);
                                    userAddressRepository = new UserAddressRepository(context);
                                    eCommerceControlRepository = new ECommerceControlRepository(context);
                                    allServiceRepository = new AllServiceRepository(context);
                                    allAreasRepository = new AllAreasRepository(context);
                                    // Turns off Entity Framework's validation on SaveChanges for
                                    // this context.
                                    context.Configuration.ValidateOnSaveEnabled = false;

                                    ECommerceControl eCommerceControl = eCommerceControlRepository.Query.FirstOrDefault();
                                    // The default country is the one referenced by the first
                                    // ECommerceControl row. The default delivery day is the first
                                    // PostCodeDelDay whose postcode contains "Unknown". Both are
                                    // fallbacks passed into FillInAddressInformation.
                                    Country defaultCountry = countryRepository.Query.FirstOrDefault(c => c.Id == eCommerceControl.CountryId);
                                    PostCodeDelDay defautlPostcodeDelDay = postcodedeldayRepository.Query.FirstOrDefault(a => a.PostCode.Contains("Unknown"));

                                    // allOperationSuccess only becomes true when the save reports
                                    // that processing may continue. It controls both the commit
                                    // and whether this row can advance the latest timestamp.
                                    bool currentOperationSuccess = false;
                                    bool allOperationSuccess = false;
                                    try
                                    {
                                        CommonClasses.ManagementUserAddress manUserAddress = null;
                                        // Rows with no user name are logged and skipped without
                                        // touching any counter. currentOperationSuccess stays
                                        // false, so such a row still clears bSuccess below.
                                        if (!String.IsNullOrEmpty(sageUserAddress.UserName))
                                        {
                                            // One transaction per row, so a failed save for one
                                            // address rolls back only that address.
                                            using (var transaction = context.Database.BeginTransaction())
                                            {
                                                manUserAddress = new CommonClasses.ManagementUserAddress();
                                                currentOperationSuccess = FillInAddressInformation(sageUserAddress, manUserAddress, defaultCountry, defautlPostcodeDelDay);
                                                if (currentOperationSuccess)
                                                {
                                                    string addressLog = "";
                                                    UserAddressSave userAddressSave = new UserAddressSave(ECommerceConnectionString);
                                                    // The save routine chooses add, update or delete and
                                                    // sets one of the result flags. It can also return
                                                    // log text through addressLog, which is copied into
                                                    // MessageLog.
                                                    CommonClasses.SaveResult resSave = userAddressSave.SaveUserAddressDetails(manUserAddress, userAddressRepository, ref addressLog);
                                                    if (!string.IsNullOrEmpty(addressLog))
                                                    {
                                                        MessageLog.AppendLine(addressLog);
                                                        addressLog = "";
                                                    }
                                                    allOperationSuccess = resSave.bContinue;
                                                    // The flags are checked in the order added, updated,
                                                    // deleted, and only the first one set is counted. If
                                                    // none is set, nothing is saved or counted, and the
                                                    // transaction ends with the using block without a
                                                    // commit.
                                                    if (resSave.bAddedValue)
                                                    {
                                                        if (allOperationSuccess)
                                                        {
                                                            // SaveChanges runs inside the open transaction so
                                                            // the writes become part of it; the commit then
                                                            // makes them permanent. Committing first would leave
                                                            // the writes outside the transaction.
                                                            context.SaveChanges();
                                                            transaction.Commit();
                                                            iNewRecordsNoAdded += 1;
                                                        }
                                                        else
                                                        {
                                                            transaction.Rollback();
                                                            MessageLog.AppendLine("<b style='color: red;'>Failed to add new address :" + sageUserAddress.UserName + "</b><br>");
                                                            logger.Error("Failed to add new user :" + sageUserAddress.UserName);
                                                            iNewRecordsFailedNoAdded += 1;
                                                        }
                                                    }
                                                    else if (resSave.bUpdatedValue)
                                                    {
                                                        if (allOperationSuccess)
                                                        {
                                                            context.SaveChanges();
                                                            transaction.Commit();
                                                            iUpdatedRecordsNoAdded += 1;
                                                        }
                                                        else
                                                        {
                                                            transaction.Rollback();
                                                            MessageLog.AppendLine("<b style='color: red;'>Failed to Update User address:" + sageUserAddress.UserName + "</b><br>");
                                                            logger.Error("Failed to Update User :" + sageUserAddress.UserName);
                                                            iUpdatedRecordsFailedNoAdded += 1;
                                                        }
                                                    }
                                                    else if (resSave.bDeletedValue)
                                                    {
                                                        if (allOperationSuccess)
                                                        {
                                                            context.SaveChanges();
                                                            transaction.Commit();
                                                            iDeletedRecordsNoAdded += 1;
                                                        }
                                                        else
                                                        {
                                                            transaction.Rollback();
                                                            MessageLog.AppendLine("<b style='color: red;'>Failed to delete User :" + sageUserAddress.UserName + "</b><br>");
                                                            logger.Error("Failed to delete User address :" + sageUserAddress.UserName);
                                                            iDeletedRecordsFailedNoAdded += 1;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // A row whose fill failed is counted as a failure by
                                                    // its update type. A blank type counts as an insert,
                                                    // matching the default used in
                                                    // FillInAddressInformation. A type other than I, U
                                                    // or D is not counted.
                                                    if (String.IsNullOrEmpty(sageUserAddress.UpdateType)) sageUserAddress.UpdateType = "I";
                                                    if (sageUserAddress.UpdateType == "I") iNewRecordsFailedNoAdded += 1;
                                                    if (sageUserAddress.UpdateType == "U") iUpdatedRecordsFailedNoAdded += 1;
                                                    if (sageUserAddress.UpdateType == "D") iDeletedRecordsFailedNoAdded += 1;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            MessageLog.AppendLine("<b style='color: red;'>Failed to add new user address . The user name field is empty/blank" + sageUserAddress.UserName + "</b><br>");
                                            logger.Error("Failed to add new user address. The user name field is empty/blank" + sageUserAddress.UserName);
                                        }

                                        // Only successfully saved rows can move the watermark
                                        // forward. For example, if the stored timestamp is 10:00
                                        // and a saved row's ModifiedDate is 10:05,
                                        // xLatestTimeStamp becomes 10:05; a row with an unparsable
                                        // or earlier date leaves it unchanged.
                                        if (allOperationSuccess)
                                        {
                                            if (!String.IsNullOrEmpty(sageUserAddress.ModifiedDate))
                                            {
                                                DateTime rowModifiedDate;
                                                if (DateTime.TryParse(sageUserAddress.ModifiedDate, out rowModifiedDate) && rowModifiedDate > xLatestTimeStamp) xLatestTimeStamp = rowModifiedDate;
                                            }
                                        }

                                        bSuccess &= currentOperationSuccess;

                                    }
                                    catch (Exception ex)
                                    {
                                        // An exception on one row is logged and marks the run
                                        // unsuccessful, but the loop continues with the next row.
                                        bSuccess = false;
                                        MessageLog.AppendLine("<b style='color: red;'>Failed to add/update User address :" + sageUserAddress.UserName + ex + "</b><br>");
                                        logger.Error("Failed to add/update User address" + sageUserAddress.UserName + " Exception : " + ex);
                                    }
                                }
                            }
                        }
                        else
                        {
                            //Web Service Call Unsuccessfull
                            bSuccess = false;
                            MessageLog.AppendLine("<b style='color: red;'>Failed ImportUserAddressesv2 request. Reply is null.</b><br>");
                            logger.Error("Failed ImportUserAddressesv2 request. Reply is null.");
                        }


                    }
                    else
                    {
                        // Web service reference not available
                        bSuccess = false;
                        MessageLog.AppendLine("<b style='color: red;'>Failed to get the Sage Service Reference. Please contact the administrator.</b><br>");
                        logger.Error("Failed to get the Sage Service Reference. Please contact the administrator. ");
                    }


                }
                catch (Exception ex)
                {
                    bSuccess = false;
                    MessageLog.AppendLine("<b style='color: red;'> " + ex + "</b><br>");
                    logger.Error("Exception :  " + ex);
                }
                finally
                {
                    // Rebinds all five bookkeeping repositories to a new context before the final
                    // update, so it does not depend on the state of any context used earlier in
                    // the run.
                    NORDEMEXDbContext contextLog = GetNORDEMEXDbContext();
                    dataExchangeRepository = new DataExchangeRepository(contextLog);
                    dataExchangeAuditRepository = new DataExchangeAuditRepository(contextLog);
                    serviceConfigurationRepository = new ServiceConfigurationRepository(contextLog);
                    dataExchangeMessageRepository = new DataExchangeMessageRepository(contextLog);
                    systemConfigurationRepository = new SystemConfigurationRepository(contextLog);

                    string log1 = string.Empty;
                    // The summary is appended to MessageLog before the "Please check" line is
                    // added, so only SummaryMessage carries that extra line.
                    log1 += "------ Summary -------" + "<br>";
                    log1 += "<b style='color: green;'>" + "Number of new user address imported : " + iNewRecordsNoAdded.ToString() + "</b>" + "<br>";
                    log1 += "<b style='color: red;'>" + "Number of new user address failed to be imported : " + iNewRecordsFailedNoAdded.ToString() + "</b>" + "<br>";
                    log1 += "<b style='color: green;'>" + "Number of user address updated : " + iUpdatedRecordsNoAdded.ToString() + "</b>" + "<br>";
                    log1 += "<b style='color: red;'>" + "Number of user address failed to be updated : " + iUpdatedRecordsFailedNoAdded.ToString() + "</b>" + "<br>";
                    log1 += "<b style='color: green;'>" + "Number of user address deleted : " + iDeletedRecordsNoAdded.ToString() + "</b>" + "<br>";
                    log1 += "<b style='color: red;'>" + "Number of user address failed to be deleted : " + iDeletedRecordsFailedNoAdded.ToString() + "</b>" + "<br>";
                    MessageLog.AppendLine(log1);
                    log1 += "Please check data exchange records for more details." + "<br>";
                    response.SummaryMessage = log1;

                    CommonUtils utils = GetCommonUtils();


                    //Set the messages - Sent Data
                    if (objSage1000v2UserAddressesType != null)
                    {
                        // The request is serialized only if it was built; otherwise xmlMessageIn
                        // stays empty.
                        xmlMessageIn = utils.ObjectToXmlString(objSage1000v2UserAddressesType);
                    }

                    //Set the messages - Received Data
                    if (objSage1000v2UserAddressesResponseType != null)
                    {
                        // When a response was received, its XML replaces any fault text stored in
                        // xmlMessageOut.
                        xmlMessageOut = utils.ObjectToXmlString(objSage1000v2UserAddressesResponseType);
                    }

                    try
                    {

                        // Failed is the sum of the three failure counters. Rows skipped for an
                        // empty user name are not included.
                        de.Added = iNewRecordsNoAdded;
                        de.Updated = iUpdatedRecordsNoAdded;
                        de.Deleted = iDeletedRecordsNoAdded;
                        de.Failed = iNewRecordsFailedNoAdded + iUpdatedRecordsFailedNoAdded + iDeletedRecordsFailedNoAdded;


                        string SummaryMessageLog = MessageLog.ToString();
                        // Hands the run outcome, both XML messages, the newest row timestamp and
                        // the data exchange record to CommonUtils, together with the repositories
                        // just bound. The summary text is passed by reference, so the call can
                        // change it.
                        GetCommonUtils().UpdateSystemConfigurationAndDataExchange(bSuccess,
                            serviceConfiguration,
                            xmlMessageIn,
                            xmlMessageOut,
                            startDate,
                            xLatestTimeStamp,
                            de,
                            ref SummaryMessageLog,
                            dataExchangeRepository,
                            dataExchangeAuditRepository,
                            serviceConfigurationRepository,
                            dataExchangeMessageRepository,
                            systemConfigurationRepository,
                            true);

                        // If the call changed the summary text, the changed text is added to
                        // MessageLog and also logged as an error.
                        if (MessageLog.ToString() != SummaryMessageLog)
                        {
                            MessageLog.AppendLine(SummaryMessageLog);
                            logger.Error(SummaryMessageLog);
                        }

                    }
                    catch (System.Data.Entity.Core.EntityException ex)
                    {
                        logger.Error("Database operation failed : " + ex);
                        MessageLog.AppendLine("<b style='color: red;'>" + "Database operation failed : " + ex + "</b>" + "<" + "/br" + ">");
                        response.Success = false;
                    }

                    // The reported success is bSuccess from the run, whatever the final update
                    // did.
                    response.Success = bSuccess;
                    response.Message = MessageLog.ToString();

                    // The accumulated text is already copied into the response, so clearing it
                    // here leaves MessageLog empty for the next call on this instance.
                    MessageLog.Clear();
                }
                return response;
            }

        }


        /// <summary>
        /// Returns true only when the row has a user name and address id, the user exists, and no
        /// exception occurs. In that case every field of manageUserAddress has been filled; on
        /// false, the object may be partly filled and must not be saved.
        /// </summary>
        private bool FillInAddressInformation(Sage1000v2.ArrayOfGetAddressesResponseTypeRowRow sageUser, CommonClasses.ManagementUserAddress manageUserAddress, Country defaultCountry, PostCodeDelDay defaultPostCodeDelDay)
        {
            bool bRet = false;
            string log1 = "";

            try
            {
                // Each required-field failure writes its message to MessageLog and returns at
                // once, so the shared log write at the end is not reached.
                if (String.IsNullOrEmpty(sageUser.UserName))
                {
                    // user can not be empty
                    log1 += "Failed to fill address information. UserName can not be empty. <br>";
                    if (!String.IsNullOrEmpty(log1)) MessageLog.AppendLine("<b style='color: red;'> " + log1 + "</b>");
                    return bRet;
                }
                if (String.IsNullOrEmpty(sageUser.AddressId))
                {
                    // address id can not be empty
                    log1 += "Failed to fill address information. AddressId can not be empty for user : " + sageUser.UserName + "<br>";
                    if (!String.IsNullOrEmpty(log1)) MessageLog.AppendLine("<b style='color: red;'> " + log1 + "</b>");
                    return bRet;
                }
                // A blank update type is treated as an insert. This changes the row object itself,
                // and the caller later reads that value.
                if (String.IsNullOrEmpty(sageUser.UpdateType))
                {
                    sageUser.UpdateType = "I";
                }

                // The user is matched on trimmed, case-insensitive user name, and the first match
                // wins.
                User user = userRepository.Query.Where(s => s.UserName.Trim().ToLower() == sageUser.UserName.Trim().ToLower()).FirstOrDefault();
                if (user == null)
                {
                    log1 += "<b style='color: red;'> " + "Failed to fill address information. User can not be found : " + sageUser.UserName + "<br>" + "</b>";
                    return bRet;
                }

                manageUserAddress.User = user;


                string strStreet = string.Empty;
                string strBlock = string.Empty;
                string strBuilding = string.Empty;
                string strTown = string.Empty;
                string strCounty = string.Empty;
                string strPostCode = string.Empty;
                string strCountry = string.Empty;
                // Each address field is trimmed, and null fields become empty strings, so the
                // postcode length check below cannot fail on null.
                if (sageUser.Street != null) strStreet = sageUser.Street.Trim();
                if (sageUser.Block != null) strBlock = sageUser.Block.Trim();
                if (sageUser.Buliding != null) strBuilding = sageUser.Buliding.Trim();
                if (sageUser.City != null) strTown = sageUser.City.Trim();
                if (sageUser.County != null) strCounty = sageUser.County.Trim();
                if (sageUser.ZipCode != null) strPostCode = sageUser.ZipCode.Trim();
                if (sageUser.Country != null) strCountry = sageUser.Country.Trim();


                manageUserAddress.UserName = sageUser.UserName;
                manageUserAddress.UserAdd1 = strStreet;
                manageUserAddress.UserAdd2 = strBlock;
                manageUserAddress.UserAdd3 = strBuilding;
                manageUserAddress.UserTown = strTown;
                manageUserAddress.UserCounty = strCounty;
                manageUserAddress.UserPostCode = strPostCode;

                manageUserAddress.DefaultShipTo = sageUser.Default;


                // Set the post code details
                PostCodeDelDay delDay = null;
                // Postcodes of four or more characters are looked up in full first, then by their
                // first 4, 3 and 2 characters until one matches. For example, "AB12 3CD" tries
                // "AB12 3CD", "AB12", "AB1" and then "AB". Shorter postcodes skip the lookup, and
                // no match falls back to the default delivery day.
                if (strPostCode.Length >= 4)
                {
                    delDay = postcodedeldayRepository.Query.FirstOrDefault(a => a.PostCode.Trim().ToUpper() == strPostCode.ToUpper());
                    for (int i = 4; ((i > 1) && (delDay == null)); i--)
                    {
                        delDay = postcodedeldayRepository.Query.FirstOrDefault(a => a.PostCode.Trim().ToUpper() == strPostCode.Substring(0, i).ToUpper());
                    }
                }

                if (delDay == null) delDay = defaultPostCodeDelDay;

                manageUserAddress.PostCode = delDay;


                // Set the Country
                if (!String.IsNullOrEmpty(strCountry))
                {
                    // The country is matched case-insensitively on the two-letter ISO code. A
                    // blank or unknown code uses the default country.
                    Country currentCountry = countryRepository.Query.FirstOrDefault(c => c.ISOCountryCode2.ToUpper() == strCountry.ToUpper());
                    if (currentCountry != null) manageUserAddress.Country = currentCountry; else manageUserAddress.Country = defaultCountry;
                }
                else manageUserAddress.Country = defaultCountry;


                manageUserAddress.UpdateType = sageUser.UpdateType;
                manageUserAddress.LocationId = sageUser.AddressId;


                if (!String.IsNullOrEmpty(sageUser.AreaCode))
                {
                    // Area and delivery service ids are set only when a matching code is found;
                    // otherwise they keep whatever value the new object already has.
                    AllAreas allAreas = allAreasRepository.Query.Where(s=>s.Code == sageUser.AreaCode).FirstOrDefault();
                    if(allAreas != null)
                        manageUserAddress.AreaCodeId = allAreas.Id;
                }

                if (!String.IsNullOrEmpty(sageUser.DeliveryService))
                {
                    AllService allService = allServiceRepository.Query.Where(s => s.ServiceCode == sageUser.DeliveryService).FirstOrDefault();
                    if(allService != null)
                        manageUserAddress.DeliveryServiceId = allService.Id;
                }

                // Every imported address is stored as a ShipTo address, stamped with the local
                // time at which it was filled.
                manageUserAddress.DeliveryCode = "ShipTo";
                manageUserAddress.DateTimeStamp = DateTime.Now;
                bRet = true;
            }
            catch (Exception ex)
            {
                // An exception during lookups is recorded in the log text, and the method returns
                // false.
                log1 += "Failed to identify ShipTo address. " + ex + "<br>";
            }

            // Writes any text collected on the exception path to MessageLog before returning.
            if (!String.IsNullOrEmpty(log1)) MessageLog.AppendLine("<b style='color: red;'> " + log1 + "</b><br>");
            return bRet;
        }
    }
}
