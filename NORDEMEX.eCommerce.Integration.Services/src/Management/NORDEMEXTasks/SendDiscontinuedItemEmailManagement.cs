/*
 * Finds active discontinued products with a linked ProductBO whose SAP stock is zero or less, and
 * emails their detail codes to the company's sales address. SendDiscountinuedItemEmail first
 * checks that the service configuration is enabled, due to run and not already running. It then
 * saves a Started DataExchange record, queries SAP stock for each product, and builds the mail
 * body with EmailContent. Once that work begins, the finally block fills the DataExchange counters
 * and summary and passes them to UpdateSystemConfigurationAndDataExchange. It then copies the
 * shared MessageLog into the response and clears it.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Utils;
using System;
using System.Collections.Generic;
using System.Data.Entity.Core;
using System.Linq;
using System.Reflection;
using System.Text;

namespace NORDEMEX.eCommerce.Integration.Services.Management.NORDEMEXTasks
{
    internal class SendDiscontinuedItemEmailManagement : ManagementBase
    {
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        private IWareHouseRepository wareHouseRepository { get; set; }
        private IProductDetailRepository productDetailRepository { get; set; }
        private ICompanyDetailRepository companyDetailRepository { get; set; }
        private ICommunicationRepository communicationRepository { get; set; }
        private IWebContentRepository webContentRepository { get; set; }

        public SendDiscontinuedItemEmailManagement(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            // All ten repositories are built on this one context, so they read and save through
            // the same instance.
            var databaseContext = GetNORDEMEXDbContext();
            serviceConfigurationRepository = new ServiceConfigurationRepository(databaseContext);
            dataExchangeRepository = new DataExchangeRepository(databaseContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(databaseContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(databaseContext);
            systemConfigurationRepository = new SystemConfigurationRepository(databaseContext);
            wareHouseRepository = new WareHouseRepository(databaseContext);
            productDetailRepository = new ProductDetailRepository(databaseContext);
            companyDetailRepository = new CompanyDetailRepository(databaseContext);
            communicationRepository = new CommunicationRepository(databaseContext);
            webContentRepository = new WebContentRepository(databaseContext);
            // MessageLog gathers HTML-formatted progress lines during a run. Both
            // SendDiscountinuedItemEmail and EmailContent append to it, and the main method clears
            // it at the end.
            MessageLog = new StringBuilder();
        }

        /// <summary>
        /// Returns Success true without doing any work when the job is disabled, not due, or still
        /// running. Otherwise Success is true only when the try block finishes without an exception
        /// and the send step reports true.
        /// </summary>
        public Response SendDiscountinuedItemEmail()
        {

            Response response = new Response();
            response.Success = false;
            DataExchange dataExchange = null;
            System.DateTime exchangeDate = System.DateTime.Now;
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();

            bool isSuccessResponse = false;
            bool sendEmailResult = false;
            var discontinuedItems = new List<string>();

            // The job runs only when an enabled configuration row matches this service type and
            // name. Its Id links the DataExchange records used below.
            var serviceConfiguration = serviceConfigurationRepository.Query
                .FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "NORDEMEXTasks" && sc.ServiceName == "SendDiscountinuedItemEmail");

            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("SendDiscountinuedItemEmail Not Enabled. Please check service configuration.");
                strBuilder.AppendLine("SendDiscountinuedItemEmail Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            // GetJobRunTime decides from the configuration whether the schedule is due. A false
            // result ends the call as a successful no-op.
            var isRun = GetCommonUtils().GetJobRunTime(serviceConfiguration);
            if (isRun == false)
            {
                response.Success = true;
                logger.Info("NotRun - SendDiscountinuedItemEmail Not Due to run yet.");
                MessageLog.AppendLine("NotRun - SendDiscountinuedItemEmail Not Due to run yet.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            // A DataExchange row for this configuration that is still in Started status acts as a
            // lock against overlapping runs.
            var dataexchangeRecord = dataExchangeRepository.Query.FirstOrDefault(d =>
                d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.Started);

            if (dataexchangeRecord != null)
            {
                // A lock older than one day is treated as abandoned and deleted, and this run goes
                // ahead. A newer lock makes the call return as still running. Example: a lock
                // started Monday 09:00 and checked Tuesday 10:00 gives Tuesday 09:00 < Tuesday
                // 10:00, so it is deleted.
                if (dataexchangeRecord.DateTimeStamp.AddDays(1) < System.DateTime.Now)
                {
                    dataExchangeRepository.Delete(dataexchangeRecord);
                }
                else
                {
                    response.Success = true;
                    logger.Info("NotRun - SendDiscountinuedItemEmail still running.");
                    MessageLog.AppendLine("NotRun - SendDiscountinuedItemEmail still running.</br>");
                    response.Message = MessageLog.ToString();
                    return response;
                }
            }

            try
            {
                CommonUtils commonUtils = GetCommonUtils();
                // The Started record is saved before any SAP call, so another run sees the lock at
                // once. The finally block later updates this same object.
                dataExchange = new DataExchange();
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchange.Status = DataExchangeStatusType.Started;
                dataExchange.FailedAttempts = 0;
                dataExchange.DateTimeStamp = System.DateTime.Now;
                dataExchange.LastUpdateTimeStamp = commonUtils.GetLastUpdateDateServiceConfiguration("SendDiscountinuedItemEmail", "NORDEMEXTasks");
                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();

                // Only the first company row is used. It supplies the warehouse code sent to SAP
                // and the recipient and placeholder values for the email.
                var companyDetail = companyDetailRepository.Query.FirstOrDefault();

                OrderWarehouseCalculation orderWarehouseCalculation = GetOrderWarehouseCalculation(systemConfigurationRepository, wareHouseRepository);

                var discontinuedProducts = productDetailRepository.Query.Where(s => s.ProductBO != null && s.Discontinued == "Y" && s.ProductDetailActiveFlag == "Y").ToList();

                var apiService = new NORDEMEXSapB1v1Integration(ECommerceConnectionString);
                foreach (var discontinuedProduct in discontinuedProducts)
                {
                    //GET SAP STOCK DETAILS.
                    if (orderWarehouseCalculation.InUse)
                    {
                        var response1 = apiService.GetStockAllWhs(discontinuedProduct.ProductBO.ProductBOCode, companyDetail.WarehouseCode);
                        // A null or empty SAP answer leaves the product off the list.
                        if (response1 != null && response1.SapResult != null && response1.SapResult.Any())
                        {
                            decimal available = 0;
                            // Parsing uses invariant culture and allows thousands separators, so
                            // "1,250.00" reads as 1250 and the product is not listed. A value that
                            // fails to parse leaves available at 0, so the product is listed.
                            decimal.TryParse(response1.SapResult.FirstOrDefault().Available, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out available);
                            if (available <= 0)
                                discontinuedItems.Add(discontinuedProduct.ProductDetailCode);
                        }
                    }
                    else
                    {
                        var response2 = apiService.GetFreeStockByString(discontinuedProduct.ProductBO.ProductBOCode, companyDetail.WarehouseCode);
                        if (response2 != null && response2.SapResult != null && response2.SapResult.Any())

                        {
                            decimal availableQuantity = 0;
                            decimal.TryParse(response2.SapResult.FirstOrDefault().FreeStockQuantity, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out availableQuantity);
                            if (availableQuantity <= 0)
                                discontinuedItems.Add(discontinuedProduct.ProductDetailCode);
                        }
                    }
                }

                //SEND EMAIL
                if (discontinuedItems.Any())
                {
                    CommunicationData communicationData = new CommunicationData();
                    string htmlBody = EmailContent("Discontinued Item Notification", discontinuedItems, companyDetail);

                    communicationData.CommunicationStatus = (int)CommunicationStatus.Success;
                    communicationData.CommunicationType = (int)CommunicationType.DiscontinuedItemNotification;
                    communicationData.SubjectText = "Discontinued Item Notification";
                    communicationData.MessageText = htmlBody;
                    communicationData.UserName = companyDetail.CompanyEmailSales;
                    communicationData.EmailAddress = companyDetail.CompanyEmailSales;
                    sendEmailResult = GetCommonUtils().SendMail(communicationRepository, communicationData, communicationData.SubjectText, htmlBody, companyDetail, GetCommonUtils().GetEmailContent("Discontinued Item Notification", webContentRepository, companyDetail, communicationData.EmailAddress));
                }
                else
                {
                    // Finding no qualifying items counts as a successful run.
                    sendEmailResult = true;
                    MessageLog.AppendLine("<b style='color: #1e77b7;'>No Discontinued Items found to be send.</b><br>");
                }

                if (!sendEmailResult)
                    MessageLog.AppendLine("<b style='color: #1e77b7;'>Failed to send Discontinued Item Notification.</b><br>");

                // Within the try block, success equals the send result. Any exception sets it
                // false in the catch.
                isSuccessResponse = sendEmailResult;
            }
            catch (Exception ex)
            {
                isSuccessResponse = false;
                MessageLog.AppendLine("<b style='color: red;'>" + ex.GetException() + "</b><br>");
                logger.Error("Exception :  " + ex.GetException());
            }
            finally
            {
                // The counters are reset to zero, and then either Failed or Updated is set to the
                // number of listed items. Example: three listed items and a failed send give
                // Failed = 3 and Updated = 0.
                string notes;
                notes = string.Empty;
                notes += "------ Summary ------<br>";
                dataExchange.Added = 0;
                dataExchange.Updated = 0;
                dataExchange.Deleted = 0;
                dataExchange.Failed = 0;

                if (!isSuccessResponse)
                {
                    dataExchange.Failed = discontinuedItems.Count;
                    notes += "<b style='color: red;'>Error occur while sending Discontinued Item Email Notification.<br>";
                }
                else if (isSuccessResponse && sendEmailResult)
                {
                    dataExchange.Updated = discontinuedItems.Count;
                    notes += "<b style='color: green;'>Sent Discontinued Item Email Notification successfully.<br>";
                }

                // MessageLog receives the summary before the closing hint line is added, so only
                // SummaryMessage carries that hint.
                MessageLog.AppendLine(notes);
                notes += "Please check data exchange records for more details.<br>";
                response.SummaryMessage = notes;

                var commonUtils = GetCommonUtils();

                try
                {
                    // The log text is passed by ref. If the helper hands back different text, that
                    // text is appended to the log and also written as an error.
                    var msgCom = MessageLog.ToString();
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(isSuccessResponse, serviceConfiguration, "",
                        "", exchangeDate, exchangeDate, dataExchange, ref msgCom, dataExchangeRepository,
                        dataExchangeAuditRepository,
                        serviceConfigurationRepository, dataExchangeMessageRepository);

                    if (MessageLog.ToString() != msgCom)
                    {
                        MessageLog.AppendLine(msgCom);
                        logger.Error(msgCom);
                    }
                }
                catch (EntityException ex)
                {
                    logger.Error("Database operation failed : " + ex);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + ex + "</b></br>");
                    response.Success = false;
                }

                response.Success = isSuccessResponse;
                response.Message = MessageLog.ToString();
                // Clearing the log keeps this run's text out of the message of the next call on
                // the same instance.
                MessageLog.Clear();
            }
            return response;
        }

        public string EmailContent(string emailTemplate, List<string> productCodes, CompanyDetail companyDetail)
        {
            string content = string.Empty;

            try
            {
                var webContent = GetCommonUtils().GetEmailContent(emailTemplate, webContentRepository, companyDetail);
                content = webContent.Content;

                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append("<br>");

                foreach (var productCode in productCodes)
                    stringBuilder.AppendLine(productCode + "<br>");

                // An empty template gives an empty body, and no product codes are inserted.
                if (!string.IsNullOrEmpty(content))
                {
                    content = content.Replace("@CompanyName", companyDetail.CompanyName);
                    content = content.Replace("@ProductDetailCodes", stringBuilder.ToString());
                    content = content.Replace("@FooterCompany", companyDetail.CompanyName);
                    content = content.Replace("@FooterNumber", companyDetail.CompanyTelephone);
                    content = content.Replace("@FooterEmail", companyDetail.CompanyEmailSales);
                }
            }
            catch (Exception ex)
            {
                logger.Error("Database operation failed : " + ex);
                MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + ex + "</b></br>");
            }
            return content;
        }
    }
}
