/*
 * Deletes a customer profile through the Authorize.Net API and returns the gateway's response. Run
 * sets the SDK's static environment and merchant credentials, forces TLS 1.2, then sends a delete
 * request for the given profile id.
 */
using AuthorizeNet.Api.Contracts.V1;
using AuthorizeNet.Api.Controllers;
using AuthorizeNet.Api.Controllers.Bases;
using log4net;
using log4net.Repository.Hierarchy;
using NORDEMEX.eCommerce.Utils;
using System;
using System.Net;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    public class ANetDeleteCustomerProfile
    {
        public static ANetApiResponse Run(string ApiLoginID, string ApiTransactionKey, string LiveMode, string customerProfileId, ref string msgLog, ILog logger)
        {
            AuthorizeNet.Environment env = AuthorizeNet.Environment.PRODUCTION;
            // Any value other than "test", ignoring case and surrounding spaces, keeps production;
            // a null LiveMode throws here.
            if (LiveMode.ToLower().Trim() == "test")
                env = AuthorizeNet.Environment.SANDBOX;

            // These settings are static and shared process-wide, so they must be set before the
            // controller executes.
            ApiOperationBase<ANetApiRequest, ANetApiResponse>.RunEnvironment = env;
            ApiOperationBase<ANetApiRequest, ANetApiResponse>.MerchantAuthentication = new merchantAuthenticationType()
            {
                name = ApiLoginID,
                ItemElementName = ItemChoiceType.transactionKey,
                Item = ApiTransactionKey,
            };

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            deleteCustomerProfileRequest request = new deleteCustomerProfileRequest()
            {
                customerProfileId = customerProfileId,
            };

            deleteCustomerProfileController controller = new deleteCustomerProfileController(request);
            controller.Execute();

            // The caller reads the response's messages to learn whether the deletion succeeded.
            deleteCustomerProfileResponse response = controller.GetApiResponse();

            return response;
        }
    }
}
