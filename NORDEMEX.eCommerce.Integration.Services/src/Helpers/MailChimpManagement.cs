/*
 * Plain data classes with auto-properties and no behaviour. BaseRequest holds the endpoint,
 * credential, method and _prifix fields, which MailchimpAPIRequest and MailChimpConfigurationModel
 * inherit. MailchimpAPIResponse carries a single message string. DBConfigurationModel is the type
 * returned by MailChimpAgentService.GetDBConfiguration.
 */
using Newtonsoft.Json;
using System;
using log4net;
using System.Net.Http;
using System.Net.Http.Headers;
using NORDEMEX.Web;
using NORDEMEX.eCommerce.Integration.Services.Management;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
using NORDEMEX.eCommerce.Utils;
using static NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;
using System.Web;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.Common.Repositories;
using MailChimp;
using MailChimp.Lists;
using System.Data.Entity.Infrastructure;

namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    /// <summary>
    /// Every property is a string with a public setter and no validation, so unset values are null.
    /// </summary>
    public class BaseRequest
    {
        public string _apiurl { get; set; }
        public string _username { get; set; }
        public string _password { get; set; }
        public string _method { get; set; }
        public string _prifix { get; set; }
    }

    /// <summary>
    /// Adds the key, email, id and output type to the inherited BaseRequest fields; all are
    /// unvalidated strings.
    /// </summary>
    public class MailchimpAPIRequest : BaseRequest
    {
        public string _apiKey { get; set; }   
        public string _email { get; set; }
        public string _id { get; set; }
        public string _outputType { get; set; }
    }

    public class MailchimpAPIResponse
    {
        public String _message { get; set; }
    }
    /// <summary>
    /// Inherits the BaseRequest fields alongside its own Mailchimp_ settings. Mailchimp_ClientId
    /// defaults to 0 when not set.
    /// </summary>
    public class MailChimpConfigurationModel : BaseRequest
    {
        public int Mailchimp_ClientId { get; set; }
        public string Mailchimp_API_KEY { get; set; }
        public string Mailchimp_LIST_ID { get; set; }
        public string Mailchimp_EMAIL_TYPE { get; set; }
    }

    /// <summary>
    /// GetDBConfiguration returns this type with all defaults: 0 for DB_ClientId and null for both
    /// strings.
    /// </summary>
    public class DBConfigurationModel
    {
        public int DB_ClientId { get; set; }
        public string DB_ConnectionString { get; set; }
        public string Client_Name { get; set; }
    }


}
