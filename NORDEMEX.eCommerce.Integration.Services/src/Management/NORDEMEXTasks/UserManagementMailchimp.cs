/*
 * Pushes every eligible shop user to a Mailchimp list as a subscriber with purchase-derived merge
 * fields, as a scheduled task guarded by a service configuration row and recorded as a data
 * exchange with an audit entry. ImportSubscribers is the entry point: it checks that the
 * configuration exists, is due and has no recent run still marked Running, then calls GetAllUsers
 * to build one UserClone per user and UpdateSubscribeMailChimpAccount once per clone. The per-user
 * status strings returned by the Mailchimp call are tallied into updated and failed counts. The
 * finally block always writes the configuration timestamps and, once a data exchange was created,
 * an audit summary and Completed status.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using System.Text;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using System.Web.Security;
using System.Reflection;
using MailChimp.Helper;
using System.Data.SqlClient;
using log4net.Repository.Hierarchy;
using Newtonsoft.Json;
using System.Xml.Serialization;
#region
namespace NORDEMEX.eCommerce.Integration.Services.Management.NORDEMEXTasks
{
    internal class UserManagementMailchimp : ManagementBase
    {
        /// <summary>
        /// Logger is keyed by the declaring type, so its entries appear under this class name.
        /// </summary>
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region Properties

        private IUserRepository userRepository { get; set; }

        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }

     
        #endregion

        #region Constructors

        /// <summary>
        /// All four repositories built here share one context; ImportSubscribers later replaces
        /// only the data exchange repository with one on a fresh context.
        /// </summary>
        public UserManagementMailchimp(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            var context = GetNORDEMEXDbContext();
            userRepository = new UserRepository(context);
            // Looks up the membership provider's private "_sqlConnectionString" field by
            // reflection so the provider can be pointed at the same connection string as the
            // repositories; if the provider type has no such field, the lookup yields null and the
            // provider is left as it is.
            var mi = Membership.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.NonPublic | BindingFlags.Instance);
            // MessageLog collects text that ImportSubscribers later stores as the audit message.
            MessageLog = new StringBuilder();
            // If it's not null set the value
            if (mi != null)
                mi.SetValue(Membership.Provider, eCommerceConnectionString);

            dataExchangeRepository = new DataExchangeRepository(context);
            dataExchangeAuditRepository = new DataExchangeAuditRepository(context);
            serviceConfigurationRepository = new ServiceConfigurationRepository(context);

        }

        #endregion

        #region Methods
        /// <summary>
        /// ImportSubscribers() method for saving Mailchimp subscribers
        /// </summary>
        /// <returns></returns>
        public Response ImportSubscribers()
        {
            // Success starts false with a failure message, so an exception caught below leaves
            // "ImportSubscribers operation failed" as the returned message.
            Response response = new Response();

            bool jobFinishedSuccessfully = false;
            response.Success = false;
            response.Message = "ImportSubscribers operation failed";

            DataExchange dataExchange = null;
            string sOutput = string.Empty;
            string userIp = string.Empty;
            int recordCount = 0;
            int recordFailed = 0;

           

            // Stays at 1900-01-01 unless the run completes; the finally block may persist this
            // value as the latest update time after a failed run.
            DateTime lastServiceUpdateDateTimeStamp = new DateTime(1900, 1, 1);

            // Clearing here keeps the audit message from carrying text left over from an earlier
            // call on the same instance.
            MessageLog.Clear();

            // Selects the enabled configuration row named "UpdateSubscriber"; the first match wins
            // if several exist.
            var serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.Enabled == true && sc.ServiceType.ToUpper() == "NORDEMEXTasks" && sc.ServiceName == "UpdateSubscriber");

            // A missing or disabled configuration is reported as success, so callers do not treat
            // a switched-off task as an error.
            if (serviceConfiguration == null)
            {
                response.Success = true;
                response.Message = "ImportSubscribers Not Enabled";
                return response;
            }

            // The schedule decision is delegated to the shared utility using this configuration
            // row; a false result ends the call before any data exchange is created.
            bool isJobDueToRun = GetCommonUtils().GetJobRunTime(serviceConfiguration);

            if (!isJobDueToRun)
            {
                response.Success = true;
                response.Message = "ImportSubscribers Not Due to run yet";
                return response;
            }

            // A data exchange still marked Running for this configuration means another run may be
            // in progress.
            DataExchange dataExchangeInstance = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.Running);

            if (dataExchangeInstance != null)
            {
                // A Running record older than one day counts as abandoned and is deleted so this
                // run can go ahead; for example, one stamped yesterday at 09:00 is removed at
                // 10:00 today, while one stamped today at 08:00 makes this call return "Still
                // Running".
                if (dataExchangeInstance.DateTimeStamp.AddDays(1) < DateTime.Now)
                {
                    dataExchangeRepository.Delete(dataExchangeInstance);
                }
                else
                {
                    response.Success = true;
                    response.Message = "ImportSubscribers Still Running";
                    return response;
                }
            }

            try
            {
                dataExchange = new DataExchange();
                // A fresh context for the data exchange repository, so the new exchange record is
                // tracked apart from the context that holds the configuration row.
                var dbContext = GetNORDEMEXDbContext();
                dataExchangeRepository = new DataExchangeRepository(dbContext);

                GetCommonUtils().InitializeDataExchange(dataExchange, "UpdateSubscriber", "NORDEMEXTasks");
                dataExchange.ServiceConfigurationId = serviceConfiguration.Id;

                // Saved before any Mailchimp calls, so the exchange record exists in the database
                // while subscribers are processed; the finally block marks it Completed.
                dataExchangeRepository.Add(dataExchange);
                dataExchangeRepository.SaveChanges();

                //* For updating Mailchimp members details with its fullfilment attributes.

                var Users = GetAllUsers();

                lastServiceUpdateDateTimeStamp = new DateTime(1900, 1, 1);


                List<UserClone> subscribers = new List<UserClone>();

                if (Users != null)
                {
                    UserClone obj = new UserClone();
                    // Each user is copied field by field into a new UserClone; subscribers then
                    // holds one entry per user returned by GetAllUsers.
                    foreach (UserClone u in Users)
                    {
                        obj = new UserClone()
                        {
                            Status = u.Status,
                            Emailaddress = u.Emailaddress,
                            FirstName = u.FirstName,
                            LastName = u.LastName,
                            FullName = u.FullName,
                            Address = u.Address,
                            Postcode = u.Postcode,
                            Interests = u.Interests,
                            NumberofOrders = u.NumberofOrders,
                            AverageOrderValue = u.AverageOrderValue,
                            BrandsOrdered = u.BrandsOrdered,
                            Categoriesorderedfrom = u.Categoriesorderedfrom,
                            Subcategoriesorderedfrom = u.Subcategoriesorderedfrom,
                            DateofLastpurchase = u.DateofLastpurchase,
                            DateofSubscriptiontoNewsletter = u.DateofSubscriptiontoNewsletter
                          



                        };

                        subscribers.Add(obj);
                    }
                }

                if (subscribers.Count > 0)
                {
                    // Mailchimp is called once per subscriber, one after another; a failure for
                    // one user is returned as a status string and does not stop the loop.
                    foreach (var item in subscribers)
                    {
                        //* For updating Mailchimp members details with its fullfilment attributes.
                        string OperationStatus = UpdateSubscribeMailChimpAccount(item);

                        // A null or empty status, which UpdateSubscribeMailChimpAccount returns
                        // after an exception, is replaced by a failure text so it falls into the
                        // failed count.
                        if (string.IsNullOrEmpty(OperationStatus))
                            OperationStatus = "Oops !! Failed to subscribe with this email address. Please try again.";

                        // Matching is case-insensitive. For statuses "success", "… already
                        // subscribed" and "… does not belong to this list" the counts become 2
                        // updated and 0 failed, because the third text is counted in neither
                        // total.
                        if (OperationStatus.ToLower().Contains("already subscribed") || OperationStatus.ToLower().Contains("success"))
                        {
                            recordCount = recordCount + 1;
                        }
                        else
                        {
                            if (!OperationStatus.ToLower().Contains("does not belong to this list"))
                                recordFailed = recordFailed + 1;
                        }
                    }
                }


                logger.Info("No of subscribers updated : " + recordCount.ToString());
                logger.Info("No of subscribers failed to update : " + recordFailed.ToString());


                // Reached only when every step above completed without an exception; the Mailchimp
                // time is recorded only on this path.
                jobFinishedSuccessfully = true;
                lastServiceUpdateDateTimeStamp = DateTime.Now;

                response.Success = true;
                response.Message = "Subscribers has been updated successfully in Mailchimp account.";
                // The message carries both counts separated by "<br>", for example "…account.<br>
                // No of subscribers updated : 2<br> No of subscribers failed to update : 0".
                response.Message = response.Message + "<br> No of subscribers updated : " + recordCount.ToString() + "<br> No of subscribers failed to update : " + recordFailed.ToString();
            }
            catch (Exception ex)
            {
                // Any exception, including one rethrown by GetAllUsers, ends processing of the
                // remaining subscribers; the counts reached so far still go into the audit below.
                jobFinishedSuccessfully = false;
                response.Success = false;
                logger.Error("MailChimp job ({0}) exception " + ex);
            }
            finally
            {
                // After a failure, UpdateDateTimeOnFailure set to 0 moves the latest update time
                // to one day before now; any other value stores lastServiceUpdateDateTimeStamp,
                // which is still 1900-01-01 on that path. After success it holds the time set just
                // before the response.
                if (!jobFinishedSuccessfully)
                {
                    if (serviceConfiguration.UpdateDateTimeOnFailure == 0)
                    {
                        serviceConfiguration.LatestServiceUpdateDateTimeStamp = DateTime.Now.AddDays(-1);
                        serviceConfiguration.DateTimeStamp = DateTime.Now;
                    }
                    else
                    {

                        serviceConfiguration.LatestServiceUpdateDateTimeStamp = lastServiceUpdateDateTimeStamp;
                        serviceConfiguration.DateTimeStamp = DateTime.Now;
                    }
                }
                else
                {
                    serviceConfiguration.LatestServiceUpdateDateTimeStamp = lastServiceUpdateDateTimeStamp;
                    serviceConfiguration.DateTimeStamp = DateTime.Now;
                }

                // Configuration timestamps are saved on every path that got past the early
                // returns, whether or not the run succeeded.
                serviceConfigurationRepository.SaveChanges();

                if (dataExchange != null && dataExchangeRepository != null)
                {
                    DataExchangeAudit dataExchangeAudit = new DataExchangeAudit();

                    MessageLog.AppendLine("------ Summary -------");

                    MessageLog.AppendLine("Number of users updated :" + recordCount.ToString());
                    MessageLog.AppendLine("Number of users failed to be updated :" + recordFailed.ToString());

                    logger.Info("------ Summary -----");
                    logger.Info("Number of users updated :" + recordCount.ToString());
                    logger.Info("Number of users failed to be updated :" + recordFailed.ToString());


                    dataExchangeAudit.AuditMessage = MessageLog.ToString();
                    dataExchangeAudit.DateTimeStamp = DateTime.Now;

                    // The audit entry is attached through the exchange's collection; its text is
                    // whatever MessageLog held followed by the summary lines added above.
                    dataExchange.DataExchangeAudits.Add(dataExchangeAudit);

                    dataExchangeAuditRepository.SaveChanges();

                    // The exchange is marked Completed even after a failed run, so the next call
                    // will not see it as Running.
                    dataExchange.Status = DataExchangeStatusType.Completed;
                    dataExchange.LastUpdateTimeStamp = DateTime.Now;

                    sOutput = string.Empty;
                    userIp = string.Empty;

                    dataExchangeRepository.SaveChanges();
                }
            }

            return response;
        }

        /// <summary>
        /// Fetches user details for users having newsLetter category choices.
        /// </summary>
        /// <returns></returns>

        public List<UserClone> GetAllUsers()
        {


            try
            {
                // Only users with a non-empty email address whose UserTypeFlag is neither "G" nor
                // "N" are exported; the list is materialised here and the navigation collections
                // below are read from each loaded user.
                var Users = userRepository.Query.Where(s => !string.IsNullOrEmpty(s.UserEmailAddress) && s.UserTypeFlag != "G" && s.UserTypeFlag != "N").ToList();

                List<UserClone> lstOfUsers = new List<UserClone>();

                if (Users != null)
                {
                    string NewLetterCategory = string.Empty;

                    foreach (var item in Users)
                    {
                        // Interests is rebuilt per user as the comma-joined goods type names of
                        // their newsletter categories, for example "Garden,Tools"; a user with no
                        // categories gets an empty string.
                        NewLetterCategory = string.Empty;
                        if (item.UserNewsLetterCategory != null)
                        {
                            if (item.UserNewsLetterCategory.Count > 0)
                            {

                                foreach (UserNewsLetterCategorys nc in item.UserNewsLetterCategory)
                                {
                                    NewLetterCategory = NewLetterCategory + nc.TypeofGood.TypeofGoodsName + ",";
                                }

                            }
                            NewLetterCategory = NewLetterCategory.TrimEnd(',');
                        }

                        var user = new UserClone();

                        // Every exported user is sent with status "subscribed", whatever their
                        // newsletter choices.
                        user.Status = "subscribed";
                        user.Emailaddress = item.UserEmailAddress;
                        user.FirstName = item.FirstName;
                        user.LastName = item.LastName;
                        user.FullName = item.FirstName + " " + item.LastName;
                        // Address and postcode come from the first address only, joined with ", ",
                        // so an empty second line gives something like "1 High St, , Town,
                        // County".
                        if (item.UserAddresses.Count > 0)
                        {
                            user.Address = item.UserAddresses.Select(x => x.UserAdd1 + ", " + x.UserAdd2 + ", " + x.UserTown + ", " + x.UserCounty).FirstOrDefault();
                            user.Postcode = item.UserAddresses.FirstOrDefault().UserPostCode;
                        }
                        if (item.UserOrderHistoryHeaderDetails.Count > 0)
                        {
                            // The order count and average both use only this user's orders with
                            // TransferFlag "C"; brands, categories and subcategories below take
                            // all of the user's orders regardless of flag.
                            user.NumberofOrders = item.UserOrderHistoryHeaderDetails.Where(x => x.UserId.Equals(item.Id) && x.TransferFlag == "C").Count();
                            user.AverageOrderValue = Convert.ToDecimal(item.UserOrderHistoryHeaderDetails.Where(x => x.UserId.Equals(item.Id) && x.TransferFlag == "C").Average(x => x.TotalValue));
                            // Gives at most one brand per order, taken from the first line whose
                            // product has a brand, then removes duplicates; orders with lines
                            // BrandX,BrandY and BrandX yield just BrandX.
                            user.BrandsOrdered = item.UserOrderHistoryHeaderDetails.Where(t => t.UserOrderHistoryLines.Count > 0).Select(x => x.UserOrderHistoryLines.Where(pd => pd.ProductDetail != null && pd.ProductDetail.Brand != null).Select(y => y.ProductDetail.Brand.BrandName).FirstOrDefault()).Distinct().ToArray();
                            // For each order with a line whose product has links, the first such
                            // line's product supplies the group name of its first link that has a
                            // Group; duplicates are removed across orders. The subcategory line
                            // repeats this with SubGroup.
                            user.Categoriesorderedfrom = item.UserOrderHistoryHeaderDetails.Where(t => t.UserOrderHistoryLines.Any(pd => pd.ProductDetail != null && pd.ProductDetail.ProductLinks.Count > 0)).Select(h => h.UserOrderHistoryLines.Where(pd => pd.ProductDetail != null && pd.ProductDetail.ProductLinks.Count > 0).Select(p => p.ProductDetail).FirstOrDefault().ProductLinks.Where(s => s.Group != null).Select(pl => pl.Group.GroupName).FirstOrDefault()).Distinct().ToArray();
                            user.Subcategoriesorderedfrom = item.UserOrderHistoryHeaderDetails.Where(t => t.UserOrderHistoryLines.Any(pd => pd.ProductDetail != null && pd.ProductDetail.ProductLinks.Count > 0)).Select(h => h.UserOrderHistoryLines.Where(pd => pd.ProductDetail != null && pd.ProductDetail.ProductLinks.Count > 0).Select(p => p.ProductDetail).FirstOrDefault().ProductLinks.Where(s => s.SubGroup != null).Select(pl => pl.SubGroup.SubGroupName).FirstOrDefault()).Distinct().ToArray(); ;

                            // With no dated "C" orders the last purchase date falls back to
                            // SqlDateTime.MinValue, 1753-01-01; a user with no orders at all keeps
                            // DateTime.MinValue because this block is skipped.
                            DateTime maxDate = SqlDateTime.MinValue.Value;
                            var user_Hist = item.UserOrderHistoryHeaderDetails.Where(x => x.UserId.Equals(item.Id) && x.TransferFlag == "C" && x.OrderDate.HasValue).ToList();
                            if (user_Hist.Count > 0)
                                maxDate = user_Hist.Max(x => x.OrderDate).Value;
                            user.DateofLastpurchase = maxDate;



                        }
                        // Convert.ToDateTime turns a null opt-in value into DateTime.MinValue
                        // rather than throwing.
                        user.DateofSubscriptiontoNewsletter = Convert.ToDateTime(item.DateNewsOptIn);
                        user.Interests = NewLetterCategory;

                        lstOfUsers.Add(user);

                    }
                }
                return lstOfUsers;
            }

            catch (Exception)
            {

                // Rethrown unchanged, so any error while building users surfaces in
                // ImportSubscribers' catch and fails the whole run.
                throw;
            }



        }

        /// <summary>
        /// This function UpdateSubscribeMailChimpAccount is very importnat because it with data to/from MC (MailChimp) website.
        /// </summary>
        /// <param name="objUser"></param>
        /// <returns></returns>
        private string UpdateSubscribeMailChimpAccount(UserClone objUser)
        {
            // Returns "success", the raw Mailchimp message, a fixed failure text when no response
            // comes back, or an empty string after an exception; ImportSubscribers tallies on
            // these texts.
            string OperationStatus = string.Empty;
            try
            {
                string BrandsOrdered = string.Empty;

                // Each of the three arrays is flattened into a comma-separated string, for example
                // BrandX and BrandY become "BrandX,BrandY"; a null or empty array gives an empty
                // string.
                if (objUser.BrandsOrdered != null)
                {
                    if (objUser.BrandsOrdered.Length > 0)
                    {

                        foreach (string brand in objUser.BrandsOrdered)
                        {
                            BrandsOrdered = BrandsOrdered + brand + ",";
                        }
                        BrandsOrdered = BrandsOrdered.TrimEnd(',');
                    }
                }


                string Categoriesorderedfrom = string.Empty;

                if (objUser.Categoriesorderedfrom != null)
                {
                    if (objUser.Categoriesorderedfrom.Length > 0)
                    {

                        foreach (string brand in objUser.Categoriesorderedfrom)
                        {
                            Categoriesorderedfrom = Categoriesorderedfrom + brand + ",";
                        }
                        Categoriesorderedfrom = Categoriesorderedfrom.TrimEnd(',');
                    }
                }

                string Subcategoriesorderedfrom = string.Empty;

                if (objUser.Subcategoriesorderedfrom != null)
                {
                    if (objUser.Subcategoriesorderedfrom.Length > 0)
                    {

                        foreach (string brand in objUser.Subcategoriesorderedfrom)
                        {
                            Subcategoriesorderedfrom = Subcategoriesorderedfrom + brand + ",";
                        }
                        Subcategoriesorderedfrom = Subcategoriesorderedfrom.TrimEnd(',');
                    }
                }

                // Each key is sent as a Mailchimp merge field name, so renaming a key changes
                // which list field receives the value.
                var merge_vars = new MailChimp.Lists.MergeVar();
                merge_vars.Add("Status", objUser.Status);
                merge_vars.Add("Emailaddress", objUser.Emailaddress);
                merge_vars.Add("FName", objUser.FirstName);
                merge_vars.Add("LName", objUser.LastName);
                merge_vars.Add("FullName", objUser.FullName);
                merge_vars.Add("Address", objUser.Address);
                merge_vars.Add("Postcode", objUser.Postcode);
                merge_vars.Add("Inter", objUser.Interests);
                merge_vars.Add("NOrder", objUser.NumberofOrders);
                merge_vars.Add("AOV", objUser.AverageOrderValue);
                merge_vars.Add("BOrder", BrandsOrdered);
                merge_vars.Add("COF", Categoriesorderedfrom);
                merge_vars.Add("SOF", Subcategoriesorderedfrom);
                // Dates go out as month/day/year text, so the 1753 fallback is sent as
                // "01/01/1753".
                merge_vars.Add("DLP", objUser.DateofLastpurchase.ToString("MM/dd/yyyy"));
                merge_vars.Add("OPTDate", objUser.DateofSubscriptiontoNewsletter.ToString("MM/dd/yyyy"));


                // The API key, list ID and endpoint are read from the base class's
                // ServicePassword, ServiceUserName and ServiceEndpointAddress.
                var Mailchimp_API_KEY = ServicePassword;
                var Mailchimp_LIST_ID = ServiceUserName;
                var ServiceURL = ServiceEndpointAddress;

                EmailParameter email = new EmailParameter();
                email.Email = objUser.Emailaddress;
                MailchimpAPIResponse response = new MailchimpAPIResponse();
                MailChimpService service= new MailChimpService();
                 response = service.CreateUpdateSubscriber(ServiceURL, Mailchimp_LIST_ID, email, merge_vars,
                        Mailchimp_API_KEY, true, true, true, false, false);

                // Every response message is logged with the user's email, whatever the outcome.
                if (response != null)
                {
                    logger.Error("User : " + objUser.Emailaddress + " " + response._message);
                }
                else
                {
                    logger.Error("Failed to add this user. Response is null. User : " + objUser.Emailaddress);
                }



                if (response != null)
                {
                    if (!string.IsNullOrEmpty(response._message))
                    {
                        // Any message containing "success" is reduced to exactly "success"; other
                        // messages pass through for the caller's "already subscribed" and "does
                        // not belong to this list" checks.
                        if (response._message.Contains("success"))
                            OperationStatus = "success";
                        else
                            OperationStatus = response._message;
                    }
                    else
                        OperationStatus = response._message; ;
                }
                else
                    OperationStatus = "Oops !! Failed to subscribe with this email address. Please try again.";

            }
            catch (Exception ex)
            {
                // An exception yields an empty status, which the caller replaces with its failure
                // text and counts as failed.
                OperationStatus = "";
                logger.Error(" User : " + objUser.Emailaddress + " " + ex);

            }
            return OperationStatus;
        }
        #endregion
        #region StructuresAndSupportClasses

        /// <summary>
        /// Flat per-user record built by GetAllUsers, copied in ImportSubscribers and turned into
        /// merge fields by UpdateSubscribeMailChimpAccount.
        /// </summary>
        public class UserClone
        {
            public string Status { get; set; }

            public string Emailaddress { get; set; }

            public string FirstName { get; set; }

            public string LastName { get; set; }

            public string FullName { get; set; }

            public string Address { get; set; }

            public string Postcode { get; set; }

            public string Interests { get; set; }

            public int NumberofOrders { get; set; }

            public decimal AverageOrderValue { get; set; }

            /// <summary>
            /// These Array properties hold the string arrays produced in GetAllUsers;
            /// UpdateSubscribeMailChimpAccount iterates them as strings when joining them.
            /// </summary>
            public Array BrandsOrdered { get; set; }

            public Array Categoriesorderedfrom { get; set; }

            public Array Subcategoriesorderedfrom { get; set; }

            public DateTime DateofLastpurchase { get; set; }

            public DateTime DateofSubscriptiontoNewsletter { get; set; }

         


        }



        /// <summary>
        /// Marked Serializable so instances can pass through .NET serializers; it holds connection
        /// and credential strings.
        /// </summary>
        [Serializable]
        public class JobData
        {
            public string ECommerceConnectionString { get; set; }
            public string Connection { get; set; }
            public string UserName { get; set; }
            public string Password { get; set; }
        }


        /// <summary>
        /// Mail chim User information
        /// </summary>
        public class MailChimpConfigurationData
        {
            public int Mailchimp_ClientId { get; set; }
            public string Mailchimp_API_KEY { get; set; }
            public string Mailchimp_LIST_ID { get; set; }
            public string Mailchimp_EMAIL_TYPE { get; set; }

        }




        #endregion
    }
    
}
#endregion
