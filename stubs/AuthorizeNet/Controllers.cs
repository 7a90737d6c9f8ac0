// Stand-in for the Authorize.Net SDK's controllers and environments (no registry serves the SDK):
// Execute posts the request as XML to the environment's URL, which comes from appSettings
// ("AuthorizeNetSandboxUrl" / "AuthorizeNetProductionUrl"); there is no built-in address. Any
// failure, a missing URL included, becomes an Error response.
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Xml.Serialization;
using AuthorizeNet.Api.Contracts.V1;

namespace AuthorizeNet
{
    public class Environment
    {
        public static readonly Environment SANDBOX = new Environment("AuthorizeNetSandboxUrl");
        public static readonly Environment PRODUCTION = new Environment("AuthorizeNetProductionUrl");

        private readonly string settingName;

        private Environment(string settingName)
        {
            this.settingName = settingName;
        }

        public string GetXmlBaseUrl()
        {
            return ConfigurationManager.AppSettings[settingName];
        }

        public override string ToString()
        {
            return settingName;
        }
    }
}

namespace AuthorizeNet.Api.Controllers.Bases
{
    internal static class ApiOperationSettings
    {
        public static AuthorizeNet.Environment RunEnvironment;
        public static merchantAuthenticationType MerchantAuthentication;
    }

    public abstract class ApiOperationBase<TQ, TS>
        where TQ : ANetApiRequest
        where TS : ANetApiResponse, new()
    {
        private readonly TQ request;
        private TS response;

        /// <summary>
        /// Shared by every controller, whatever its request type.
        /// </summary>
        public static AuthorizeNet.Environment RunEnvironment
        {
            get { return ApiOperationSettings.RunEnvironment; }
            set { ApiOperationSettings.RunEnvironment = value; }
        }

        public static merchantAuthenticationType MerchantAuthentication
        {
            get { return ApiOperationSettings.MerchantAuthentication; }
            set { ApiOperationSettings.MerchantAuthentication = value; }
        }

        protected ApiOperationBase(TQ request)
        {
            this.request = request;
        }

        public void Execute()
        {
            try
            {
                string url = RunEnvironment == null ? null : RunEnvironment.GetXmlBaseUrl();
                if (string.IsNullOrEmpty(url))
                    throw new InvalidOperationException("Authorize.Net endpoint is not configured (appSettings " + RunEnvironment + ").");
                if (request.merchantAuthentication == null)
                    request.merchantAuthentication = MerchantAuthentication;

                var body = new StringWriter();
                new XmlSerializer(typeof(TQ)).Serialize(body, request);
                string reply;
                using (var webClient = new WebClient())
                {
                    webClient.Headers[HttpRequestHeader.ContentType] = "text/xml";
                    // The setting is posted to exactly as it stands, so it must hold the whole
                    // endpoint; the SDK adds its request path to a base URL.
                    reply = webClient.UploadString(url, "POST", body.ToString());
                }
                using (var reader = new StringReader(reply))
                    response = (TS)new XmlSerializer(typeof(TS)).Deserialize(reader);
            }
            catch (Exception ex)
            {
                response = new TS
                {
                    messages = new messagesType
                    {
                        resultCode = messageTypeEnum.Error,
                        message = new[] { new messagesTypeMessage { code = "E00001", text = ex.Message } }
                    }
                };
            }
        }

        public TS GetApiResponse()
        {
            return response;
        }
    }
}

namespace AuthorizeNet.Api.Controllers
{
    using AuthorizeNet.Api.Controllers.Bases;

    public class getCustomerProfileController : ApiOperationBase<getCustomerProfileRequest, getCustomerProfileResponse>
    {
        public getCustomerProfileController(getCustomerProfileRequest request) : base(request) { }
    }

    public class createCustomerProfileController : ApiOperationBase<createCustomerProfileRequest, createCustomerProfileResponse>
    {
        public createCustomerProfileController(createCustomerProfileRequest request) : base(request) { }
    }

    public class deleteCustomerProfileController : ApiOperationBase<deleteCustomerProfileRequest, deleteCustomerProfileResponse>
    {
        public deleteCustomerProfileController(deleteCustomerProfileRequest request) : base(request) { }
    }

    public class deleteCustomerPaymentProfileController : ApiOperationBase<deleteCustomerPaymentProfileRequest, deleteCustomerPaymentProfileResponse>
    {
        public deleteCustomerPaymentProfileController(deleteCustomerPaymentProfileRequest request) : base(request) { }
    }

    public class getHostedProfilePageController : ApiOperationBase<getHostedProfilePageRequest, getHostedProfilePageResponse>
    {
        public getHostedProfilePageController(getHostedProfilePageRequest request) : base(request) { }
    }

    public class createTransactionController : ApiOperationBase<createTransactionRequest, createTransactionResponse>
    {
        public createTransactionController(createTransactionRequest request) : base(request) { }
    }
}
