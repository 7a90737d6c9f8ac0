/*
 * Imports product build options from SAP B1 and saves each returned row into the e-commerce
 * database. The rows come from a SOAP client or, when an XML document is supplied, from that
 * document. ImportProductBuilds checks the enabled service configuration, the run schedule and any
 * pending data exchange before doing anything. It then stores a Pending DataExchange record,
 * fetches the response and saves each row through ProductBuildSave, each in its own DbContext and
 * transaction. In the finally block, fresh repositories hand the added, updated and failed counts,
 * the serialized request and response, and the newest modified date to
 * CommonUtils.UpdateSystemConfigurationAndDataExchange. MessageLog is cleared at the start and at
 * the end of each call, so its text covers a single run.
 */
using System;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using ServiceConfiguration = NORDEMEX.eCommerce.Domain.Entities.ServiceConfiguration;
using System.Xml.Linq;
using System.Xml.Serialization;

using log4net;

using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    //Comunicación o protocolo con SAP
    public class ProductBuildManagementNORDEMEXSapB1v1 : ManagementBase
    {
        /// <summary>
        /// The data exchange, audit, service configuration, message and system configuration
        /// repositories are bound to the context made in the constructor. They are rebuilt on a new
        /// context in the finally block before the run's bookkeeping is written.
        /// </summary>
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        /// <summary>
        /// This field and the other row-level repositories stay null until the first response row
        /// is processed. Each row reassigns them to that row's own context, so they are only valid
        /// inside the loop body.
        /// </summary>
        private IProductBuildRepository productBuildRepository { get; set; }
        private IProductBuildOptionGroupRepository productBuildOptionGroupRepository { get; set; }
        private IProductBuildOptionRepository productBuildOptionRepository { get; set; }
        private IProductBuildOptionsSettingRepository productBuildOptionsSettingRepository { get; set; }
        private IProductDetailRepository productDetailRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private ICompanyDetailRepository companyDetailRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        private IFilterTypeRepository filterTypeRepository { get; set; }
        private IFilterItemRepository filterItemRepository { get; set; }
        private IProductFilterItemRepository productFilterItemRepository { get; set; }
        private IGroupRepository groupRepository { get; set; }
        private IGroupFilterTypeRepository groupFilterTypeRepository { get; set; }

        //Información de construccion de productos
        public GetProductOptionsResponseTypeRow[] m_GetProductOptionsResult { get; set; }

        /// <summary>
        /// The logger is named after the declaring type, so log4net configuration can target this
        /// importer by its class name.
        /// </summary>
        private readonly ILog logger =
            LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// One context from the base class backs the five bookkeeping repositories used before and
        /// after the import. The per-row repositories are created later, inside the import loop.
        /// </summary>
        public ProductBuildManagementNORDEMEXSapB1v1(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            // A single shared context here means the early checks and the Pending record insert
            // all go through the same unit of work.
            var dbContext = this.GetNORDEMEXDbContext();
            dataExchangeRepository = new DataExchangeRepository(dbContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
            serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
            systemConfigurationRepository = new SystemConfigurationRepository(dbContext);
        }

        /// <summary>
        /// Integraciones intercambio de datos. Importa la construccion de productos desde SAP.
        /// </summary>
        public Response ImportProductBuilds(DateTime? fromDate, XDocument xmlRequest = null)
        {
            #region Scene setup

            // The response starts as a failure. Every early return sets Success to true, because a
            // run that is disabled, not yet due or already in progress is reported as a skip, not
            // as an error.
            var Response = new Response { Success = false };
            DataExchange dataExchangeRecord = null;

            //Variables de RESPALDO historicos
            var BACKStrXmlRequest = String.Empty;    
            // This ends up holding the serialized response. If a SOAP fault occurs and no response
            // is received, it keeps the fault text instead, because the finally block only
            // overwrites it when a response exists.
            var strXmlResponse = String.Empty;  

            GetProductOptionsType typProdOptRequest = null;                 //Información para enviar información al servicio. 
            GetProductOptionsResponseType typProdOptResponse = null;        //Información que ha respondido el servicio. 
            // The 1900 default is replaced inside the try by the configuration's stored timestamp.
            // After that it only moves forward to the newest parsable ModifiedDate among the
            // returned rows.
            var dtLastUpdateDate = new DateTime(1900, 1, 1);
            var dtLastRunDateTime = new DateTime(1900, 1, 1);
            // The run time is taken before any work starts and is passed unchanged to the final
            // update.
            dtLastRunDateTime = DateTime.Now;

            CommonUtils commonUtils = GetCommonUtils(); //Es la herramienta para acciones comunes para NORDEMEX.

            #endregion

            #region Start process
            // productDetailSuccess becomes the AND of every row's outcome. count counts added
            // rows, count1 counts updated rows and count2 counts failed rows.
            bool productDetailSuccess = false;
            int count, count1, count2;
            count = count1 = count2 = 0;

            // The log is emptied first so that messages from an earlier call do not leak into this
            // run's response.
            MessageLog.Clear();
            //Validando el contenido de la configuración del web service.
            ServiceConfiguration serviceConfiguration = serviceConfigurationRepository.Query.Where(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "SAPB1" && sc.ServiceName == "ImportProductBuilds").FirstOrDefault();
            // With no enabled "SAPB1" entry named "ImportProductBuilds", nothing is imported and
            // the call still returns Success = true.
            if (serviceConfiguration == null)
            {
                Response.Success = true;
                logger.Info( "ImportProductBuilds Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("ImportProductBuilds Not Enabled. Please check service configuration.</br>");
                Response.Message = MessageLog.ToString();
                return Response;
            }

            //Validando si el tiempo de ejecución es apropiado
            var bShouldRun = commonUtils.GetJobRunTime(serviceConfiguration);
            // GetJobRunTime decides from the configuration whether the schedule allows a run now.
            // A false result ends the call as a successful skip.
            if (!bShouldRun)
            {
                Response.Success = true;
                logger.Info("NotRun - ImportProductBuilds Not Due to run yet.");
                MessageLog.AppendLine("NotRun - ImportProductBuilds Not Due to run yet.</br>");
                Response.Message = MessageLog.ToString();
                return Response;
            }

            // A Pending record for this configuration means another run is in progress. If that
            // record is more than one day old, it is treated as abandoned, deleted, and this run
            // continues. For example, a record stamped 25 hours ago is removed, while one stamped
            // 23 hours ago blocks the run.
            var recentDataExchange = dataExchangeRepository.Query.Where(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.Pending).FirstOrDefault();
            if (recentDataExchange != null)
            {
                if (recentDataExchange.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    dataExchangeRepository.Delete(recentDataExchange);
                }
                else
                {
                    Response.Success = true;
                    logger.Info( "NotRun - ImportProductBuilds still running." );
                    MessageLog.AppendLine("NotRun - ImportProductBuilds still running.</br>");
                    Response.Message = MessageLog.ToString();
                    return Response;
                }
            }

            #endregion

            try
            {
                // The stored timestamp seeds the watermark, so the watermark never goes below its
                // previous value.
                dtLastUpdateDate = serviceConfiguration.LatestServiceUpdateDateTimeStamp;

                //Inicializando el data exchange
                dataExchangeRecord = new DataExchange();
                // The Pending record is saved before SAP is contacted. That way a concurrent call
                // hits the in-progress check above and returns without importing.
                dataExchangeRecord.Status = DataExchangeStatusType.Pending;
                dataExchangeRecord.FailedAttempts = 0;
                dataExchangeRecord.DateTimeStamp = DateTime.Now;
                // The record stores the same last-update value that is later used as the default
                // cut-off for the request.
                dataExchangeRecord.LastUpdateTimeStamp = commonUtils.GetLastUpdateDateServiceConfiguration("ImportProductBuilds", "SAPB1");
                dataExchangeRecord.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchangeRepository.Add(dataExchangeRecord);
                dataExchangeRepository.SaveChanges();

                //Iniciando el servicio remoto para interactuar con SAP
                var serviceinstance = GetSapServiceIntegration();
                // The client is null when no service reference could be obtained. That case skips
                // the import and only logs an error.
                ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient ws = null;
                ws = serviceinstance.GetNORDEMEXServiceReference();

                if (ws != null)
                {
                    try
                    {
                        //Se obtieneen el ultimo tiempo de actualizacion
                        var cutOffTime = new DateTime(1900, 1, 1);
                        // An explicit fromDate overrides the stored last-update time. The cut-off
                        // is sent as text with four-digit year, 24-hour time and milliseconds.
                        if (!fromDate.HasValue)
                            cutOffTime = commonUtils.GetLastUpdateDateServiceConfiguration("ImportProductBuilds", "SAPB1");
                        else
                            cutOffTime = fromDate.Value;

                        //Se prepara la información que se enviará al servicio remoto para obtener la informacion de la construccion
                        typProdOptRequest = new GetProductOptionsType()
                        {
                            UpdateDate = cutOffTime.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                            Company = GetCompanyCode(systemConfigurationRepository)
                        };

                        //Determinando si deberá obtener la información del XML recibido.
                        if (xmlRequest != null )
                        {
                            // When XML is supplied, no SOAP call is made. The document must
                            // deserialize as GetProductOptionsResponseType. The request object is
                            // still built so that it can be serialized into the audit trail.
                            XmlSerializer serializer = new XmlSerializer(typeof(GetProductOptionsResponseType));
                            string strXml = xmlRequest.ToXmlDocument().InnerXml;
                            using (StringReader reader = new StringReader(strXml))
                            {
                                typProdOptResponse = (GetProductOptionsResponseType)serializer.Deserialize(reader);
                            }
                        }
                        else { 
                            //WS o SAP
                            typProdOptResponse = ws.ODSUKGetProductOptions(typProdOptRequest);
                        }                            
                    }
                    catch (FaultException fex)
                    {
                        // After a fault, no response exists, so the null-response branch below
                        // also runs and adds "Reply is null". The record is marked Failed here,
                        // before the final update.
                        productDetailSuccess = false;
                        strXmlResponse = string.Empty;
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + fex.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + fex.Reason?.ToString() + "</b></br>");
                        logger.Error("SOAP Message Error : " + fex.Message);
                        logger.Error("SOAP Message Reason : " + fex.Reason?.ToString());
                        strXmlResponse = "SOAP Error Message : " + fex.Message + " , SOAP Error Reason : " + fex.Reason?.ToString();
                        dataExchangeRecord.Status = DataExchangeStatusType.Failed;
                    }
                    catch (Exception ex)
                    {
                        // Other request errors leave the record's status unchanged here. The
                        // failure reaches the final update through productDetailSuccess.
                        productDetailSuccess = false;
                        logger.Error("Failed GetProductOptions request. " + ex);
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetProductOptions request. " + ex + "</b><br>");
                    }

                    // Success set here is only provisional, because it is replaced by
                    // productDetailSuccess at the end of the call.
                    if (typProdOptResponse != null)
                    {
                        Response.Success = true;

                        // The raw rows are exposed publicly so that callers can inspect what SAP
                        // returned after the call.
                        m_GetProductOptionsResult = typProdOptResponse.GetProductOptionsResult;

                        // This starts true so that the AND below turns false if any single row
                        // fails.
                        productDetailSuccess = true;
                        bool productBuildSuccess;

                        //Obtener la lista de items obtenidos de la respuesta del servicio
                        var producBuildItems = typProdOptResponse.GetProductOptionsResult.Select(x => new CommonClasses.ManagementProductBuild
                        {
                            EcomProductCode = x.U_EcomProductCode,
                            GenericItemCode = x.U_GenericItem,
                            PBItemType = x.U_PBItemType,
                            PBOptCode = x.U_PBOptCode,
                            PBOptGroup = x.U_PBOptGroup
                        }).ToList();

                        // Each row is saved separately, but the full list built above is passed on
                        // every call so that the save can see the row's sibling options.
                        foreach (var item in typProdOptResponse.GetProductOptionsResult)
                        {
                            productBuildSuccess = false;
                           
                            // Each row gets its own context and transaction, so a failed row rolls
                            // back alone and does not undo rows that were already committed.
                            using (NORDEMEXDbContext dbcontext = this.GetNORDEMEXDbContext())
                            using (DbContextTransaction dbContextTransaction = dbcontext.Database.BeginTransaction())
                            {
                                //Inicialización de refencias del repositorio de datos.
                                productDetailRepository = new ProductDetailRepository(dbcontext);
                                // These assignments replace the fields for every row. After the
                                // loop they point at a disposed context.
                                productBuildRepository = new ProductBuildRepository(dbcontext);
                                productBuildOptionGroupRepository = new ProductBuildOptionGroupRepository(dbcontext);
                                productBuildOptionRepository = new ProductBuildOptionRepository(dbcontext);
                                productBuildOptionsSettingRepository = new ProductBuildOptionsSettingRepository(dbcontext);
                                companyDetailRepository = new CompanyDetailRepository(dbcontext);
                                filterTypeRepository = new FilterTypeRepository(dbcontext);
                                filterItemRepository = new FilterItemRepository(dbcontext);
                                productFilterItemRepository = new ProductFilterItemRepository(dbcontext);
                                groupRepository = new GroupRepository(dbcontext);
                                groupFilterTypeRepository = new GroupFilterTypeRepository(dbcontext);

                                CommonClasses.ManagementProductBuild currentProductBuild = new CommonClasses.ManagementProductBuild
                                {
                                    EcomProductCode = item.U_EcomProductCode,
                                    GenericItemCode = item.U_GenericItem,
                                    PBItemType = item.U_PBItemType,
                                    PBOptCode = item.U_PBOptCode,
                                    PBOptGroup = item.U_PBOptGroup
                                };

                                //Guardado de la contruccion de un producto.
                                var productBuildSave = new ProductBuildSave(ECommerceConnectionString);
                                // The save reports problems through this ref string. The text is
                                // logged even when the row's result still says to continue.
                                string strErrorMsg = "";

                                var result = productBuildSave.SaveProductBuildDetails(currentProductBuild, productDetailRepository,
                                    productBuildRepository, productBuildOptionGroupRepository, productBuildOptionRepository,
                                    productBuildOptionsSettingRepository, filterTypeRepository, filterItemRepository, productFilterItemRepository,
                                    groupRepository, groupFilterTypeRepository, ref strErrorMsg, producBuildItems);

                                if (!string.IsNullOrEmpty(strErrorMsg))
                                {
                                    MessageLog.AppendLine(strErrorMsg);
                                    logger.Error(strErrorMsg);
                                    strErrorMsg = "";
                                }

                                // Added and updated are counted independently, so one row may
                                // raise both counters. For example, with three rows where two are
                                // added and one fails, count is 2, count1 is 0 and count2 is 1.
                                if (result.bContinue)
                                {
                                    dbContextTransaction.Commit();
                                    productBuildSuccess = true;
                                    if (result.bAddedValue)
                                        count++;
                                    if (result.bUpdatedValue)
                                        count1++;
                                }
                                else
                                {
                                    // The rollback discards anything this row wrote. Its product
                                    // code is then reported in both the log and the message.
                                    count2++;
                                    dbContextTransaction.Rollback();
                                    MessageLog.AppendLine("<b style='color: red;'>Failed to add Product Build details : " + item.U_EcomProductCode + "</b><br>");
                                    logger.Error("Failed to add Product Build details : " + item.U_EcomProductCode);
                                }

                                // One failed row is enough to make the whole run report failure.
                                productDetailSuccess &= productBuildSuccess;
                            }

                            //Obteniendo la fecha de modificacion
                            DateTime dtItemModifiedDate;
                            // Rows with an empty or unparsable ModifiedDate do not move the
                            // watermark. This check runs whether or not the row's save succeeded.
                            if (!string.IsNullOrEmpty(item.ModifiedDate) && DateTime.TryParse(item.ModifiedDate, out dtItemModifiedDate) && dtItemModifiedDate > dtLastUpdateDate)
                                dtLastUpdateDate = dtItemModifiedDate;
                        }

                    }
                    else
                    {
                        // This branch is reached both after a SOAP fault and after any other
                        // request failure, because neither produces a response.
                        productDetailSuccess = false;
                        MessageLog.AppendLine("<b style='color: red;'>Failed ImportProductBuild request. Reply is null.</b><br>");
                        logger.Error("Failed ImportProductBuilds request. Reply is null.");
                    }
                }
                else
                {
                    // Without a client, no request is built, so only the summary and an empty
                    // request reach the final update.
                    productDetailSuccess = false;
                    MessageLog.AppendLine("<b style='color: red;'>Failed to get the sap Service Reference. Please contact the administrator.</b><br>");
                    logger.Error("Failed to get the sap Service Reference. Please contact the administrator.");
                }
            }
            catch (Exception ex)
            {
                // Any exception not handled inside, including those from the loop, ends processing
                // of the remaining rows and marks the run unsuccessful.
                productDetailSuccess = false;
                MessageLog.AppendLine("<b style='color: red;'>" + ex + "</b><br>");
                logger.Error("ProductBuildManagementNORDEMEXSapb1V1 - Exception:  " + ex);
            }
            finally
            {
                //Re-initialize repository dbcontext no issue occurred with EF like Database opertation failed
                var dbContext = this.GetNORDEMEXDbContext();
                // A new context is used for the bookkeeping, so a context left in a failed state
                // by the import does not block the final update.
                dataExchangeRepository = new DataExchangeRepository(dbContext);
                dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
                serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
                dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
                systemConfigurationRepository = new SystemConfigurationRepository(dbContext);

                // The summary is appended to MessageLog before the "Please check" line is added.
                // As a result, only SummaryMessage carries that last line.
                string strSummaryMessage = string.Empty;
                strSummaryMessage = "------ Summary -------<br>";
                strSummaryMessage += "<b style='color: green;'>Number of new records imported : " + count.ToString() + "</b><br>";
                strSummaryMessage += "<b style='color: green;'>Number of new records updated : " + count1.ToString() + "</b><br>";
                strSummaryMessage += "<b style='color: red;'>Number of new records failed to be imported : " + count2.ToString() + "</b><br>";
                MessageLog.AppendLine(strSummaryMessage);
                strSummaryMessage += "Please check data exchange records for more details.<br>";
                Response.SummaryMessage = strSummaryMessage;

                // Both objects are serialized only if they exist, so a run that stopped early
                // records empty strings.
                if (typProdOptRequest != null)
                    BACKStrXmlRequest = commonUtils.ObjectToXmlString(typProdOptRequest);

                if (typProdOptResponse != null)
                    strXmlResponse = commonUtils.ObjectToXmlString(typProdOptResponse);

                try
                {
                    // The counters copied onto the record are the same values reported in the
                    // summary above.
                    dataExchangeRecord.Added = count;
                    dataExchangeRecord.Updated = count1++;
                    dataExchangeRecord.Deleted = 0;
                    dataExchangeRecord.Failed = count2;
                    string stringLogMessageStatus = MessageLog.ToString();
                    // This call receives the overall outcome, both XML payloads, the run time and
                    // the watermark together with the record. It may rewrite the log text that is
                    // passed by ref.
                    commonUtils.UpdateSystemConfigurationAndDataExchange(productDetailSuccess, serviceConfiguration, BACKStrXmlRequest, strXmlResponse, dtLastRunDateTime, dtLastUpdateDate, dataExchangeRecord, ref stringLogMessageStatus, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, systemConfigurationRepository, true);
                    // Changed text from the update call is appended, so MessageLog may contain the
                    // earlier content twice.
                    if (MessageLog.ToString() != stringLogMessageStatus)
                        MessageLog.AppendLine(stringLogMessageStatus);
                }
                catch (System.Data.Entity.Core.EntityException ex)
                {
                    // Only Entity Framework entity exceptions are caught here. Any other exception
                    // from the update leaves the finally block.
                    logger.Error("Database operation failed : " + ex);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + ex + "</b></br>");
                    Response.Success = false;
                }

                // The returned Success is always productDetailSuccess, whatever was set earlier in
                // the method.
                Response.Success = productDetailSuccess;
                Response.Message = MessageLog.ToString();
                // Clearing the log after copying it keeps the next call's message independent of
                // this run.
                MessageLog.Clear();

            }

            // The same Response object is returned on every path that reaches the end, including
            // runs where rows failed.
            return Response;
        }
    }
}
