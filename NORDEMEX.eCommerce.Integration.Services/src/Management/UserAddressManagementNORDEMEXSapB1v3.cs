/*
 * Imports user ship-to addresses from a remote SOAP service into the eCommerce database and
 * records each run as a DataExchange entry. ImportUserAddressesV3 runs only when its service
 * configuration is enabled and due, and when no recent pending DataExchange exists. It then takes
 * rows from the service or from a supplied XML document, and converts both response shapes into
 * GetAddressesISESResponseTypeRow. FillInAddressInformation turns each row into a
 * ManagementUserAddress, which UserAddressSave stores inside that row's own context and
 * transaction. Ids of added and updated addresses are sent back through a tasks integration, and
 * the finally block stores the counts, the request and response XML, and the date watermark.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using ServiceConfiguration = NORDEMEX.eCommerce.Domain.Entities.ServiceConfiguration;
using System.Xml.Serialization;
using log4net;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using System.Data.Entity;
using CommonClasses = NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;
using NORDEMEX.eCommerce.Domain.Enums;
using AutoMapper;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// Runs one import pass per call to ImportUserAddressesV3. The repository properties are shared
    /// state: some are rebound to new contexts during the run, so a method that reads them sees
    /// whichever context was bound last.
    /// </summary>
    class UserAddressManagementNORDEMEXSapB1v3 : ManagementBase
    {
        /// <summary>
        /// userRepository, currencyRepository, eCommerceControlRepository, countryRepository,
        /// postcodedeldayRepository, userAddressRepository, allServiceRepository and
        /// allAreasRepository are not set by the constructor. The per-row loop assigns most of
        /// them, so FillInAddressInformation, which reads userRepository, accountRepository,
        /// postcodedeldayRepository and countryRepository, must only be called after that loop body
        /// has bound them.
        /// </summary>
        private IUserRepository userRepository { get; set; }
        private ICurrencyRepository currencyRepository { get; set; }
        private IECommerceControlRepository eCommerceControlRepository { get; set; }
        private ICountryRepository countryRepository { get; set; }
        private IPostCodeDelDayRepository postcodedeldayRepository { get; set; }
        /// <summary>
        /// Set once by the constructor and then replaced by the per-row loop, so after an import it
        /// points at the last row's context, which has already been disposed.
        /// </summary>
        private IAccountRepository accountRepository { get; set; }
        private IUserAddressRepository userAddressRepository { get; set; }        
        /// <summary>
        /// These five repositories are created on a single context in the constructor and created
        /// again on a new context in the finally block of the import, before the run's results are
        /// written.
        /// </summary>
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private IAllServiceRepository allServiceRepository { get; set; }
        private IAllAreasRepository allAreasRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        /// <summary>
        /// Holds the rows of the most recent successful fetch, already converted to the IS/ES row
        /// shape. It is publicly readable after ImportUserAddressesV3 returns, and it is only
        /// assigned when a response was obtained.
        /// </summary>
        public GetAddressesISESResponseTypeRow[] m_useraddressesResponseType { get; set; }

        /// <summary>
        /// log4net logger named after this class. Every message written here is also echoed into
        /// MessageLog as HTML.
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);


        /// <summary>
        /// Binds the configuration, DataExchange, audit, message and system-configuration
        /// repositories to one context. That context serves the gating queries at the start of an
        /// import.
        /// </summary>
        public UserAddressManagementNORDEMEXSapB1v3(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            var NORDEMEXDbContext = base.GetNORDEMEXDbContext();
            accountRepository = new AccountRepository(NORDEMEXDbContext);            
            dataExchangeRepository = new DataExchangeRepository(NORDEMEXDbContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(NORDEMEXDbContext);
            serviceConfigurationRepository = new ServiceConfigurationRepository(NORDEMEXDbContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(NORDEMEXDbContext);
            systemConfigurationRepository = new SystemConfigurationRepository(NORDEMEXDbContext);
        }

        /// <summary>
        /// Fetches address rows changed since fromDate, or since the stored last-update date when
        /// fromDate is null, and applies them. When xmlRequest is given, it is deserialised as the
        /// service response and no remote call is made. Returns Success true without doing any work
        /// when the job is disabled, not due, or already running. Otherwise Success reflects
        /// bSuccess, which any row failure, send-back failure or exception turns false.
        /// </summary>
        public Response ImportUserAddressesV3(DateTime? fromDate, XDocument xmlRequest = null)
        {
            Response response = new Response();
            response.Success = false;
            
            DataExchange dataExchange = null;
            GetAddresses2Type m_SageUserSearchType = null;
            GetAddresses2ResponseType m_SageUserSearchResponseType = null;
            GetAddressesISESType m_GetAddressesISESType = null;
            GetAddressesISESResponseType m_GetAddressesISESResponseType = null;
            // Stays empty for the IS/ES path. On the other path it receives the converted rows
            // from the GetAddresses2 response.
            List<GetAddressesISESResponseTypeRow> addressesTypeLists = new List<GetAddressesISESResponseTypeRow>();
            // Seeded from the service configuration at the start of the try block. It is raised
            // only by successfully saved rows, and is handed to
            // UpdateSystemConfigurationAndDataExchange as the new watermark.
            DateTime LatestServiceUpdateDateTimeStamp = new DateTime(1900, 1, 1);
            string actual = string.Empty;
            string expected = string.Empty;
            bool bSuccess = false;
            string strAPIOrderPrefix = "";
            // The six counters are reported in the summary. Failed, failed-update and
            // failed-delete are summed into DataExchange.Failed at the end.
            int numberOfAdded = 0;  //added user
            int numberOfUpdated = 0;  //updated user            
            int numberOfFailed = 0; //failed to add user
            int numberOfFailedUpdated = 0; //failed to updated user
            int numberOfDeleted = 0; // deleted user            
            int numberOfFailedDeleted = 0; // failed deleted user            
            // MessageLog is the run's shared HTML message buffer. Clearing it first keeps messages
            // from an earlier call on this instance out of this response.
            MessageLog.Clear();

            // Only an enabled configuration whose ServiceType is SAPB1 in any case and whose
            // ServiceName matches exactly will run. With no match, the method returns before any
            // DataExchange is created.
            ServiceConfiguration serviceConfiguration = serviceConfigurationRepository.Query.Where(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "SAPB1" && sc.ServiceName == "ImportUserAddressesV3").FirstOrDefault();
            // These early returns sit outside the try/finally. The summary, the counters and the
            // DataExchange update are skipped, and Success is true so that a skipped run is not
            // reported as a failure.
            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("ImportUserAddressesV3 Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("ImportUserAddressesV3 Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }
            // GetJobRunTime decides from the configuration whether the schedule says this job
            // should run now.
            bool isDue = GetCommonUtils().GetJobRunTime(serviceConfiguration);
            if (!isDue)
            {
                response.Success = true;
                logger.Info("NotRun - ImportUserAddressesV3 Not Due to run yet.");
                MessageLog.AppendLine("NotRun - ImportUserAddressesV3 Not Due to run yet.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            //Check if there is still DataExchange record for getAddresses2 and still pending
            DataExchange m_DataExchange = dataExchangeRepository.Query.Where(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.Pending).FirstOrDefault();
            if (m_DataExchange != null)
            {
                // Pending records older than one day count as abandoned. For example, a record
                // stamped at 09:00 the previous day is past the check at 10:00 today (09:00 + 1
                // day < 10:00), so it is deleted and this run proceeds. One stamped at 11:00 the
                // previous day would block the run until 11:00 today.
                if (m_DataExchange.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    dataExchangeRepository.Delete(m_DataExchange);
                    dataExchangeRepository.SaveChanges();
                }
                else
                {
                    response.Success = true;
                    logger.Info("NotRun - ImportUserAddressesV3 still running.");
                    MessageLog.AppendLine("NotRun - ImportUserAddressesV3 still running.</br>");
                    response.Message = MessageLog.ToString();
                    return response;
                }
            }

            try
            {
                // Read before any row is processed, so the watermark can only move forward from
                // the configured value.
                LatestServiceUpdateDateTimeStamp = serviceConfiguration.LatestServiceUpdateDateTimeStamp;
                dataExchange = new DataExchange();
                // A fresh context means the Pending record is saved right away and independently
                // of the row contexts used later. Other runs can then see this run as in progress.
                var NORDEMEXDbContext = base.GetNORDEMEXDbContext();
                dataExchangeRepository = new DataExchangeRepository(NORDEMEXDbContext);
                InitializeDataExchange(dataExchange);                
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                // Saved before the remote call, so the record exists even if the fetch fails. The
                // finally block fills in its counts and status.
                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();
                
                NORDEMEXSapB1v1ServiceIntegation nordemexIntegration = GetNordemexServiceIntegration();
                // Remains null if the integration cannot build a client. That case is handled by
                // the else branch that reports a missing service reference.
                ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient m_NORDEMEXReference = null;                                
                m_NORDEMEXReference = nordemexIntegration.GetNORDEMEXServiceReference();


                //Getting Configured API Order Param. This is to be used to get IS/ES users addresses from Sage. 
                strAPIOrderPrefix = GetAPIOrderPrefix(systemConfigurationRepository);

                if (m_NORDEMEXReference != null)
                {
                    try
                    {
                        // The 1900 value is always replaced by one of the two branches below.
                        DateTime getCategoryDate = new DateTime(1900, 1, 1);
                        if (!fromDate.HasValue)
                            getCategoryDate = GetCommonUtils().GetLastUpdateDateServiceConfiguration("ImportUserAddressesV3", "SAPB1");
                        else
                            getCategoryDate = fromDate.Value;

                        // The trimmed, case-insensitive prefix IS or ES selects the
                        // GetAddressesISES operation and types. Any other prefix, including an
                        // empty one, uses GetAddresses2. The same test appears again wherever the
                        // two shapes differ.
                        if (strAPIOrderPrefix.Trim().ToUpper() == "IS" || strAPIOrderPrefix.Trim().ToUpper() == "ES")
                        {
                            // UpdateDate is sent as a year-month-day
                            // hour:minute:second.millisecond string. The company code comes from
                            // system configuration.
                            m_GetAddressesISESType = new GetAddressesISESType
                            {
                                UpdateDate = getCategoryDate.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                                Company = GetCompanyCode(systemConfigurationRepository)
                            };
                        }
                        else
                        {
                            m_SageUserSearchType = new GetAddresses2Type
                            {
                                UpdateDate = getCategoryDate.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                                Company = GetCompanyCode(systemConfigurationRepository)
                            };
                        }


                        // When a document is supplied, it must deserialise as the response type
                        // chosen by the prefix. Otherwise XmlSerializer throws, and the generic
                        // catch below logs it.
                        if (xmlRequest != null)
                        {
                            if (strAPIOrderPrefix.Trim().ToUpper() == "IS" || strAPIOrderPrefix.Trim().ToUpper() == "ES")
                            {
                                XmlSerializer serializer = new XmlSerializer(typeof(GetAddressesISESResponseType));
                                // ToXmlDocument comes from the Helpers namespace. Its InnerXml is
                                // read back as text so that XmlSerializer can consume it.
                                using (StringReader reader = new StringReader(xmlRequest.ToXmlDocument().InnerXml))
                                {
                                    m_GetAddressesISESResponseType = (GetAddressesISESResponseType)serializer.Deserialize(reader);
                                }
                            }
                            else
                            {
                                XmlSerializer serializer = new XmlSerializer(typeof(GetAddresses2ResponseType));
                                using (StringReader reader = new StringReader(xmlRequest.ToXmlDocument().InnerXml))
                                {
                                    m_SageUserSearchResponseType = (GetAddresses2ResponseType)serializer.Deserialize(reader);
                                }
                            }
                        }
                        else
                        {
                            // Exactly one of the two response fields is set here, matching the
                            // request object built above.
                            if (strAPIOrderPrefix.Trim().ToUpper() == "IS" || strAPIOrderPrefix.Trim().ToUpper() == "ES")
                                m_GetAddressesISESResponseType = m_NORDEMEXReference.ODSUKGetAddressesISES(m_GetAddressesISESType);
                            else
                                m_SageUserSearchResponseType = m_NORDEMEXReference.ODSUKGetAddresses2(m_SageUserSearchType);
                        }
                    }
                    catch (FaultException ex)
                    {
                        bSuccess = false;
                        actual = "";
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + ex.Message);
                        logger.Error("SOAP Message Reason : " + ex.Reason?.ToString() );
                        actual = "SOAP Error Message : " + ex.Message + " , SOAP Error Reason : " + ex.Reason?.ToString();
                        dataExchange.Status = DataExchangeStatusType.Failed;
                    }
                    catch (Exception ex)
                    {
                        bSuccess = false;
                        logger.Error("Failed ImportUserAddressesV3 request. ", ex);
                        MessageLog.AppendLine("<b style='color: red;'>Failed ImportUserAddressesV3 request. " + ex + "</b><br>");
                    }

                    // Mirrors the GetAddresses2 request into m_GetAddressesISESType. The finally
                    // block tests only that field before serialising the request, then picks the
                    // original GetAddresses2Type when the prefix is not IS or ES.
                    if (m_SageUserSearchType != null)
                    {
                        // AutoMapper's static Mapper is initialised here with a single map, and
                        // initialised again two steps below with a different one. Each Map call
                        // therefore relies on the Initialize call placed just before it.
                        Mapper.Initialize(c => c.CreateMap<GetAddresses2Type, GetAddressesISESType>());
                        m_GetAddressesISESType = Mapper.Map<GetAddresses2Type, GetAddressesISESType>(m_SageUserSearchType);
                    }

                    // Converts the GetAddresses2 rows into IS/ES rows so that one loop below
                    // handles both response shapes.
                    if (m_SageUserSearchResponseType != null)
                    {
                        m_GetAddressesISESResponseType = new GetAddressesISESResponseType();
                        Mapper.Initialize(c => c.CreateMap<GetAddresses2ResponseTypeRow, GetAddressesISESResponseTypeRow>());
                        addressesTypeLists = Mapper.Map<List<GetAddresses2ResponseTypeRow>, List<GetAddressesISESResponseTypeRow>>(m_SageUserSearchResponseType.GetAddresses2Result.ToList());

                        m_GetAddressesISESResponseType.GetAddressesISESResult = addressesTypeLists.ToArray();
                    }


                    // Still null when the fetch failed or the service returned nothing usable,
                    // which leads to the else branch.
                    if (m_GetAddressesISESResponseType != null)
                    {
                        // Collects ids only for committed adds and updates. Deletions are not sent
                        // back.
                        List<string> userAddressesIds = new List<string>();
                        m_useraddressesResponseType = m_GetAddressesISESResponseType.GetAddressesISESResult;
                        // Starts true and is cleared by any row that fails to save, any row
                        // exception, or a failed send-back.
                        bSuccess = true;

                        // Read once per run and passed to every row's postcode validation.
                        ZiptasticAPI ziptasticAPI = GetZiptasticAPIConfiguration(systemConfigurationRepository);                            

                        foreach (var sageUser in m_GetAddressesISESResponseType.GetAddressesISESResult)
                        {
                            // Each row gets its own context and transaction, so one row's failure
                            // or rollback leaves earlier committed rows in place. The repository
                            // properties are rebound to this context before
                            // FillInAddressInformation reads them.
                            using (var addressDbContext = base.GetNORDEMEXDbContext())
                            {
                                userRepository = new UserRepository(addressDbContext);
                                countryRepository = new CountryRepository(addressDbContext);
                                postcodedeldayRepository = new PostCodeDelDayRepository(addressDbContext);
                                userAddressRepository = new UserAddressRepository(addressDbContext);
                                accountRepository = new AccountRepository(addressDbContext);
                                eCommerceControlRepository = new ECommerceControlRepository(addressDbContext);
                                allServiceRepository = new AllServiceRepository(addressDbContext);
                                allAreasRepository = new AllAreasRepository(addressDbContext);
                                // Turns off Entity Framework's validation on SaveChanges for this
                                // context, so that validation rules do not block saving these
                                // rows.
                                addressDbContext.Configuration.ValidateOnSaveEnabled = false;

                                // grab relevant connected data/settings
                                var eCommerceControl = eCommerceControlRepository.Query.FirstOrDefault();
                                var defaultCountry = countryRepository.Query.FirstOrDefault(c => c.Id == eCommerceControl.CountryId);
                                var defaultPostCodeDelDay = postcodedeldayRepository.Query.FirstOrDefault(a => a.PostCode.Contains("Unknown"));

                                bool bSaveSuccess = false;
                                bool bContinue = false;

                                try
                                {
                                    // Rows with no UserName skip the transaction entirely. They
                                    // are logged but not counted in any counter.
                                    if (!string.IsNullOrEmpty(sageUser.UserName))
                                    {
                                        using (var dbContextTransaction = addressDbContext.Database.BeginTransaction())
                                        {
                                            CommonClasses.ManagementUserAddress manageUserAddress = new CommonClasses.ManagementUserAddress();
                                            string fillAddressMessageLog = "";

                                            // Returns false, with reasons in
                                            // fillAddressMessageLog, when the row cannot be
                                            // mapped. Postcode-validation messages go straight to
                                            // MessageLog inside that method.
                                            bSaveSuccess = FillInAddressInformation(sageUser, manageUserAddress, defaultCountry, defaultPostCodeDelDay, ref fillAddressMessageLog, ziptasticAPI, strAPIOrderPrefix);
                                            if (!string.IsNullOrEmpty(fillAddressMessageLog))
                                            {
                                                MessageLog.AppendLine(fillAddressMessageLog);
                                                logger.Error(fillAddressMessageLog);
                                                fillAddressMessageLog = "";
                                            }


                                            if (bSaveSuccess)
                                            {
                                                fillAddressMessageLog = "";
                                                UserAddressSave userAddressSave = new UserAddressSave(ECommerceConnectionString);
                                                // SaveUserAddressDetails reports through SaveResult
                                                // which action it took (added, updated or deleted)
                                                // and whether the row may be committed (bContinue).
                                                CommonClasses.SaveResult saveResult = userAddressSave.SaveUserAddressDetails(manageUserAddress, userAddressRepository, ref fillAddressMessageLog);
                                                if (!string.IsNullOrEmpty(fillAddressMessageLog))
                                                {
                                                    MessageLog.AppendLine("<b style='color: red;'>" + fillAddressMessageLog + "</b>");
                                                    logger.Error(fillAddressMessageLog);
                                                    fillAddressMessageLog = "";
                                                }
                                                bContinue = saveResult.bContinue;
                                                // The flags are checked in the order added, updated,
                                                // deleted, and only the first set flag is acted on.
                                                // If none is set, nothing is committed and no
                                                // counter changes.
                                                if (saveResult.bAddedValue)
                                                {
                                                    if (bContinue)
                                                    {
                                                        // SaveChanges runs before Commit so that the saved
                                                        // changes are part of the row's transaction.
                                                        addressDbContext.SaveChanges();
                                                        dbContextTransaction.Commit();
                                                        // AddressId is only meaningful once the row has been
                                                        // saved, so it is collected after the commit.
                                                        userAddressesIds.Add(saveResult.AddressId.ToString());
                                                        MessageLog.AppendLine("Added address for user :" + sageUser.UserName + "<br>");
                                                        logger.Info("Added address for user :" + sageUser.UserName + "<br>");
                                                        numberOfAdded++;
                                                    }
                                                    else
                                                    {
                                                        dbContextTransaction.Rollback();
                                                        MessageLog.AppendLine("<b style='color: red;'>Failed to add new address :" + sageUser.UserName + "</b><br>");
                                                        logger.Error("Failed to add new user :" + sageUser.UserName);
                                                        numberOfFailed++;
                                                    }


                                                }
                                                else if (saveResult.bUpdatedValue)
                                                {
                                                    if (bContinue)
                                                    {
                                                        addressDbContext.SaveChanges();
                                                        dbContextTransaction.Commit();
                                                        userAddressesIds.Add(saveResult.AddressId.ToString());
                                                        MessageLog.AppendLine("Updated User address:" + sageUser.UserName + "<br>");
                                                        logger.Info("Updated User address :" + sageUser.UserName);
                                                        numberOfUpdated++;
                                                    }
                                                    else
                                                    {
                                                        dbContextTransaction.Rollback();
                                                        MessageLog.AppendLine("<b style='color: red;'>Failed to Update User address:" + sageUser.UserName + "</b><br>");
                                                        logger.Info("Failed to Update User :" + sageUser.UserName);
                                                        numberOfFailedUpdated++;
                                                    }

                                                }
                                                else if (saveResult.bDeletedValue)
                                                {
                                                    if (bContinue)
                                                    {
                                                        addressDbContext.SaveChanges();
                                                        dbContextTransaction.Commit();
                                                        MessageLog.AppendLine("Deleted / Deactivated User address :" + sageUser.UserName + "<br>");
                                                        logger.Info("Deleted / Deactivated User address :" + sageUser.UserName);
                                                        numberOfDeleted++;
                                                    }
                                                    else
                                                    {
                                                        dbContextTransaction.Rollback();

                                                        MessageLog.AppendLine("<b style='color: red;'>Failed to delete User :" + sageUser.UserName + "</b><br>");
                                                        logger.Error("Failed to delete User address :" + sageUser.UserName);
                                                        numberOfFailedDeleted++;
                                                    }


                                                }
                                                // A single refused save makes the run report
                                                // failure, but the loop still continues with the
                                                // remaining rows.
                                                bSuccess &= bContinue;
                                            }
                                            else
                                            {
                                                // An empty UpdateType counts as an insert here too,
                                                // because FillInAddressInformation may return before
                                                // it applies the same default. Types other than I, U
                                                // or D are not counted in any counter.
                                                if (string.IsNullOrEmpty(sageUser.UpdateType))
                                                    sageUser.UpdateType = "I";
                                                if (sageUser.UpdateType == "I")
                                                    numberOfFailed++;
                                                if (sageUser.UpdateType == "U")
                                                    numberOfFailedUpdated++;
                                                if (sageUser.UpdateType == "D")
                                                    numberOfFailedDeleted++;

                                            }
                                            // The watermark takes the latest parseable ModifiedDate
                                            // among rows whose save succeeded, and never moves
                                            // backwards. Because this sits inside the
                                            // transaction block, rows with an empty UserName never
                                            // reach it.
                                            if (!string.IsNullOrEmpty(sageUser.ModifiedDate) && bSaveSuccess && bContinue)
                                            {
                                                DateTime rowModifiedDate;
                                                if (DateTime.TryParse(sageUser.ModifiedDate, out rowModifiedDate) && rowModifiedDate > LatestServiceUpdateDateTimeStamp)
                                                    LatestServiceUpdateDateTimeStamp = rowModifiedDate;
                                            }
                                        }                                  
                                    }
                                    else
                                    {
                                        MessageLog.AppendLine("<b style='color: red;'>Failed to add new user address . The user name field is empty/blank : " + sageUser.UserName + "</b><br>");
                                        logger.Error("Failed to add new user address. The user name field is empty/blank : " + sageUser.UserName);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    bSuccess = false;
                                    
                                    MessageLog.AppendLine("<b style='color: red;'>Failed to add/update User address : " + sageUser.UserName + ex + "</b><br>");                                    
                                    logger.Error("Failed to add/update User address" + sageUser.UserName + " Exception : " + ex);
                                }
                            }

                        }

                        //Send back to Sage all new and updated User Address .
                        if (userAddressesIds.Any())
                        {
                            NORDEMEXTasksIntegration sageIntegration = GetNORDEMEXTasksIntegration(ECommerceConnectionString);
                            Response sageResponse=sageIntegration.UpdateUserAddress(userAddressesIds);
                            if (sageResponse.Success)
                                MessageLog.AppendLine(sageResponse.Message);
                            else
                            {
                                MessageLog.AppendLine(sageResponse.Message);
                                bSuccess = false;
                            }
                        }
                    }
                    else
                    {
                        bSuccess = false;
                        MessageLog.AppendLine("<b style='color: red;'>Failed ImportUserAddressesV3 request. Reply is null. </b><br>");
                        logger.Error("Failed ImportUserAddressesV3 request. Reply is null. ");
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
                bSuccess = false;
                MessageLog.AppendLine("<b style='color: red;'> " + ex + "</b><br>");
                logger.Error("Exception :  " + ex);
            }
            finally
            {
                // Refresh the context in case something has changed in the meantime
                var NORDEMEXDbContext = base.GetNORDEMEXDbContext();
                dataExchangeRepository = new DataExchangeRepository(NORDEMEXDbContext);
                dataExchangeAuditRepository = new DataExchangeAuditRepository(NORDEMEXDbContext);
                serviceConfigurationRepository = new ServiceConfigurationRepository(NORDEMEXDbContext);
                dataExchangeMessageRepository = new DataExchangeMessageRepository(NORDEMEXDbContext);
                systemConfigurationRepository = new SystemConfigurationRepository(NORDEMEXDbContext);                

                // Builds the HTML summary of the six counters. It is added to MessageLog, and also
                // returned as SummaryMessage with one extra line that MessageLog does not get.
                string output = string.Empty;
                output += "------ Summary -------<br>";
                output += "<b style='color: green;'>Number of new user address imported : " + numberOfAdded.ToString() + "</b><br>";
                output += "<b style='color: red;'>Number of new user address failed to be imported : " + numberOfFailed.ToString() + "</b><br>";
                output += "<b style='color: green;'>Number of user address updated : " + numberOfUpdated.ToString() + "</b><br>";
                output += "<b style='color: red;'>Number of user address failed to be updated : " + numberOfFailedUpdated.ToString() + "</b><br>";
                output += "<b style='color: green;'>Number of user address deleted : " + numberOfDeleted.ToString() + "</b><br>";
                output += "<b style='color: red;'>Number of user address failed to be deleted : " + numberOfFailedDeleted.ToString() + "</b><br>";

                MessageLog.AppendLine(output);
                output += "Please check data exchange records for more details.<br>";
                response.SummaryMessage = output;

                CommonUtils utils = GetCommonUtils();
                // The request is serialised as "expected": the IS/ES request object for an IS or
                // ES prefix, otherwise the original GetAddresses2Type. The null test works for
                // both paths because of the mapping done after the fetch.
                if (m_GetAddressesISESType != null)
                {
                    if (strAPIOrderPrefix.Trim().ToUpper() == "IS" || strAPIOrderPrefix.Trim().ToUpper() == "ES")
                        expected = utils.ObjectToXmlString(m_GetAddressesISESType);
                    else
                        expected = utils.ObjectToXmlString(m_SageUserSearchType);
                }
                // The response is serialised as "actual" in the same way. When the fetch produced
                // no response, actual keeps either the SOAP fault text or an empty string.
                if (m_GetAddressesISESResponseType != null)
                {
                    if (strAPIOrderPrefix.Trim().ToUpper() == "IS" || strAPIOrderPrefix.Trim().ToUpper() == "ES")
                        actual = utils.ObjectToXmlString(m_GetAddressesISESResponseType);
                    else
                        actual = utils.ObjectToXmlString(m_SageUserSearchResponseType);
                }                
                try
                {
                    dataExchange.Added = numberOfAdded;                    
                    dataExchange.Updated = numberOfUpdated;
                    dataExchange.Deleted = numberOfDeleted;
                    // Failed sums the three failure counters. For example, 2 failed inserts, 1
                    // failed update and 0 failed deletes store Failed = 3.
                    dataExchange.Failed = numberOfFailed + numberOfFailedUpdated + numberOfFailedDeleted;
                    string messages = MessageLog.ToString();

                    // Hands over the outcome, the request and response XML, the run start and the
                    // new watermark, so that the helper can finish the DataExchange and the
                    // service configuration. messages goes in by ref and may come back with extra
                    // text.
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(bSuccess, serviceConfiguration, expected, actual, startDate, LatestServiceUpdateDateTimeStamp, dataExchange, ref messages,
                            dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, systemConfigurationRepository, true);

                    // When the helper changed messages, the whole returned string is appended to
                    // MessageLog.
                    if (MessageLog.ToString() != messages) //getting new messages from updatesystemconfiguration
                        MessageLog.AppendLine(messages);
                }
                catch (System.Data.Entity.Core.EntityException ex)
                {
                    logger.Error("Database operation failed : " + ex);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + ex + "</b></br>");
                    response.Success = false;
                }            

                // Success is taken from bSuccess, and the full MessageLog becomes the response
                // message.
                response.Success = bSuccess;
                response.Message = MessageLog.ToString();
            }

            return response;
        }


        /// <summary>
        /// Maps one service row into manageUserAddress and returns true only when it is complete
        /// and may be saved. The row is rejected when UserName or AddressId is empty, when no user
        /// matches, when a given CustomerCode has no account or belongs to a different account, or
        /// when postcode validation fails. Rejection reasons are appended to msgLog. It reads the
        /// repository properties that the caller's loop binds for each row.
        /// </summary>
        private bool FillInAddressInformation(GetAddressesISESResponseTypeRow sapUser, CommonClasses.ManagementUserAddress manageUserAddress, Country defaultCountry, PostCodeDelDay defaultPostCodeDelDay, ref string msgLog, ZiptasticAPI ziptasticAPI, string apiOrderPrefix)
        {
            bool bContinue = false;
            try
            {
                if (string.IsNullOrEmpty(sapUser.UserName))
                {
                    msgLog += "<b style='color: red;'>Failed to fill address information. UserName can not be empty.</b>";
                    return bContinue;
                }

                if (string.IsNullOrEmpty(sapUser.AddressId))
                {
                    msgLog += "<b style='color: red;'> Failed to fill address information. AddressId can not be empty for user : " + sapUser.UserName + "<br></b>";
                    return bContinue;
                }
                // Sets the default on the row object itself, so the caller sees "I" afterwards
                // when it picks a failure counter.
                if (string.IsNullOrEmpty(sapUser.UpdateType))
                    sapUser.UpdateType = "I";

                // Users are matched by UserName trimmed and lower-cased on both sides. The first
                // match wins.
                var eCommerceUser = userRepository.Query.Where(s => s.UserName.Trim().ToLower() == sapUser.UserName.Trim().ToLower()).FirstOrDefault();
                if (eCommerceUser == null)
                {
                    msgLog += "<b style='color: red;'> Failed to fill address information. User can not be found : " + sapUser.UserName + "<br></b>";
                    return bContinue;
                }
                manageUserAddress.User = eCommerceUser;
                // A CustomerCode must name an existing account, compared trimmed and
                // case-insensitively, and that account must be the user's CustomerLookupId.
                // Otherwise the row is rejected. Rows without a CustomerCode skip this check.
                if (sapUser.CustomerCode != null)
                {
                    var account = accountRepository.Query.FirstOrDefault(d => !string.IsNullOrEmpty(d.AccountCode) && d.AccountCode.ToLower().Trim() == sapUser.CustomerCode.ToLower().Trim());
                    if (account != null)
                    {
                        if (eCommerceUser.CustomerLookupId != account.Id)
                        {
                            msgLog += "<b style='color: red;'> Duplicate email exists for this customer : " + sapUser.CustomerCode + "<br></b>";
                            return bContinue;
                        }
                    }
                    
                    else
                    {
                        msgLog += "<b style='color: red;'> Cannot find customer : " + sapUser.CustomerCode + "<br></b>";
                        return bContinue;
                    }
                }



                string strAddressLine1 = string.Empty;
                string strAddressLine2 = string.Empty;
                string strAddressLine3 = string.Empty;
                string strCity = string.Empty;
                string strCounty = string.Empty;
                string strPostCode = string.Empty;
                string strCountry = string.Empty;

                string strShipToCompanyName = string.Empty;
                string strShipToContactName = string.Empty;
                string strShipToTelephone = string.Empty;


                if (sapUser.Street != null)
                    strAddressLine1 = sapUser.Street.Trim();
                if (sapUser.Block != null)
                    strAddressLine2 = sapUser.Block.Trim();
                if (sapUser.Building != null)
                    strAddressLine3 = sapUser.Building.Trim();
                if (sapUser.City != null)
                    strCity = sapUser.City.Trim();
                if (sapUser.County != null)
                    strCounty = sapUser.County.Trim();

                // Stays true unless the passed object already holds the same postcode (ignoring
                // case). It decides whether the postcode validation further down runs.
                bool bAddNewPostCode = true;
                if (!string.IsNullOrEmpty(sapUser.ZipCode))
                {
                    strPostCode = sapUser.ZipCode.Trim();
                    if (!string.IsNullOrEmpty(manageUserAddress.UserPostCode) && manageUserAddress.UserPostCode.Trim().ToLower() == strPostCode.ToLower())
                        bAddNewPostCode = false;
                }

                if (sapUser.Country != null)
                    strCountry = sapUser.Country.Trim();                

                if (sapUser.ShipToCompany != null)
                    strShipToCompanyName = sapUser.ShipToCompany.Trim();
                if (sapUser.ShipToContact != null)
                    strShipToContactName = sapUser.ShipToContact.Trim();
                if (sapUser.ShipToTelephone != null)
                    strShipToTelephone = sapUser.ShipToTelephone.Trim();
                
                // Only for the IS/ES prefix: the ship-to email also becomes the proof-of-delivery
                // email, and the ship-to telephone is also stored as the mobile number.
                if (apiOrderPrefix.Trim().ToUpper() == "IS" || apiOrderPrefix.Trim().ToUpper() == "ES")
                {
                    if (sapUser.ShipToEmailAddress != null)
                    {
                        manageUserAddress.ShipToEmailAddress = sapUser.ShipToEmailAddress.Trim();
                        manageUserAddress.ProofOfDeliveryNotifcationEmailAddress = sapUser.ShipToEmailAddress.Trim(); 
                    }
                    if (sapUser.ShipToTelephone != null)
                        manageUserAddress.ShipToMobileNo = sapUser.ShipToTelephone.Trim();
                }

                manageUserAddress.UserName = sapUser.UserName;
                manageUserAddress.UserAdd1 = strAddressLine1;
                manageUserAddress.UserAdd2 = strAddressLine2;
                manageUserAddress.UserAdd3 = strAddressLine3;
                manageUserAddress.UserTown = strCity;
                manageUserAddress.UserCounty = strCounty;
                manageUserAddress.UserPostCode = strPostCode;
                manageUserAddress.DefaultShipTo = sapUser.Default;                
                    
                manageUserAddress.ShipToCompany = strShipToCompanyName;
                manageUserAddress.ShipToContact = strShipToContactName;
                manageUserAddress.ShipToTelephone = strShipToTelephone;
                manageUserAddress.ModifiedDate = sapUser.ModifiedDate;
                if (sapUser.CustomerCode != null)
                    manageUserAddress.CustomerCode = sapUser.CustomerCode;

                // Rows of type "D" are stored as inactive ship-to addresses. Every other type is
                // marked active.
                if (sapUser.UpdateType != "D")
                    manageUserAddress.ShipToAddressActive = true;
                else
                    manageUserAddress.ShipToAddressActive = false;



                //PostCodedel
                PostCodeDelDay postCodeDelDay = null;
                // Postcodes of four or more characters are first matched whole, then by their
                // first 4, 3 and 2 characters until a row is found. For example, "ABCDE" tries
                // "ABCDE", "ABCD", "ABC" and then "AB". Shorter postcodes, or postcodes with no
                // match, fall back to the default delivery-day row.
                if (strPostCode.Length >= 4)
                {
                    postCodeDelDay = postcodedeldayRepository.Query.FirstOrDefault(a => a.PostCode.Trim().ToUpper() == strPostCode.ToUpper());
                    for (int x = 4; x > 1 && postCodeDelDay == null; x--)
                    {
                        postCodeDelDay = postcodedeldayRepository.Query.FirstOrDefault(a => a.PostCode.Trim().ToUpper() == strPostCode.Substring(0, x).ToUpper());
                    }
                }
                if (postCodeDelDay == null)
                    postCodeDelDay = defaultPostCodeDelDay;
                manageUserAddress.PostCode = postCodeDelDay;

                // The country is matched on the two-letter ISO code, ignoring case. A missing or
                // unknown code falls back to the default country.
                if (!string.IsNullOrEmpty(strCountry))
                {
                    Country country = countryRepository.Query.FirstOrDefault(c => c.ISOCountryCode2.ToUpper() == strCountry.ToUpper());
                    if (country != null)
                        manageUserAddress.Country = country;
                    else
                        manageUserAddress.Country = defaultCountry;
                }
                else
                    manageUserAddress.Country = defaultCountry;

                // Validation runs only for a non-empty postcode. The helper takes
                // manageUserAddress by ref and may modify it. Its message goes directly to
                // MessageLog rather than to msgLog, and a false result rejects the row.
                if (bAddNewPostCode && !string.IsNullOrEmpty(manageUserAddress.UserPostCode))
                {
                    string postCodeMessage = string.Empty;
                    AddressLookupHelper addressLookupHelper = new AddressLookupHelper(ziptasticAPI);
                    bContinue = addressLookupHelper.ValidateNonUKPostCode(ref manageUserAddress, ref postCodeMessage);

                    if (!string.IsNullOrEmpty(postCodeMessage))
                        MessageLog.AppendLine("<b style='color: red;'>" + postCodeMessage + "</b>");

                    if (!bContinue)
                        return bContinue;
                }


                // These are set only after every check has passed. LocationId carries the
                // service's AddressId, and the delivery code is always "ShipTo".
                manageUserAddress.LocationId = sapUser.AddressId;
                manageUserAddress.UpdateType = sapUser.UpdateType;
                manageUserAddress.DeliveryCode = "ShipTo"; //always
                manageUserAddress.DateTimeStamp = DateTime.Now;


                bContinue = true;
            }
            catch (Exception ex)
            {
                msgLog += "<b style='color: red;'> Failed to identify ShipTo address. " + ex + "</b><br>";
            }
            return bContinue;
        }        
        /// <summary>
        /// Marks a new run as Pending with zero failed attempts and the current time. That Pending
        /// state and timestamp are what the start of ImportUserAddressesV3 tests to detect a run in
        /// progress or an abandoned one.
        /// </summary>
        private void InitializeDataExchange(DataExchange dataExchange)
        {
            dataExchange.FailedAttempts = 0;
            dataExchange.DateTimeStamp = DateTime.Now;
            dataExchange.Status = DataExchangeStatusType.Pending;
            // Copies the configured last-update date into the record at the moment the run starts.
            dataExchange.LastUpdateTimeStamp = GetCommonUtils().GetLastUpdateDateServiceConfiguration("ImportUserAddressesV3", "SAPB1");

        }


    }

}
