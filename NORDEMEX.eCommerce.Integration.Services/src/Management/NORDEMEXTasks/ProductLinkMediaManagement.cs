/*
 * Links each product that has no Images-type media to a matching file in the media library by
 * name, sets that file as the product's default media, and records the run as a DataExchange with
 * an audit of the HTML message log. The job runs only when its service configuration exists, is
 * enabled and is due, and only when no other run of it is marked doing. A new doing record is
 * saved before any work, and the finally block marks it completed, stamps the configuration and
 * writes the audit on every path past that point. Because all repositories share one context, each
 * SaveChanges also flushes changes staged through the other repositories.
 */
using System;
using System.Linq;
using System.Reflection;

using log4net;

using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;

namespace NORDEMEX.eCommerce.Integration.Services.Management.NORDEMEXTasks
{
    /// <summary>
    /// Task class built on ManagementBase, which supplies the database context, the shared
    /// MessageLog builder and the common utilities used below.
    /// </summary>
    internal class ProductLinkMediaManagement:ManagementBase
    {
        #region "Properties"

        /// <summary>
        /// All repositories below share the one context from GetNORDEMEXDbContext, so each
        /// SaveChanges call flushes whatever any of them has pending.
        /// </summary>
        IProductDetailRepository productDetailRepository { get; set; }
        IDataExchangeRepository dataExchangeRepository { get; set; }
        IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }

        IMediaLibrarysRepository mediaLibrarysRepository { get; set; }
        IProductMediaRepository productMediaRepository { get; set; }

        #endregion

        #region "Logging"

        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region "Constructor"

        public ProductLinkMediaManagement(String eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            var dbContext = GetNORDEMEXDbContext();
            productDetailRepository = new ProductDetailRepository(dbContext);
            serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
            dataExchangeRepository = new DataExchangeRepository(dbContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);

            mediaLibrarysRepository = new MediaLibrarysRepository(dbContext);
            productMediaRepository = new ProductMediaRepository(dbContext);
        }

        #endregion
        

