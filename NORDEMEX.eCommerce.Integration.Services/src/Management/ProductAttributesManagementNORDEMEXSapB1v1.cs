/*
 * Imports item attributes from the SAP B1 service and stores each one as product filter values.
 * ImportProductAttributes first passes three gates: an enabled "GetProductAttributes"
 * configuration, a due run time, and no live Processing data exchange row for that configuration.
 * It then saves a new Processing row and gets the rows either from the service or from a supplied
 * XML reply. Each row is written in its own context and transaction through
 * ProductSave.InsertFilterValues. The newest ModifiedDate is tracked as it goes. In finally, the
 * bookkeeping repositories are rebuilt on a fresh context, success and failure counts are written,
 * and UpdateSystemConfigurationAndDataExchange is called. The messages accumulate in the inherited
 * MessageLog, which is cleared at the start and the end of the run.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.ServiceModel;
using log4net;
using AutoMapper;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using System.Reflection;
using LogManager = log4net.LogManager;

using System.Linq;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
using GroupFilterType = NORDEMEX.eCommerce.Domain.Entities.GroupFilterType;
using System.Xml.Linq;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core;
using System.Data;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// The constructor binds only the bookkeeping repositories. The product, filter and group
    /// repositories are created per attribute row, inside that row's transaction.
    /// </summary>
    public class ProductAttributesManagementNORDEMEXSapB1v1 : ManagementBase
    {
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private IProductDetailRepository productDetailRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }

        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        private IFilterTypeRepository filterTypeRepository { get; set; }
        private IFilterItemRepository filterItemRepository { get; set; }
        private IProductFilterItemRepository productFilterItemRepository { get; set; }
        private IGroupRepository groupRepository { get; set; }
        private IGroupFilterTypeRepository groupFilterTypeRepository { get; set; }


        /// <summary>
        /// Holds the rows from the last non-null reply, whether it came from the service or from
        /// the supplied XML.
        /// </summary>
        public GetItemAttributesResponseTypeRow[] m_GetProductAttributesResult { get; set; }
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public ProductAttributesManagementNORDEMEXSapB1v1(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            var dbContext = GetNORDEMEXDbContext();
            dataExchangeRepository = new DataExchangeRepository(dbContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
            serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
            systemConfigurationRepository = new SystemConfigurationRepository(dbContext);
        }

        public Response ImportProductAttributes(DateTime? fromDate, XDocument xmlRequest = null)
        {
            Response response = new Response();
            response.Success = false;

            DataExchange dataExchange = null;
            string responseDetails = string.Empty;
            string requestDetails = string.Empty;
            GetItemAttributesType request = null;
            GetItemAttributesResponseType itemSKUResponse = null;

            DateTime latestServiceConfigurationDate = new DateTime(1900, 01, 01);
            DateTime startDate = new DateTime(1900, 01, 01);
           
            // The run's start time is passed to the configuration update in finally.
            startDate = DateTime.Now;

            var commonUtils = GetCommonUtils();

            bool bSuccess = false;
            int noOfRowsFailed = 0;
            int noOfRowsSuccess = 0;

            // MessageLog belongs to the base class, so it is cleared here to drop text left by an
            // earlier call on the same instance.
            MessageLog.Clear();

            //Get the service Configuration 
            var serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc =>
                    sc.Enabled == true && sc.ServiceType.ToUpper() == "SAPB1" &&
                    sc.ServiceName == "GetProductAttributes"
                    );
            // Unlike a failed call, a missing configuration returns Success true, and no data
            // exchange row is written.
            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("ImportProductAttributes Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("ImportProductAttributes Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }//end if

            //check if is right time to run
            bool bRun = commonUtils.GetJobRunTime(serviceConfiguration);
            if (!bRun)
            {
                response.Success = true;
                logger.Info("NotRun - ImportProductAttributes Not Due to run yet.");
                MessageLog.AppendLine("NotRun - ImportProductAttributes Not Due to run yet.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }//end if

            // A Processing row for this configuration acts as a lock against overlapping runs.
            var previousProcessing = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id
                && (d.Status == DataExchangeStatusType.Processing));
            if (previousProcessing != null)
            {
                //remove abandone process that runs more than 1 day
                if (previousProcessing.DateTimeStamp.AddDays(1) < DateTime.Now)
                    dataExchangeRepository.Delete(previousProcessing);
                else
                {
                    response.Success = true;
                    logger.Info("NotRun - ImportProductAttributes still running.");
                    MessageLog.AppendLine("NotRun - ImportProductAttributes still running.</br>");
                    response.Message = MessageLog.ToString();
                    return response;
                }
            }//end if

            try
            {
                latestServiceConfigurationDate = serviceConfiguration.LatestServiceUpdateDateTimeStamp;
                //Create the Data Exchange row to be populated 
                dataExchange = new DataExchange();
                dataExchange.Status = DataExchangeStatusType.Processing;
                dataExchange.FailedAttempts = 0;
                dataExchange.DateTimeStamp = DateTime.Now;
                dataExchange.LastUpdateTimeStamp = commonUtils.GetLastUpdateDateServiceConfiguration(
                    "GetProductAttributes", "SAPB1");
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;

                dataExchangeRepository.Add(dataExchange);
                // The Processing row is saved at once, so any run that starts meanwhile finds it
                // at the check above.
                dataExchangeRepository.SaveChanges();              

                //FIRST THING Always CHECK IF THE SERVICE REFERENCE AND CREDENTIALS ARE VALID
                NORDEMEXSapB1v1ServiceIntegation nordemexSapIntegration = GetSapServiceIntegration();
                ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient serviceClient = null;
                serviceClient = nordemexSapIntegration.GetNORDEMEXServiceReference();

                if (serviceClient != null)
                {
                    try
                    {
                        var UpdateDateTime = new DateTime(1900, 01, 01);

                        // Without fromDate, the request asks for changes since the last update
                        // date held for this service. For example, a time of 14:05:09.5 is sent
                        // with a time part of "14:05:09.500".
                        if (!fromDate.HasValue)
                            UpdateDateTime = commonUtils.GetLastUpdateDateServiceConfiguration("GetProductAttributes", "SAPB1");
                        else
                            UpdateDateTime = fromDate.Value;
                            
                        request = new GetItemAttributesType()
                        {
                            UpdateDate = UpdateDateTime.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                            Company = GetCompanyCode(systemConfigurationRepository)
                        };
                        // A supplied XDocument is read as a ready-made
                        // GetItemAttributesResponseType reply, and the service is not called. The
                        // request is still built, so it appears in the request details.
                        if (xmlRequest != null)
                        {
                            XmlSerializer serializer = new XmlSerializer(typeof(GetItemAttributesResponseType));
                            XmlDocument xmlDoc = xmlRequest.ToXmlDocument();
                            using (System.IO.StringReader reader = new System.IO.StringReader(xmlDoc.InnerXml))
                            {
                                itemSKUResponse = (GetItemAttributesResponseType)serializer.Deserialize(reader);
                            }
                        }
                        else
                        {
                            itemSKUResponse = serviceClient.ODSUKGetItemAttributes(request);
                        }
                    }
                    catch (FaultException ex)
                    {
                        bSuccess = false;
                        // responseDetails is set to the SOAP error text here. itemSKUResponse
                        // stays null, so finally does not overwrite it.
                        responseDetails = "";
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + ex.Message + "</b></br>");
                        MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + ex.Reason?.ToString() + "</b></br>");

                        logger.Error("SOAP Message Error : " + ex.Message);
                        logger.Error("SOAP Message Reason : " + ex.Reason?.ToString());

                        responseDetails = "SOAP Error Message : " + ex.Message + " , SOAP Error Reason : " + ex.Reason?.ToString();
                        dataExchange.Status = DataExchangeStatusType.Failed;
                    }
                    catch (Exception ex)
                    {
                        // The general catch leaves dataExchange.Status as Processing; only
                        // bSuccess and the log record the failure.
                        bSuccess = false;
                        logger.Error("Failed GetProductOptions request. " + ex);
                        MessageLog.AppendLine("<b style='color: red;'>Failed GetProductOptions request. " + ex + "</b><br>");
                    }
                    // Any exception above leaves the reply null, so the run goes to the "Reply is
                    // null" branch. response.Success set here is later overwritten in finally.
                    if (itemSKUResponse != null)
                    {
                        response.Success = true;
                        m_GetProductAttributesResult = itemSKUResponse.GetItemAttributesResult;
                        bSuccess = true;

                        foreach(var sapProductAttribute in itemSKUResponse.GetItemAttributesResult)
                        {
                            bool bSuccessProduct = false;
                            // A fresh context and transaction per row means a failed row rolls
                            // back only its own writes. Rows already committed stay in place.
                            using (var context = GetNORDEMEXDbContext() as NORDEMEXDbContext)
                            {
                                using (var transaction = context.Database.BeginTransaction())
                                {
                                    // The repositories are rebuilt on this row's context so that
                                    // all of their writes join its transaction.
                                    productDetailRepository = new ProductDetailRepository(context);
                                    filterTypeRepository = new FilterTypeRepository(context);
                                    filterItemRepository = new FilterItemRepository(context);
                                    productFilterItemRepository = new ProductFilterItemRepository(context);
                                    groupRepository = new GroupRepository(context);
                                    groupFilterTypeRepository = new GroupFilterTypeRepository(context);

                                    ProductSave productSave = new ProductSave(ECommerceConnectionString, false);

                                    String strProductValidation = "";
                                    bool bInsertProduct = false;
                                    // Both codes are upper-cased, so the match ignores case; the
                                    // first matching product is used.
                                    var productDetail = productDetailRepository.Query.
                                        FirstOrDefault(p => p.ProductDetailCode.ToUpper() == sapProductAttribute.EcomItemCode.ToUpper());

                                    if (productDetail != null)
                                    {
                                        bInsertProduct = productSave.InsertFilterValues(productDetail.Id, productDetail.ProductDetailCode,
                                            sapProductAttribute.AttributeName, sapProductAttribute.AttributeDescription,
                                        filterItemRepository, filterTypeRepository, productFilterItemRepository,
                                        groupRepository, groupFilterTypeRepository, ref strProductValidation);
                                    }
                                    else
                                    {
                                        MessageLog.AppendLine("<b style='color: red;'>No product found for Product Code : " + sapProductAttribute.EcomItemCode + "</b><br>");
                                    }
                                    // Validation text from InsertFilterValues is logged whether
                                    // the insert succeeded or not.
                                    if (!string.IsNullOrEmpty(strProductValidation))
                                    {                                       
                                         MessageLog.AppendLine(strProductValidation);
                                         logger.Error(strProductValidation);
                                         strProductValidation = "";
                                    }
                                    // The transaction is committed only when InsertFilterValues
                                    // returned true.
                                    if (bInsertProduct)
                                    {
                                        transaction.Commit();
                                        bSuccessProduct = true;
                                        noOfRowsSuccess++;

                                    }
                                    else
                                    {
                                        noOfRowsFailed++;
                                        
                                        transaction.Rollback();
                                        MessageLog.AppendLine("<b style='color: red;'>Failed to add Product Attribute details : " + sapProductAttribute.EcomItemCode + "</b><br>");
                                        logger.Error("Failed to add Product Attribute details : " + sapProductAttribute.EcomItemCode);
                                    }
                                    // One failed row makes the whole run fail. For rows that
                                    // succeed, fail, then succeed, bSuccess goes true, false,
                                    // false.
                                    bSuccess = bSuccess && bSuccessProduct;
                                }
                                    

                            }
                            // The newest ModifiedDate is the value kept, whatever the order of
                            // the rows. A value that fails to parse leaves it unchanged.
                            DateTime modifiedDate;
                            if (!string.IsNullOrEmpty(sapProductAttribute.ModifiedDate) && DateTime.TryParse(sapProductAttribute.ModifiedDate, out modifiedDate) && modifiedDate > latestServiceConfigurationDate)
                                latestServiceConfigurationDate = modifiedDate;
                        }
                    }
                    else
                    {
                        bSuccess = false;
                        MessageLog.AppendLine("<b style='color: red;'>Failed ImportProductAttributes request. Reply is null.</b><br>");
                        logger.Error("Failed ImportProductAttributes request. Reply is null.");
                    }
                }
                else
                {
                    bSuccess = false;
                    MessageLog.AppendLine("<b style='color: red;'>Failed to get the sap Service Reference. Please contact the administrator.</b><br>");
                    logger.Error("Failed to get the sap Service Reference. Please contact the administrator.");
                }
            }
            catch (Exception ex)
            {
                bSuccess = false;
                MessageLog.AppendLine("<b style='color: red;'>" + ex + "</b><br>");
                logger.Error("ProductAttributesManagementNORDEMEXSapB1v1 - Exception:  " + ex);
            }
            finally
            {
                // The bookkeeping repositories are replaced with ones on a new context before the
                // statistics and configuration are written.
                var context1x = GetNORDEMEXDbContext() as NORDEMEXDbContext;
                dataExchangeRepository = new DataExchangeRepository(context1x);
                dataExchangeAuditRepository = new DataExchangeAuditRepository(context1x);
                serviceConfigurationRepository = new ServiceConfigurationRepository(context1x);
                dataExchangeMessageRepository = new DataExchangeMessageRepository(context1x);
                systemConfigurationRepository = new SystemConfigurationRepository(context1x);

                string summaryMsg = String.Empty;
                summaryMsg += "------ Summary -------<br>";
                summaryMsg += "<b style='color: green;'>Number of new records updated : " + noOfRowsSuccess + "</b><br>";
                summaryMsg += "<b style='color: red;'>Number of new records failed to be imported : " + noOfRowsFailed + "</b><br>";
                // The summary is added to MessageLog before the closing hint, so "Please check
                // data exchange records" appears only in SummaryMessage.
                MessageLog.AppendLine(summaryMsg);
                summaryMsg += "Please check data exchange records for more details.<br>";
                response.SummaryMessage = summaryMsg;

                // The request and reply are serialized only if they exist. After a fault the SOAP
                // error text in responseDetails is kept.
                if (request != null)
                    requestDetails = commonUtils.ObjectToXmlString(request);
                if (itemSKUResponse != null)
                    responseDetails = commonUtils.ObjectToXmlString(itemSKUResponse);

                //update the statistics after the import is complete
                try
                {
                    
                    dataExchange.Added = 0;
                    // The post-increment stores the current success count, so Updated equals the
                    // number of committed rows.
                    dataExchange.Updated = noOfRowsSuccess++;
                    dataExchange.Deleted = 0;
                    dataExchange.Failed = noOfRowsFailed;

                    // summaryMsg2 starts as the full log and goes by ref. It is appended only if
                    // the helper changed it.
                    String summaryMsg2 = MessageLog.ToString();

                    //update system configuration Date and data exchange
                    commonUtils.UpdateSystemConfigurationAndDataExchange(bSuccess, serviceConfiguration, requestDetails, responseDetails, startDate, latestServiceConfigurationDate, dataExchange, ref summaryMsg2, dataExchangeRepository, dataExchangeAuditRepository
                        , serviceConfigurationRepository, dataExchangeMessageRepository, systemConfigurationRepository);
                    if (MessageLog.ToString() != summaryMsg2)
                        MessageLog.AppendLine(summaryMsg2);
                }
                catch (EntityException exDB)
                {
                    logger.Error("Database operation failed : " + exDB);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + exDB + "</b></br>");
                    response.Success = false;
                }
                // Set after the database catch, so Success always ends as bSuccess. Message takes
                // the log before MessageLog is cleared for the next call.
                response.Success = bSuccess;
                response.Message = MessageLog.ToString();
                MessageLog.Clear();
            }
            return response;
        }
    }
}
