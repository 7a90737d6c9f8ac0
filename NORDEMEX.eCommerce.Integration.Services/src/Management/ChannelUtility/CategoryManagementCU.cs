/*
 * Exports product groups and subgroups as a category tree to a remote channel service and records
 * the run. SendCategoryData checks the service configuration, the job schedule and any in-progress
 * exchange, then reads distinct groups and subgroups from product links. GetCategoryDataPayload
 * turns them into XML, which is wrapped, posted and judged by the Status of the deserialized
 * reply. The two counters and the inherited MessageLog are shared by both methods, and the finally
 * block turns them into the data exchange record and the response. The log is cleared after each
 * run.
 */
using NORDEMEX.eCommerce.Domain;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace NORDEMEX.eCommerce.Integration.Services.Management.ChannelUtility
{
    internal class CategoryManagementCU : ManagementBase
    {
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// All repositories below are built in the constructor on the same context object from the
        /// base class.
        /// </summary>
        private IProductLinkRepository productLinkRepository { get; set; }
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IECommerceControlRepository eCommerceControlRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        /// <summary>
        /// Raised by GetCategoryDataPayload once for each Category element it writes, groups and
        /// subgroups alike; stored as Updated on the exchange record.
        /// </summary>
        private int updatedgroupsCount = 0;
        /// <summary>
        /// Raised once when building the payload throws, however many categories were left
        /// unwritten; stored as Failed.
        /// </summary>
        private int failedToupdatedgroupsCount = 0;
        public CategoryManagementCU(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            // One context is shared by every repository, so they all read and write through the
            // same unit of work.
            var dbContext = GetNORDEMEXDbContext();
            productLinkRepository = new ProductLinkRepository(dbContext);
            eCommerceControlRepository = new ECommerceControlRepository(dbContext);
            dataExchangeRepository = new DataExchangeRepository(dbContext);
            serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
            systemConfigurationRepository = new SystemConfigurationRepository(dbContext);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
        }
        /// <summary>
        /// Sends all category data.
        /// </summary>
        /// <returns>Response object</returns>
        public Response SendCategoryData()
        {
            Response response = new Response();
            bool isSuccess = false;
            DataExchange model = null;
            var cuResult = string.Empty;
            var requestMessage = string.Empty;
            DateTime lastJobRunDate = new DateTime(1900, 1, 1);
            var serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc =>
                                            sc.Enabled &&
                                            sc.ServiceType.ToUpper() == "ChannelUtility" &&
                                            sc.ServiceName == "SendCategoryData");
            // A missing or disabled configuration counts as success, so the caller sees a skipped
            // run rather than an error.
            if (serviceConfiguration == null)
            {
                response.Success = true;
                logger.Info("SendCategoryData Not Enabled. Please check service configuration.");
                MessageLog.AppendLine("SendCategoryData Not Enabled. Please check service configuration.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            // Captured before the run so the post-run update helper receives the previous
            // timestamp.
            lastJobRunDate = serviceConfiguration.LatestServiceUpdateDateTimeStamp;
            bool canRun = GetCommonUtils().GetJobRunTime(serviceConfiguration);

            if (!canRun)
            {
                response.Success = true;
                logger.Info("NotRun - SendCategoryData Not Due to run yet.");
                MessageLog.AppendLine("NotRun - SendCategoryData Not Due to run yet.</br>");
                response.Message = MessageLog.ToString();
                return response;
            }
            // An exchange still marked InProgress for this configuration blocks a new run.
            var dataExchangeRunning = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == Domain.Enums.DataExchangeStatusType.InProgress);
            if (dataExchangeRunning != null)
            {
                // An InProgress record older than one day is deleted and the run continues.
                // Example: stamped 09:00 yesterday, checked at 10:00 today, so 09:00 today is
                // earlier than now and the record is removed.
                if (dataExchangeRunning.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    dataExchangeRepository.Delete(dataExchangeRunning);
                }
                else 
                {
                    response.Success = true;
                    logger.Info("NotRun - SendCategoryData still running.");
                    MessageLog.AppendLine("NotRun - SendCategoryData still running.</br>");
                    response.Message = MessageLog.ToString();
                    return response;
                }
            }
            // Grouping by GroupId and taking the first link of each gives one link per group, used
            // only to read its Group's Id and name.
            var groups = productLinkRepository.Query.GroupBy(x => new { x.GroupId }).Select(k => k.FirstOrDefault()).ToList();
            // Keeps links whose subgroup exists and has a name other than "N/A", compared trimmed
            // and upper-cased, then one link per GroupId and SubGroupId pair.
            var subGroups = productLinkRepository.Query.Where(s => s.SubGroup != null && !string.IsNullOrEmpty(s.SubGroup.SubGroupName) && s.SubGroup.SubGroupName.ToUpper().ToString().Trim() != "N/A").GroupBy(x => new { x.GroupId, x.SubGroupId }).Select(k => k.FirstOrDefault()).ToList();
            // With nothing to send, it returns success before any exchange record is created.
            if (groups.Count == 0 && subGroups.Count == 0)
            {
                logger.Info("No groups/subgroups records found to be exported. </br>");
                MessageLog.AppendLine("No groups/subgroups records found to be exported. </br>");
                response.Success = true;
                response.Message = MessageLog.ToString();
                return response;
            }

            // The account credentials come from system configuration; without them the run fails
            // before anything is posted.
            var cuConfiguration = ChanngelUtilityConfiguration.GetCUConfigurations(systemConfigurationRepository);
            if (cuConfiguration == null)
            {
                response.Success = false;
                logger.Info("NotRun - Configuration details are missing for Channel Utility account.");
                MessageLog.AppendLine("NotRun - Configuration details are missing for Channel Utility account. </br>");
                response.Message = MessageLog.ToString();
                return response;
            }

            var CUConnectorKit = new CUConnectorKit("https://my.channelunity.com/event.php", cuConfiguration.MerchantName, cuConfiguration.UserName, cuConfiguration.Password, cuConfiguration.APIKey);

            try
            {

                // The exchange record is saved before the payload is built or sent, so the finally
                // block can update the stored row with counts and outcome.
                model = new DataExchange();
                GetCommonUtils().InitializeDataExchange(model, Consts.MESSAGETYPE_SendCategoryData, "ChannelUtility");
                model.ServiceConfigurationId = serviceConfiguration.Id;
                dataExchangeRepository.Add(model);
                dataExchangeRepository.SaveChanges();
                // Clears earlier messages so the remarks saved with the record cover only this
                // run.
                MessageLog.Clear();
                requestMessage = GetCategoryDataPayload(groups, subGroups, cuConfiguration.SiteURL);
                if (!string.IsNullOrEmpty(requestMessage))
                {
                    // Wraps the category XML in the connector's envelope for a CategoryData
                    // request before posting.
                    requestMessage = CUConnectorKit.GetXml("CategoryData", requestMessage);
                    cuResult = CUConnectorKit.PostToChannelUnity(requestMessage);
                    response.ResponseMessage = cuResult;
                    // Success requires the reply's Status to equal "OK" after trimming and
                    // upper-casing; any other status is logged, and a null reply or empty status
                    // leaves isSuccess false with no message.
                    var serializer = new XmlSerializer(typeof(ChannelUnity));

                    using (StringReader reader = new StringReader(cuResult))
                    {
                        var channelUnity = (ChannelUnity)serializer.Deserialize(reader);
                        if (channelUnity != null && !string.IsNullOrEmpty(channelUnity.Status))
                        {
                            if (channelUnity.Status.ToUpper().Trim() == "OK")
                                isSuccess = true;
                            else
                            {
                                MessageLog.AppendLine("<b style='color: red;'>" + channelUnity.Status + "</b><br>");
                                logger.Error(channelUnity.Status);
                            }
                        }
                    }
                }
                else
                {
                    // Returning here still runs the finally block, which then sets Success and
                    // overwrites Message.
                    MessageLog.AppendLine("<b style='color: red;'>requestMessage is null.</b><br>");
                    logger.Error("requestMessage is null.");
                    response.Message = MessageLog.ToString();
                    return response;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so isSuccess stays false and the finally
                // block still records the run.
                MessageLog.AppendLine("<b style='color: red;'>" + ex + "</b><br>");
                logger.Error(ex);
            }
            finally
            {
                string summary = string.Empty;
                summary += "------ Summary -------<br>";
                summary += "<b style='color: green;'>Number of groups/subgroups added to be updated : " + updatedgroupsCount.ToString() + "</b><br>";
                summary += "<b style='color: red;'>Number of groups/subgroups  failed to be added in updated list : " + failedToupdatedgroupsCount.ToString() + "</b><br>";
                // The summary goes into the log before the closing hint is added, so only
                // SummaryMessage carries that last sentence.
                MessageLog.AppendLine(summary);
                summary += "Please check data exchange records for more details.<br>";
                response.SummaryMessage = summary;
                try
                {
                    model.Added = 0;
                    model.Updated = updatedgroupsCount;
                    model.Deleted = 0;
                    model.Failed = failedToupdatedgroupsCount;
                    var remarks = MessageLog.ToString();
                    // Remarks go by reference; if the helper changes them, the changed text is
                    // appended to the log below.
                    GetCommonUtils().UpdateSystemConfigurationAndDataExchange(isSuccess, serviceConfiguration, requestMessage, cuResult, startDate, lastJobRunDate, model, ref remarks, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, null, true);
                    if (MessageLog.ToString() != remarks)
                        MessageLog.AppendLine(remarks);
                }
                catch (System.Data.Entity.Core.EntityException dbEx)
                {
                    logger.Error("Database operation failed : " + dbEx);
                    MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + dbEx + "</b></br>");
                    response.Success = false;
                }

                response.Success = isSuccess;
                response.Message = MessageLog.ToString();
                // Clearing here means a later call on the same instance starts with an empty log.
                MessageLog.Clear();
            }
            return response;
        }
        /// <summary>
        /// Creates a xml message, which is a collection of all groups and subgroups
        /// </summary>
        /// <param name="groups"></param>
        /// <param name="subGroups"></param>
        /// <param name="siteURL"></param>
        /// <returns>Xml as string</returns>
        public string GetCategoryDataPayload(IList<ProductLink> groups, IList<ProductLink> subGroups, string siteURL)
        {
            var requestMessage = string.Empty;
            var groupName = string.Empty;
            try
            {
                // The XmlTextWriter writes into the StringWriter, and the finished text is read
                // back after Close.
                StringWriter stringWriter = new StringWriter();
                XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);
                xmlWriter.Formatting = Formatting.Indented;
                xmlWriter.Indentation = 4;
                // The root CategoryList opens with the site URL and fixed framework, website,
                // store and store view values before any Category elements.
                xmlWriter.WriteStartElement("CategoryList");
                xmlWriter.WriteElementString("URL", siteURL);
                xmlWriter.WriteElementString("FrameworkType", "Custom");
                xmlWriter.WriteElementString("WebsiteId", "12");
                xmlWriter.WriteElementString("StoreId", "12");
                xmlWriter.WriteElementString("StoreviewId", "12");

                #region Export Groups

                // Groups become level-one categories whose parent and path root are "1".
                if (groups.Count > 0)
                {
                    foreach (var group in groups)
                    {

                        groupName = group.Group.GroupName;
                        var groupId = group.Group.Id.ToString();
                        // A group whose Id is 1 is written as "111111"; the subgroup loop applies
                        // the same substitution, so subgroup parent references match the group IDs
                        // written here.
                        if (groupId == "1")
                            groupId = "111111";
                        updatedgroupsCount++;
                        xmlWriter.WriteStartElement("Category");
                        xmlWriter.WriteElementString("ID", groupId);
                        xmlWriter.WriteElementString("Name", groupName);
                        xmlWriter.WriteElementString("Position", "1");
                        // Example: group Id 5 gives ID "5", CategoryPath "1/5" and ParentID "1".
                        xmlWriter.WriteElementString("CategoryPath", "1/" + groupId);
                        xmlWriter.WriteElementString("ParentID", "1");
                        xmlWriter.WriteElementString("Level", "1");
                        xmlWriter.WriteEndElement();
                    }
                }

                #endregion Export Groups
                #region Export SubGroups

                if (subGroups.Count > 0)
                {
                    foreach (var subGroup in subGroups)
                    {
                        // Subgroups use the link's GroupId, not the Id of the loaded Group as the
                        // loop above does.
                        var groupId = subGroup.GroupId.ToString();
                        if (groupId == "1")
                            groupId = "111111";

                        // The ID is "1234", then the group ID, then the subgroup ID. Example:
                        // GroupId 5 and SubGroupId 7 give "123457", CategoryPath "1/5/123457" and
                        // ParentID "5"; GroupId 1 gives a prefix of "1234111111".
                        var subGroupId = "1234"+ groupId+subGroup.SubGroupId.ToString();
                        // The name joins group and subgroup names with a hyphen, such as
                        // "Tools-Drills".
                        groupName = subGroup.Group.GroupName + "-"+ subGroup.SubGroup.SubGroupName;
                        updatedgroupsCount++;
                        xmlWriter.WriteStartElement("Category");
                        xmlWriter.WriteElementString("ID", subGroupId);
                        xmlWriter.WriteElementString("Name", groupName);
                        xmlWriter.WriteElementString("Position", "1");
                        xmlWriter.WriteElementString("CategoryPath", "1/" + groupId + "/" + subGroupId);
                        xmlWriter.WriteElementString("ParentID", groupId);
                        xmlWriter.WriteElementString("Level", "2");
                        xmlWriter.WriteEndElement();
                    }
                }

                #endregion Export SubGroups

                // Closes the root element; Close flushes the writer so the StringWriter holds the
                // complete document.
                xmlWriter.WriteEndElement();
                xmlWriter.Close();
                requestMessage = stringWriter.ToString();
                // With no categories written, an empty string is returned, which the caller treats
                // as an error.
                if (updatedgroupsCount == 0)
                    requestMessage = "";
            }
            catch (Exception ex)
            {
                // Any exception discards the whole payload. groupName holds the last name reached,
                // which is used to point at the failing entry in the log.
                requestMessage = "";
                failedToupdatedgroupsCount += 1;
                MessageLog.AppendLine(string.Format("<b style='color: red;'>Failed to add Group to XML : {0} {1}</b></br>", groupName, ex));
                logger.Error("Failed to add Group to XML : " + groupName + " " + ex);
            }
            return requestMessage;
        }
    }
}
