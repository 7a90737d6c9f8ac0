using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using MailChimp.Helper;
using MailChimp.Lists;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NORDEMEX.eCommerce.Integration.Services.Helpers;

namespace NORDEMEX.eCommerce.Integration.Services.Management.NORDEMEXTasks
{
    /// <summary>
    /// Calls the MailChimp list API (lists/subscribe.json) at the service URL from the task's
    /// configuration. The reply is reduced to one message: "success" or the API's error text.
    /// </summary>
    public class MailChimpService
    {
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Adds the member to the list, or updates it when updateExisting is set.
        /// </summary>
        public MailchimpAPIResponse CreateUpdateSubscriber(string serviceURL, string listId, EmailParameter email, MergeVar mergeVars, string apiKey,
                                                           bool updateExisting, bool replaceInterests, bool htmlEmailType, bool doubleOptIn, bool sendWelcome)
        {
            var response = new MailchimpAPIResponse();
            var request = new Dictionary<string, object>
            {
                { "apikey", apiKey },
                { "id", listId },
                { "email", new Dictionary<string, string> { { "email", email.Email } } },
                { "merge_vars", mergeVars },
                { "email_type", htmlEmailType ? "html" : "text" },
                { "double_optin", doubleOptIn },
                { "update_existing", updateExisting },
                { "replace_interests", replaceInterests },
                { "send_welcome", sendWelcome }
            };
            string url = serviceURL.TrimEnd('/') + "/" + MailChimpHelper.ListsRelatedMethods.lists_subscribe + MailChimpHelper.MethodType.json;
            string reply;
            try
            {
                using (var webClient = new WebClient())
                {
                    webClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                    reply = webClient.UploadString(url, "POST", JsonConvert.SerializeObject(request));
                }
            }
            catch (WebException ex) when (ex.Response != null)
            {
                // The API answers errors with a status code and a JSON body naming the error.
                using (var reader = new StreamReader(ex.Response.GetResponseStream()))
                    reply = reader.ReadToEnd();
            }

            JObject result = null;
            try
            {
                result = JObject.Parse(reply);
            }
            catch (JsonException)
            {
                logger.Error("MailChimp reply is not JSON : " + reply);
            }
            if (result != null && result["error"] != null)
                response._message = (string)result["error"];
            else if (result != null && (result["email"] != null || result["euid"] != null))
                response._message = "success";
            else
                response._message = reply;
            return response;
        }
    }
}