        /// <summary>
        /// Returns a Response whose Success turns false if any product fails, if the whole run
        /// fails, or if no product is pending; Message ends up as the accumulated HTML log.
        /// </summary>
        public Response ProductLinktoProductMedia( )
        {
            Response response = new Response();

            response.Success = true;
            response.Message = "ProductLinktoMedia operation success.";

            // These counters feed the final log line and the DataExchange record: updated counts
            // linked products, failed counts products that threw, and notfound counts products
            // with no matching file.
            int failed = 0, updated = 0, notfound = 0;

            string updatedProductIds = string.Empty;            
            // MessageLog is shared builder state, so it is cleared here so that a previous run's
            // lines do not leak into this run's message and audit.
            MessageLog.Clear();

            ServiceConfiguration serviceConfiguration = serviceConfigurationRepository.Query.Where(sc => sc.Enabled == true &&
            sc.ServiceType.Trim().ToUpper() == "NORDEMEXTasks" && sc.ServiceName == "ProductLinktoMedia").FirstOrDefault();

            // A missing or disabled configuration is not an error, so the job reports success and
            // returns before any DataExchange record is created.
            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("ProductLinktoMedia Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("ProductLinktoMedia Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }
           
            // When the schedule check says the job is not due, the method returns success without
            // creating any record.
            bool jobRun = GetCommonUtils().GetJobRunTime(serviceConfiguration);
            if (!jobRun)
            {
                response.Success = true;
                logger.Info("NotRun - ProductLinktoMedia Not Due to run yet.");
                MessageLog.AppendLine("NotRun - ProductLinktoMedia Not Due to run yet.</br>");

                response.Message = MessageLog.ToString();
                return response;
            }

            // An existing doing record for this configuration acts as a lock against overlapping
            // runs.
            DataExchange runningDataExchange = dataExchangeRepository.Query.Where(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.doing).FirstOrDefault();
            if (runningDataExchange != null)
            {
                // A lock older than one day is treated as abandoned. For example, a record stamped
                // Monday 08:00 is removed at Tuesday 09:00 but still blocks at Tuesday 07:00. The
                // delete is flushed by the SaveChanges that stores the new record.
                if (runningDataExchange.DateTimeStamp.AddDays(1) < DateTime.Now)
                    dataExchangeRepository.Delete(runningDataExchange);
                else
                {
                    response.Success = true;
                    logger.Info("NotRun - ProductLinktoMedia still running.");
                    MessageLog.AppendLine("NotRun - ProductLinktoMedia still running.</br>");

                    response.Message = MessageLog.ToString();
                    return response;
                }

            }
            DataExchange dataExchange = new DataExchange();
            string status = string.Empty;
            string dataExchangeMessages = string.Empty;

                    dataExchange.DateTimeStamp = DateTime.Now;
                    dataExchange.LastUpdateTimeStamp = DateTime.Now;
                    dataExchangeMessages = "ProductLinktoMedia operation start.";                    
                    status = "";
                    dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
                    dataExchange.FailedAttempts = 0;
                    dataExchange.Status = DataExchangeStatusType.doing;
                    // The doing record is saved before the work starts so that a concurrent call
                    // finds it at the lock check.
                    dataExchangeRepository.Add(dataExchange);
                    dataExchangeRepository.SaveChanges();

            try
            {
                // Only products with no media of type Images (1) are taken, so products already linked on
                // an earlier run are skipped.
                var Products = productDetailRepository.Query.Where(x => !x.ProductMediaList.Any(d => d.ProductMediaType == (int)ProductDetailSection.Images)).ToList(); // filter Products without media library link

                // This return still passes through finally: the exchange is marked completed, the
                // failure timestamps apply, and the message set here is replaced by the log at the
                // end.
                if (!Products.Any())
                {                    
                    response.Success = false;
                    response.Message = "Not any product pending link to product media.";
                    return response;
                }

                // Candidates are loaded once for the whole loop: file-type entries with a name,
                // whose folder path contains product_media in any letter case.
                var availMediaLibrarys = mediaLibrarysRepository.Query.Where(x => x.Name != null && x.MediaType != null && string.IsNullOrEmpty(x.FolderPath) == false && x.FolderPath.ToLower().Contains("product_media") && x.MediaType.ToLower() == "file").ToList();

                foreach (var item in Products)
                {
                    try
                    {
                        // The lookup name is AltImage when present, otherwise the product code,
                        // trimmed and lowercased. For example, an AltImage of " AB12 " gives
                        // "ab12".
                        string imageName = string.Empty;
                        if (!string.IsNullOrEmpty(item.AltImage))
                            imageName = item.AltImage.Trim().ToLower();
                        else
                            imageName = item.ProductDetailCode.Trim().ToLower();

                        // A file matches when its lowercased name is the lookup name plus one of
                        // five image extensions. For example, "ab12" matches "AB12.JPG" and
                        // "ab12.png". When several match, the first in list order is used.
                        var cur_availMediaLibrarys = availMediaLibrarys.Where(x => x.Name.ToLower() == imageName + ".jpg".ToLower() 
                        || x.Name.ToLower() == imageName + ".jpeg".ToLower()
                        || x.Name.ToLower() == imageName + ".png".ToLower()
                        || x.Name.ToLower() == imageName + ".bmp".ToLower()
                        || x.Name.ToLower() == imageName + ".gif".ToLower()).ToList();

                        if (cur_availMediaLibrarys.Any())
                        {
                            // The new link is stored as the first Images entry for the product,
                            // pointing at the matched library file.
                            ProductMedia pdm = new ProductMedia();
                            pdm.ProductDetailId = item.Id;
                            pdm.ProductImageTypeFlag = 0;
                            pdm.MediaId = cur_availMediaLibrarys.First().Id;
                            pdm.DateTimeStamp = DateTime.Now;
                            pdm.ProductMediasequence = 1;
                            pdm.ProductMediaType = (int)ProductDetailSection.Images;


                            productMediaRepository.Add(pdm);
                            // If saving the link throws, the row is handed to Delete before the
                            // exception is rethrown. The per-product catch then counts the product
                            // as failed and the loop moves on.
                            try
                            {
                                productMediaRepository.SaveChanges();
                            }
                            catch
                            {
                                productMediaRepository.Delete(pdm);
                                throw;
                            }

                            // The product is reloaded by id so that its DefaultMediaId can be set
                            // to the linked file and saved separately from the link row.
                            ProductDetail updatepd = productDetailRepository.Query.Where(s => s.Id == item.Id).FirstOrDefault();
                            if (updatepd != null)
                            {
                                updatepd.DefaultMediaId = pdm.MediaId;
                                productDetailRepository.SaveChanges();
                            }


                            updated++;

                            // The ids build a comma-separated list with a trailing comma, for
                            // example "12,15,". The list goes to UpdateWebData only if at least
                            // one product was linked.
                            updatedProductIds += item.Id.ToString() + ",";
                        }
                        else
                        {
                            MessageLog.AppendLine("<span style='color:red'>No media found for product code : " + item.ProductDetailCode + "</span></br>");
                            logger.Error("No media found for product code : " + item.ProductDetailCode);
                            notfound++;
                        }                      
                    }

                    catch (Exception ex)
                    {
                        MessageLog.AppendLine("<span style='color:red'> Error: <b> Product Code : " + item.ProductDetailCode + "</b> " + ex.ToString() + "</span></br>");
                        logger.Error("Error: <b> Product Code:" + item.ProductDetailCode + "</b> " + ex.ToString());
                        response.Success = false;
                        failed++;
                    }
                }

                if (!string.IsNullOrEmpty(updatedProductIds))
                    GetCommonUtils().UpdateWebData(ref MessageLog, updatedProductIds, true, true);

            }

            catch (Exception ex)
            {
                MessageLog.AppendLine(ex.ToString() + "</br>");
                logger.Error(ex);
                response.Success = false;
            }

            finally
            {
                if (!response.Success)
                {
                    // When UpdateDateTimeOnFailure is 0, a failed run records its latest service
                    // update as one day earlier rather than now. With any other value, and after a
                    // successful run, the current time is stored.
                    if (serviceConfiguration.UpdateDateTimeOnFailure == 0)
                    {
                        serviceConfiguration.LatestServiceUpdateDateTimeStamp = DateTime.Now.AddDays(-1);
                        serviceConfiguration.DateTimeStamp = DateTime.Now;
                    }
                    else
                    {
                        serviceConfiguration.LatestServiceUpdateDateTimeStamp = DateTime.Now;
                        serviceConfiguration.DateTimeStamp = DateTime.Now;
                    }
                }
                else
                {
                    serviceConfiguration.LatestServiceUpdateDateTimeStamp = DateTime.Now;
                    serviceConfiguration.DateTimeStamp = DateTime.Now;
                }

                dataExchangeMessages = "ProductLinktoMedia operation completed.";
                dataExchange.Status = DataExchangeStatusType.completed;
                dataExchange.Updated = updated;
                dataExchange.Failed = failed;
                dataExchange.Added = 0;
                dataExchange.Deleted = 0;
                // This save also persists the configuration timestamps set above, because the
                // configuration was loaded through the same shared context.
                dataExchangeRepository.SaveChanges();

                logger.Info("Number of products links successfully updated : " + updated.ToString() 
                    +" Number of products links failed to be updated : " + failed.ToString()
                    +" Number of products media not found : " + notfound.ToString());
                MessageLog.AppendLine("<b style='color:green'>Number of products links successfully updated : " 
                    + updated.ToString() + "</b></br><b style='color:red'>Number of products media not found : " + 
                    notfound.ToString() + "</b></br><b style='color:red'>Number of products links failed to be updated : " + failed.ToString() + "</b></br>");

                // The audit keeps the full HTML log of this run, including the count summary,
                // against the exchange record saved earlier.
                DataExchangeAudit dataExchangeAudit = new DataExchangeAudit();
                dataExchangeAudit.DataExchangeId = dataExchange.Id;
                dataExchangeAudit.DateTimeStamp = DateTime.Now;
                dataExchangeAudit.AuditMessage = MessageLog.ToString();
                var exmessage = MessageLog.ToString();
                
                dataExchangeAuditRepository.Add(dataExchangeAudit);
                dataExchangeAuditRepository.SaveChanges();

                response.Message = MessageLog.ToString();
            }
            return response;

        }


    }
}
