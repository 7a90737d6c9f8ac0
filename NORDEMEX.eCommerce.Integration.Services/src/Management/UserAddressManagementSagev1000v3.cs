/*
 * Imports user delivery addresses from the Sage 1000 v3 web service into the eCommerce database,
 * one reply row at a time. ImportUserAddresses first checks that the service configuration is
 * enabled and that no recent run is still open. It then records a DataExchange row, requests the
 * addresses changed since a start date, maps each row with FillInAddressInformation and saves it
 * through UserAddressSave inside its own context and transaction. The shared MessageLog collects
 * HTML-formatted messages during the run. The finally block writes the counts, request and reply
 * XML and the outcome back through CommonUtils.
 */
#region Namespace
using System;
using System.Linq;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v3;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using AutoMapper;
using static NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;
using log4net;
using NORDEMEX.eCommerce.Repositories;
using System.Reflection;
using System.Data.Entity;
using System.Web.Configuration;
#endregion

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// Holds repositories that are re-created against new contexts at several points in a run, so
    /// each property always points at whichever context was created most recently.
    /// </summary>
    class UserAddressManagementSagev1000v3 : ManagementBase
    {
        #region Intercafing property
        /// <summary>
        /// FillInAddressInformation reads userRepository, countryRepository,
        /// postcodedeldayRepository, allAreasRepository and allServiceRepository, so the import
        /// loop must bind them to the current row's context before calling it.
        /// </summary>
        IUserRepository userRepository { get; set; }
        ICurrencyRepository currencyRepository { get; set; }
        IECommerceControlRepository eCommerceControlRepository { get; set; }
        ICountryRepository countryRepository { get; set; }
        IPostCodeDelDayRepository postcodedeldayRepository { get; set; }
        IUserAddressRepository userAddressRepository { get; set; }
        IDataExchangeRepository dataExchangeRepository { get; set; }
        IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        IAllServiceRepository allServiceRepository { get; set; }
        IAllAreasRepository allAreasRepository { get; set; }
        IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; } 
        ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        #endregion


        #region Private members
        /// <summary>
        /// The logger is named after the declaring type, which is found through reflection on the
        /// field initializer's method.
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        /// <summary>
        /// Builds the repositories needed before any row is processed, so the configuration and
        /// DataExchange checks in ImportUserAddresses can run. It also points the Membership and
        /// Role providers at the given connection string.
        /// </summary>
        public UserAddressManagementSagev1000v3(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            // One context is shared by these five repositories until ImportUserAddresses replaces
            // them.
            NORDEMEX.eCommerce.Repositories.EntityFramework.NORDEMEXDbContext dbContext = GetNORDEMEXDbContext();
            dataExchangeRepository = new DataExchangeRepository(dbContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
            serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
            systemConfigurationRepository = new SystemConfigurationRepository(dbContext);

            // Writes the connection string into the provider's non-public field by reflection.
            // Membership.Provider is a static, process-wide instance, so the change affects every
            // caller in the process. If the provider type has no such field, GetField returns null
            // and the write is skipped.
            var fieldProvider = System.Web.Security.Membership.Provider.GetType().GetField("_sqlConnectionString", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            if (fieldProvider != null)
                fieldProvider.SetValue(System.Web.Security.Membership.Provider, eCommerceConnectionString);

            // Does the same for the role provider, with the same null check and the same
            // process-wide effect.
            var fieldRoleProvider = System.Web.Security.Roles.Provider.GetType().GetField("_sqlConnectionString", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            if (fieldRoleProvider != null)
                fieldRoleProvider.SetValue(System.Web.Security.Roles.Provider, eCommerceConnectionString);
        }


        #region Import users

        /// <summary>
        /// Exposes the address rows from the most recent reply that was not null. It is only
        /// assigned when a reply arrives, so a failed call leaves the previous run's rows in place.
        /// </summary>
        public NORDEMEX.eCommerce.Integration.Services.Sage1000v3.ArrayOfGetAddressesResponseTypeRowRow[] m_useraddressesResponseType { get; set; }

        /// <summary>
        /// Import users from Sage
        /// </summary>
        public Response ImportUserAddresses(DateTime? fromDate)
        {
            // Success starts false and is overwritten from bSuccess in the finally block. The
            // early returns below set it to true because a disabled service or an overlapping run
            // is not treated as a failure.
            Response response = new Response();
            response.Success = false;
            NORDEMEX.eCommerce.Domain.Entities.DataExchange dataExchange = null;
            string responseXML = String.Empty;
            string messageXML = string.Empty;
            GetAddressesType sService = null;
            GetAddressesResponseType oService = null;
            // Seeded from the configuration's LatestServiceUpdateDateTimeStamp. It is then raised
            // to the newest ModifiedDate among rows whose save was allowed to continue.
            DateTime latestDateTimeStamp = new DateTime(1900, 1, 1);
            bool bSuccess = false;
            int iAddedCount = 0;
            int iFailedAddCount = 0;
            int iUpdatedCount = 0;
            int iFailedUpdateCount = 0;
            int iDeletedCount = 0;
            int iFailedDeleteCount = 0;
            // MessageLog is shared instance state, so it is cleared at the start and again at the
            // end so that one run's messages never leak into the next.
            MessageLog.Clear();


            // Check whether this service is enabled
            NORDEMEX.eCommerce.Domain.Entities.ServiceConfiguration serviceConfiguration = serviceConfigurationRepository.Query
                                .FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "Sagev1000v3" && sc.ServiceName == "ImportUserAddresses");
            // With no matching enabled configuration the method returns at once, without creating
            // a DataExchange record.
            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("ImportUserAddresses Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("ImportUserAddresses Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }


            // Check if any other instance of ImportUserAddresses is currently running
            dataExchange = dataExchangeRepository.Query
                                                       .FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.Running);

            // A DataExchange row with status Running for this configuration acts as a lock against
            // overlapping imports.
            if (dataExchange != null)
            {
                // A Running row older than one day is treated as left over from an interrupted
                // run. It is deleted and the import proceeds. A newer row makes this call return
                // without doing any work.
                if (dataExchange.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    // This record should be removed
                    dataExchangeRepository.Delete(dataExchange);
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
                // The explicit cast needs the configuration's nullable timestamp to have a value.
                // This line is inside the try, so a failure here is caught by the outer handler.
                latestDateTimeStamp = (DateTime)serviceConfiguration.LatestServiceUpdateDateTimeStamp;

                // Insert a DataExchange record 
                dataExchange = new NORDEMEX.eCommerce.Domain.Entities.DataExchange();
                // A fresh context is used for the new DataExchange row, separate from the one that
                // ran the lock check and any stale-row delete.
                NORDEMEX.eCommerce.Repositories.EntityFramework.NORDEMEXDbContext dbContext0 = GetNORDEMEXDbContext();
                dataExchangeRepository = new DataExchangeRepository(dbContext0);

                // Fills in the DataExchange row's initial fields for this service name and type.
                // Only the configuration id is set here, before the row is saved.
                GetCommonUtils().InitializeDataExchange(dataExchange, "ImportUserAddresses", "Sagev1000v3");
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;

                dataExchangeRepository.Add(dataExchange);
                // Saving here gives the row its id and makes it visible to any later run's Running
                // check while this import is in progress.
                dataExchangeRepository.SaveChanges(); // Save to get the Id

                // Create Sagev1000v3 web service client
                Sagev1000v3ServiceIntegration sagev1000v3Integration = GetSagev1000v3Integration();
                Sage1000v3.ServiceClient objSageWebService = null;

                // Get a wrapper object of Sage Webservice reference
                objSageWebService = sagev1000v3Integration.GetSage1000v3ServiceReference();

                // When no service client can be obtained, no request is sent and the run is marked
                // unsuccessful in the else branch below.
                if (objSageWebService != null)
                {
                    // Obtain user updated or deleted from web service
                    try
                    {
                        // An explicit fromDate takes precedence. Otherwise the start point comes
                        // from the stored last-update date for this service.
                        DateTime lastUpdateDate = new DateTime(1900, 1, 1);
                        if (!fromDate.HasValue)
                        {
                            lastUpdateDate = GetCommonUtils().GetLastUpdateDateServiceConfiguration("ImportUserAddresses", "Sagev1000v3");
                        }
                        else
                        {
                            lastUpdateDate = (DateTime)fromDate;
                        }
                        // The service receives the start date as text in the format
                        // year-month-day, then hours, minutes and seconds run together, then
                        // milliseconds after a dot.
                        sService = new GetAddressesType()
                        {
                            UpdateDate = lastUpdateDate.ToString("yyyy-MM-dd HHmmss.fff") 
                        };
                        // If this call throws, oService stays null and the reply handling below
                        // goes to its "Reply is null" branch.
                        oService = objSageWebService.GetAddresses(sService);
                    }
                    catch (System.ServiceModel.FaultException fex)
                    {
                        // SOAP exception
                        bSuccess = false;
                        // On a SOAP fault the fault text replaces responseXML and the DataExchange
                        // is marked Failed. Because no reply object exists, the finally block
                        // leaves this text in place.
                        responseXML = "";
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + fex.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + fex.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + fex.Message);
                        logger.Error("SOAP Message Reason : " + fex.Reason?.ToString());
                        responseXML = "SOAP Error Message : " + fex.Message + " , SOAP Error Reason : " + fex.Reason?.ToString();
                        dataExchange.Status = DataExchangeStatusType.Failed;
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is only logged here. bSuccess then stays false
                        // because oService is null.
                        logger.Error("Failed ImportUserAddressesv2 request. ", ex);
                        MessageLog.AppendLine("<b style='color: red;'>Failed ImportUserAddressesv2 request. " + ex?.ToString() + "</b><br>");
                    }

                    // Handle response
                    if (oService != null)
                    {
                        // bSuccess is set true once, then combined with each row's mapping result
                        // at the end of that row. As a result, a single row that fails to map or
                        // throws makes the whole run unsuccessful.
                        m_useraddressesResponseType = oService.GetAddressesResult;
                        bSuccess = true;

                        foreach (NORDEMEX.eCommerce.Integration.Services.Sage1000v3.ArrayOfGetAddressesResponseTypeRowRow sageUser in oService.GetAddressesResult)
                        {
                            // Each row gets its own context, disposed at the end of the row, so
                            // entities tracked for one row are discarded before the next row
                            // begins.
                            using (var dbContext = GetNORDEMEXDbContext())
                            {
                                userRepository = new UserRepository(dbContext);

                                countryRepository = new CountryRepository(dbContext);
                                postcodedeldayRepository = new PostCodeDelDayRepository(dbContext);
                                userAddressRepository = new UserAddressRepository(dbContext);
                                eCommerceControlRepository = new ECommerceControlRepository(dbContext);
                                allServiceRepository = new AllServiceRepository(dbContext);
                                allAreasRepository = new AllAreasRepository(dbContext);

                                // Turns off Entity Framework entity validation for saves made
                                // through this row's context.
                                dbContext.Configuration.ValidateOnSaveEnabled = false;

                                // The first ECommerceControl row supplies the default country. The
                                // first post code containing "Unknown" is the fallback
                                // delivery-day entry.
                                var eCommerceControl = eCommerceControlRepository.Query.FirstOrDefault();
                                var defaultCountry = countryRepository.Query.FirstOrDefault(c => c.Id == eCommerceControl.CountryId);
                                var defaultPostCodeDelDay = postcodedeldayRepository.Query.FirstOrDefault(a => a.PostCode.Contains("Unknown"));
                                bool bInterfile = false;
                                bool bContinue = false;




                                try
                                {
                                    ManagementUserAddress useraddress = null;
                                    // A row with an empty UserName skips mapping and saving. It is
                                    // only logged and changes none of the counters, but bInterfile
                                    // stays false, so it still clears bSuccess.
                                    if (!string.IsNullOrEmpty(sageUser.UserName))
                                    {
                                        // The transaction covers only this row. Each branch below
                                        // either commits after SaveChanges or rolls back, so a
                                        // failed row leaves no partial changes.
                                        using (DbContextTransaction transaction0 = dbContext.Database.BeginTransaction())
                                        {
                                            useraddress = new ManagementUserAddress();
                                            // Mapping reads from the repositories bound just
                                            // above. A false result means nothing is saved for
                                            // this row.
                                            bInterfile = FillInAddressInformation(sageUser, useraddress, defaultCountry, defaultPostCodeDelDay);
                                            if (bInterfile)
                                            {
                                                string sMsg = "";
                                                // SaveUserAddressDetails decides whether the row is
                                                // an add, an update or a delete, and reports it
                                                // through the bAddedValue, bUpdatedValue and
                                                // bDeletedValue flags. Its bContinue flag says
                                                // whether to commit, and any message it produces
                                                // comes back through sMsg.
                                                UserAddressSave userAddressSave = new UserAddressSave(ECommerceConnectionString);
                                                SaveResult result = userAddressSave.SaveUserAddressDetails(useraddress, userAddressRepository, ref sMsg);

                                                if (!string.IsNullOrEmpty(sMsg))
                                                {
                                                    MessageLog.AppendLine(sMsg);
                                                    sMsg = "";
                                                }
                                                // The flags are checked in the order added, updated,
                                                // deleted, so only the first true flag is counted.
                                                // If none is set, the transaction is neither
                                                // committed nor rolled back here.
                                                bContinue = result.bContinue;

                                                if (result.bAddedValue == true)
                                                {
                                                    if (bContinue)
                                                    {
                                                        // SaveChanges runs before Commit so the row's
                                                        // changes are written inside the open transaction.
                                                        dbContext.SaveChanges();
                                                        transaction0.Commit();
                                                        iAddedCount++;
                                                    }
                                                    else
                                                    {
                                                        // On rollback nothing from this row persists, and
                                                        // the failure is counted against the kind of change
                                                        // that was attempted.
                                                        transaction0.Rollback();
                                                        MessageLog.AppendLine("<b style='color: red;'>Failed to add new address :" + sageUser.UserName + "</b><br>");
                                                        logger.Error("Failed to add new user :" + sageUser.UserName);
                                                        iFailedAddCount++;
                                                    }

                                                }
                                                else if (result.bUpdatedValue == true)
                                                {
                                                    if (bContinue)
                                                    {
                                                        dbContext.SaveChanges();
                                                        transaction0.Commit();
                                                        iUpdatedCount++;
                                                    }
                                                    else
                                                    {
                                                        transaction0.Rollback();
                                                        MessageLog.AppendLine("<b style='color: red;'>Failed to Update User address:" + sageUser.UserName + "</b><br>");
                                                        logger.Error("Failed to Update User :" + sageUser.UserName);
                                                        iFailedUpdateCount++;
                                                    }

                                                }
                                                else if (result.bDeletedValue == true)
                                                {
                                                    if (bContinue)
                                                    {
                                                        dbContext.SaveChanges();
                                                        transaction0.Commit();
                                                        iDeletedCount++;
                                                    }
                                                    else
                                                    {
                                                        transaction0.Rollback();
                                                        MessageLog.AppendLine("<b style='color: red;'>Failed to delete User :" + sageUser.UserName + "</b><br>");
                                                        logger.Error("Failed to delete User address :" + sageUser.UserName);
                                                        iFailedDeleteCount++;
                                                    }
                                                }

                                            }
                                            else
                                            {
                                                // FillInAddressInformation may return before it
                                                // defaults UpdateType, so the default is applied
                                                // again here. A failed mapping is then counted under
                                                // I, U or D. Any other UpdateType value is not
                                                // counted at all.
                                                if (string.IsNullOrEmpty(sageUser.UpdateType)) sageUser.UpdateType = "I";
                                                if (sageUser.UpdateType == "I") iFailedAddCount++;
                                                if (sageUser.UpdateType == "U") iFailedUpdateCount++;
                                                if (sageUser.UpdateType == "D") iFailedDeleteCount++;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        MessageLog.AppendLine("<b style='color: red;'>Failed to add new user address . The user name field is empty/blank" + sageUser.UserName + "</b><br>");
                                        logger.Error("Failed to add new user address. The user name field is empty/blank" + sageUser.UserName);
                                    }

                                    // Only rows whose save result allowed continuing can move the
                                    // latest timestamp forward. A ModifiedDate that fails to parse
                                    // is ignored.
                                    if (bContinue)
                                    {
                                        if (!string.IsNullOrEmpty(sageUser.ModifiedDate))
                                        {
                                            DateTime rowModifiedDate;
                                            if (DateTime.TryParse(sageUser.ModifiedDate, out rowModifiedDate) && rowModifiedDate > latestDateTimeStamp) latestDateTimeStamp = rowModifiedDate;
                                        }
                                    }

                                    // Running AND of the reply flag with each row's mapping
                                    // result; a row with an empty UserName also counts as false
                                    // here.
                                    bSuccess = bSuccess && bInterfile;
                                }
                                catch(Exception ex)
                                {
                                    // An exception on one row is recorded and clears bSuccess, but
                                    // the loop goes on to the next row.
                                    bSuccess = false;
                                    MessageLog.AppendLine("<b style='color: red;'>Failed to add/update User address :" + sageUser.UserName + ex?.ToString() + "</b><br>");
                                    logger.Error("Failed to add/update User address" + sageUser.UserName + " Exception : " + ex?.ToString());
                                }

                            }
                        }
                    }
                    else
                    {
                        // Reached both when the service returned null and when the request threw,
                        // since both leave oService null.
                        bSuccess = false;
                        MessageLog.AppendLine("<b style='color: red;'>Failed ImportUserAddressesv2 request. Reply is null.</b><br>");
                        logger.Error("Failed ImportUserAddressesv2 request. Reply is null.");
                    }
                }
                else
                {
                    bSuccess = false;
                    MessageLog.AppendLine("<b style='color: red;'>Failed to get the Sage Service Reference. Please contact the administrator.</b><br>");
                    logger.Error("Failed to get the Sage Service Reference. Please contact the administrator. ");
                }

            }
            catch (Exception ex)
            {
                // Catches failures outside the per-row handling, such as creating the DataExchange
                // row or getting the service client. The finally block still runs afterwards.
                bSuccess = false;
                MessageLog.AppendLine("<b style='color: red;'> " + ex?.ToString() + "</b><br>");
                logger.Error("Exception :  " + ex?.ToString());
            }
            finally
            {
                // The closing writes use a new context and new repositories, independent of every
                // context used earlier in the run.
                NORDEMEX.eCommerce.Repositories.EntityFramework.NORDEMEXDbContext dbContext1 = GetNORDEMEXDbContext();                
                dataExchangeRepository = new DataExchangeRepository(dbContext1);
                dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext1);
                serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext1);
                dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext1);
                systemConfigurationRepository = new SystemConfigurationRepository(dbContext1);

                // The summary is appended to MessageLog before the "Please check data exchange
                // records" line is added. That line therefore appears only in SummaryMessage.
                string sSummaryStatus = string.Empty;
                sSummaryStatus += "------ Summary -------<br>";
                sSummaryStatus += "<b style='color: green;'>Number of new user address imported : " + iAddedCount.ToString() + "</b><br>";
                sSummaryStatus += "<b style='color: red;'>Number of new user address failed to be imported : " + iFailedAddCount.ToString() + "</b><br>";
                sSummaryStatus += "<b style='color: green;'>Number of user address updated : " + iUpdatedCount.ToString() + "</b><br>";
                sSummaryStatus += "<b style='color: red;'>Number of user address failed to be updated : " + iFailedUpdateCount.ToString() + "</b><br>";
                sSummaryStatus += "<b style='color: green;'>Number of user address deleted : " + iDeletedCount.ToString() + "</b><br>";
                sSummaryStatus += "<b style='color: red;'>Number of user address failed to be deleted : " + iFailedDeleteCount.ToString() + "</b><br>";
                MessageLog.AppendLine(sSummaryStatus);
                sSummaryStatus += "Please check data exchange records for more details.<br>";
                response.SummaryMessage = sSummaryStatus;

                // Finally, record the data exchange
                CommonUtils utlComm = GetCommonUtils();

                // The request and the reply are serialized only if they were created. Otherwise
                // messageXML stays empty, and responseXML keeps either empty text or the SOAP
                // fault text.
                if (sService != null)
                {
                    messageXML = utlComm.ObjectToXmlString(sService);
                }

                if (oService != null)
                {
                    responseXML = utlComm.ObjectToXmlString(oService);
                }

                try
                {
                    // Update Dataexchange    
                    dataExchange.Added = iAddedCount;
                    // The Failed count is the sum of the three failure counters. Rows skipped for
                    // an empty UserName are not part of any count.
                    dataExchange.Updated = iUpdatedCount;
                    dataExchange.Deleted = iDeletedCount;
                    dataExchange.Failed = iFailedAddCount + iFailedUpdateCount + iFailedDeleteCount;
                    string sLog = MessageLog.ToString();
                    // Hands the outcome, XML, timings, counts and log text to CommonUtils, which
                    // persists the configuration and DataExchange updates through the repositories
                    // passed in. sLog is passed by reference so the helper can change it.
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(bSuccess, serviceConfiguration, messageXML, responseXML,
                                                                    startDate, DateTime.Now, dataExchange, ref sLog,
                                                                    dataExchangeRepository,
                                                                    dataExchangeAuditRepository, serviceConfigurationRepository,
                                                                    dataExchangeMessageRepository, null, true);
                    // If the helper changed the log text, the whole returned text is appended to
                    // MessageLog and also written to the error log.
                    if (MessageLog.ToString() != sLog)
                    {
                        MessageLog.AppendLine(sLog);
                        logger.Error(sLog);
                    }
                }
                catch (System.Data.Entity.Core.EntityException dbEntt)
                {
                    // there is something wrong with db connection
                    logger.Error("Database operation failed : " + dbEntt);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + dbEntt?.ToString() + "</b></br>");
                    response.Success = false;
                }
                // The final Success value is bSuccess, assigned after the database-error handler
                // runs.
                response.Success = bSuccess;
                response.Message = MessageLog.ToString();
                // Cleared after copying into the response, so the shared builder starts empty for
                // the next call.
                MessageLog.Clear();
            }


            return response;
        }
        #endregion


        /// <summary>
        /// Copies one Sage row into manageUserAddress and returns true only if every step
        /// succeeded. It returns false with a message when UserName or AddressId is empty, when no
        /// matching user exists, or when an exception occurs. It also changes sageUser by
        /// defaulting an empty UpdateType to "I".
        /// </summary>
        private bool FillInAddressInformation(NORDEMEX.eCommerce.Integration.Services.Sage1000v3.ArrayOfGetAddressesResponseTypeRowRow sageUser, ManagementUserAddress manageUserAddress,
                                              Country defaultCountry, PostCodeDelDay defaultPostCodeDelDay)
        {
            bool bResult = false;
            string sError = "";
            

            try
            {
                // These two checks return before UpdateType is defaulted, which is why the caller
                // applies that default again on failure.
                if (string.IsNullOrEmpty(sageUser.UserName))
                {
                    sError += "Failed to fill address information. UserName can not be empty. <br>";
                    if (!string.IsNullOrEmpty(sError)) MessageLog.AppendLine("<b style='color: red;'> " + sError + "</b>");
                    return bResult;
                }

                if (string.IsNullOrEmpty(sageUser.AddressId))
                {
                    sError += "Failed to fill address information. AddressId can not be empty for user : " + sageUser.UserName + "<br>";
                    if (!string.IsNullOrEmpty(sError)) MessageLog.AppendLine("<b style='color: red;'> " + sError + "</b>");
                    return bResult;
                }

                if (string.IsNullOrEmpty(sageUser.UpdateType))
                {
                    sageUser.UpdateType = "I";
                }

                // The user match ignores case and surrounding whitespace on both sides, and the
                // first match wins.
                User user = userRepository.Query.Where(s => s.UserName.Trim().ToLower() == sageUser.UserName.Trim().ToLower()).FirstOrDefault();
                if (user == null)
                {
                    sError += "<b style='color: red;'> Failed to fill address information. User can not be found : " + sageUser.UserName + "<br></b>";
                    MessageLog.AppendLine(sError);
                    return bResult;
                }

                manageUserAddress.User = user;

                string strAddOne = string.Empty;
                string strAddTwo = string.Empty;
                string strAddThree = string.Empty;
                string strTown = string.Empty;
                string strCounty = string.Empty;
                string strPostCode = string.Empty;
                string strCountry = string.Empty;

                // Null address fields become empty strings and all others are trimmed, so the
                // properties below are never null.
                if (sageUser.Street != null) strAddOne = sageUser.Street.Trim();
                if (sageUser.Block != null) strAddTwo = sageUser.Block.Trim();
                if (sageUser.Buliding != null) strAddThree = sageUser.Buliding.Trim();               
                if (sageUser.City != null) strTown = sageUser.City.Trim();
                if (sageUser.County != null) strCounty = sageUser.County.Trim();
                if (sageUser.ZipCode != null) strPostCode = sageUser.ZipCode.Trim();
                if (sageUser.Country != null) strCountry = sageUser.Country.Trim(); 


                manageUserAddress.UserName = sageUser.UserName;
                manageUserAddress.UserAdd1 = strAddOne;
                manageUserAddress.UserAdd2 = strAddTwo;
                manageUserAddress.UserAdd3 = strAddThree;
                manageUserAddress.UserTown = strTown;
                manageUserAddress.UserCounty = strCounty;
                manageUserAddress.UserPostCode = strPostCode;
                manageUserAddress.DefaultShipTo = sageUser.Default;
                
                PostCodeDelDay postcodedelday = null;
                // Post codes shorter than four characters skip the lookup and get the default
                // entry. Otherwise the full code is tried first, then prefixes of four, three and
                // two characters. For example, "AB12 3CD" tries "AB12 3CD", then "AB12", "AB1" and
                // "AB", stopping at the first match; all comparisons ignore case.
                if (strPostCode.Length >= 4)
                {
                    postcodedelday = postcodedeldayRepository.Query.FirstOrDefault(a => a.PostCode.Trim().ToUpper() == strPostCode.ToUpper());
                    for (int i = 4; i > 1 && postcodedelday == null; i--)
                    {
                        postcodedelday = postcodedeldayRepository.Query.FirstOrDefault(a => a.PostCode.Trim().ToUpper() == strPostCode.Substring(0, i).ToUpper());
                    }
                }

                // Falls back to the "Unknown" entry the caller found. If that entry was also
                // missing, PostCode ends up null.
                if (postcodedelday == null) postcodedelday = defaultPostCodeDelDay;
                manageUserAddress.PostCode = postcodedelday;

                // The country is matched on its two-letter ISO code, ignoring case. An empty or
                // unknown code falls back to the control record's country.
                if (!string.IsNullOrEmpty(strCountry))
                {
                    Country country = countryRepository.Query.FirstOrDefault(c => c.ISOCountryCode2.ToUpper() == strCountry.ToUpper());
                    if (country != null) manageUserAddress.Country = country;
                    else manageUserAddress.Country = defaultCountry;
                }
                else manageUserAddress.Country = defaultCountry;

                manageUserAddress.UpdateType = sageUser.UpdateType;
                manageUserAddress.LocationId = sageUser.AddressId;

                // Area code and delivery service ids are set only when the code is present and
                // found. Otherwise those properties keep whatever value they already had.
                if (!string.IsNullOrEmpty(sageUser.AreaCode))
                {
                    AllAreas areacode = allAreasRepository.Query.Where(s => s.Code == sageUser.AreaCode).FirstOrDefault();
                    if (areacode != null) manageUserAddress.AreaCodeId = areacode.Id;
                }

                if (!string.IsNullOrEmpty(sageUser.DeliveryService))
                {
                    AllService allservice = allServiceRepository.Query.Where(s => s.ServiceCode == sageUser.DeliveryService).FirstOrDefault();
                    if (allservice != null) manageUserAddress.DeliveryServiceId = allservice.Id;
                }

                // Every imported address is marked as a ShipTo delivery address.
                manageUserAddress.DeliveryCode = "ShipTo";

               

                // The timestamp is local time taken at mapping, not the row's ModifiedDate.
                manageUserAddress.DateTimeStamp = DateTime.Now;

                bResult = true;
            }
            catch(Exception ex)
            {
                // Reaching this handler leaves bResult false, so the caller counts the row as
                // failed for its UpdateType.
                sError = sError + "Failed to identify ShipTo address. " + ex?.ToString() + "<br>";
            }

            // Only the exception path reaches this point with text in sError; the validation
            // failures above have already appended their messages and returned.
            if (!string.IsNullOrEmpty(sError)) MessageLog.AppendLine("<b style='color: red;'> " + sError + "</b><br>");
            return bResult;
        }
    }
}
