/*
 * Wraps Authorize.Net profile and payment calls: finding a customer profile by email, creating and
 * deleting profiles, listing and deleting saved cards, getting a hosted add-card page token,
 * copying a saved card's billing address into local address tables, authorizing a charge against a
 * saved card, and adding a card surcharge. Every gateway method sets TLS 1.2 process-wide. All of
 * them except the email lookup also set the SDK's static ApiOperationBase RunEnvironment and
 * MerchantAuthentication from the injected config, then build a request, run its controller and
 * read GetApiResponse. Because those settings are static, each call overwrites them for every
 * other user of the SDK in the process. Results come back as return values, a ref msgLog string
 * that some methods append to and others replace, and log4net entries.
 */
using AuthorizeNet.Api.Contracts.V1;
using AuthorizeNet.Api.Controllers;
using AuthorizeNet.Api.Controllers.Bases;
using log4net;
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Serialization;

namespace NORDEMEX.eCommerce.Integration.Services.Common
{
    /// <summary>
    /// Holds one AuthorizeNetPaymentConfig. Its Mode, LoginId and TransactionKey choose the
    /// endpoint and credentials for every call, and its surcharge fields drive SurchargeCreditCard.
    /// </summary>
    public class AuthorizeNetHelper
    {
        /// <summary>
        /// The logger is named after the declaring type, found by reflection at field
        /// initialisation.
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// This default instance is always replaced by the constructor argument, so every method
        /// reads the caller's config.
        /// </summary>
        private AuthorizeNetPaymentConfig authorizeNetPaymentConfig = new AuthorizeNetPaymentConfig();

        /// <summary>
        /// Authorize Net Constructor
        /// </summary>
        /// <param name="authorizeNetPaymentConfig"></param>
        public AuthorizeNetHelper(AuthorizeNetPaymentConfig authorizeNetPaymentConfig)
        {
            // The reference is stored, not copied, so later changes the caller makes to the config
            // object are seen by later calls.
            this.authorizeNetPaymentConfig = authorizeNetPaymentConfig;
        }

        /// <summary>
        /// Looks up a profile by email and reports its id through paymentGatewayProfileID. It
        /// returns true when a profile is found, and also true with a null id for error code
        /// E00040. Any other reply returns false and appends a red HTML fragment to msgLog. An
        /// exception is caught, logged and appended the same way, leaving the result false.
        /// </summary>
        public bool UpdateCustomerProfile(string emailAddress,ref string paymentGatewayProfileID, ref string msgLog)
        {
            bool result = false;
            try
            {
                // SecurityProtocol is a process-wide static, so this affects every HTTP call in
                // the process, not just this client.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                using (WebClient wc = new WebClient())
                {
                    // No-cache policy and header are both set so that neither the local cache nor
                    // an intermediary serves a stale profile lookup.
                    wc.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
                    wc.Headers.Add("Cache-Control", "no-cache");
                    wc.Headers[HttpRequestHeader.ContentType] = "text/xml";

                    // The request is built as raw XML text in the API schema namespace instead of
                    // through an SDK controller. Values are concatenated as given.
                    StringBuilder requestString = new StringBuilder();
                    requestString.AppendLine("<getCustomerProfileRequest xmlns=\"AnetApi/xml/v1/schema/AnetApiSchema.xsd\">");
                    requestString.AppendLine("    <merchantAuthentication>");
                    requestString.AppendLine("        <name>" + authorizeNetPaymentConfig.LoginId + "</name>");
                    requestString.AppendLine("        <transactionKey>" + authorizeNetPaymentConfig.TransactionKey + "</transactionKey>");
                    requestString.AppendLine("    </merchantAuthentication>");
                    // The lookup is keyed by email only; no customerProfileId element is sent.
                    requestString.AppendLine("    <email>" + emailAddress + "</email>");
                    requestString.AppendLine("</getCustomerProfileRequest>");

                    // Here Mode must equal "live" after lowercasing and trimming to reach
                    // production; any other value, including a missing match, posts to the sandbox
                    // XML endpoint.
                    string response = wc.UploadString((authorizeNetPaymentConfig.Mode.ToLower().Trim() == "live" ? AuthorizeNet.Environment.PRODUCTION : AuthorizeNet.Environment.SANDBOX).GetXmlBaseUrl(), "POST", requestString.ToString());
                    // The reply is deserialized into the SDK's generated
                    // getCustomerProfileResponse class, so the rest of the method can use the same
                    // typed fields as the controller-based methods.
                    XmlSerializer deserializer = new XmlSerializer(typeof(getCustomerProfileResponse));
                    StringReader reader = new StringReader(response);
                    getCustomerProfileResponse getCustomerProfileRsp = (getCustomerProfileResponse)deserializer.Deserialize(reader);

                    // Success needs all three conditions: resultCode Ok, first message code
                    // I00001, and a non-null profile. An Ok reply without a profile falls through
                    // to the failure branch.
                    if (getCustomerProfileRsp.messages.resultCode == messageTypeEnum.Ok && getCustomerProfileRsp.messages.message[0].code == "I00001" && getCustomerProfileRsp.profile != null)
                    {
                        result = true;
                        paymentGatewayProfileID = getCustomerProfileRsp.profile.customerProfileId;
                    }
                    else if (getCustomerProfileRsp.messages.resultCode == messageTypeEnum.Error && getCustomerProfileRsp.messages.message[0].code == "E00040")
                    {
                        // This branch logs at error level but still returns true. It clears
                        // paymentGatewayProfileID so the caller sees "no profile" rather than a
                        // stale id passed in by ref.
                        logger.Error("UpdateCustomerProfile : " + getCustomerProfileRsp.messages.message[0].code + " - " + getCustomerProfileRsp.messages.message[0].text);
                        result = true;
                        paymentGatewayProfileID = null;
                    }
                    else
                    {
                        // The message embeds the incoming paymentGatewayProfileID, which is still
                        // whatever the caller passed, because it is only overwritten in the first
                        // two branches.
                        msgLog += "<b style='color: red;'>Failed to Authorize User : "+ emailAddress + ", CustomerProfileId : " + paymentGatewayProfileID + " " + getCustomerProfileRsp.messages.resultCode.ToString() + ": " + getCustomerProfileRsp.messages.message[0].code + " - " + getCustomerProfileRsp.messages.message[0].text + ",</b><br>";
                        logger.Error("Failed to Authorize User : " + emailAddress + ", CustomerProfileId : " + paymentGatewayProfileID + "</b>" + getCustomerProfileRsp.messages.resultCode.ToString() + ": " + getCustomerProfileRsp.messages.message[0].code + " - " + getCustomerProfileRsp.messages.message[0].text + ",");
                    }
                    // The reader is closed only on this path; an exception thrown earlier skips it
                    // and goes to the catch block.
                    reader.Close();
                }

            }
            catch (Exception ex)
            {
                // GetException is an extension used throughout this class to turn the exception
                // into log text; the result stays false.
                msgLog += "<b style='color: red;'>UpdateCustomerProfile : " + emailAddress + " : "+ ex.GetException() + "</b></br>";
                logger.Error("UpdateCustomerProfile :" + emailAddress + " : " + ex.GetException());
            }
            // The result stays false unless one of the two accepted reply shapes was seen.
            return result;
        }


        /// <summary>
        /// Deletes a whole customer profile by id. It returns false, with msgLog appended and an
        /// error logged, only when the reply carries a first message code other than E00040 and is
        /// not the Ok/I00001 success. An exception also returns false.
        /// </summary>
        public bool DeleteCustomerProfile(string customerProfileId, ref string msgLog)
        {
            bool result = false;

            try
            {
                // Unlike the email lookup, this selects the sandbox only when Mode is "test"; any
                // other value goes to production.
                ApiOperationBase<ANetApiRequest, ANetApiResponse>.RunEnvironment = authorizeNetPaymentConfig.Mode.ToLower().Trim() == "test" ? AuthorizeNet.Environment.SANDBOX : AuthorizeNet.Environment.PRODUCTION;
                ApiOperationBase<ANetApiRequest, ANetApiResponse>.MerchantAuthentication = new merchantAuthenticationType()
                {
                    name = authorizeNetPaymentConfig.LoginId,
                    ItemElementName = ItemChoiceType.transactionKey,
                    Item = authorizeNetPaymentConfig.TransactionKey
                };

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                var request = new deleteCustomerProfileRequest
                {
                    customerProfileId = customerProfileId
                };

                // Execute runs the call synchronously using the static environment and credentials
                // set just above, so those assignments must precede it.
                var controller = new deleteCustomerProfileController(request);
                controller.Execute();


                // The variable name says get-profile, but it holds the delete response.
                deleteCustomerProfileResponse getCustomerProfileResponse = controller.GetApiResponse();

                // The null checks on the response, messages and message array come before indexing
                // message[0]. That lets a null response fall through to the final branch instead
                // of throwing.
                if (getCustomerProfileResponse != null && getCustomerProfileResponse.messages != null && getCustomerProfileResponse.messages.resultCode == messageTypeEnum.Ok && getCustomerProfileResponse.messages.message != null && getCustomerProfileResponse.messages.message[0].code == "I00001")
                {
                    result = true;
                }
                else if (getCustomerProfileResponse != null && getCustomerProfileResponse.messages != null && getCustomerProfileResponse.messages.message != null && getCustomerProfileResponse.messages.message[0].code != "E00040")
                {
                    // Both the HTML message and the log line include the profile id and the
                    // gateway's first message code and text.
                    msgLog += "<b style='color: red;'>Failed to Authorize PaymentGatewayProfileID : " + customerProfileId + "</b>" + getCustomerProfileResponse.messages.message[0].code + " " + getCustomerProfileResponse.messages.message[0].text + "</b></br>";
                    logger.Error("Failed to Authorize PaymentGatewayProfileID : " + customerProfileId + " " + getCustomerProfileResponse.messages.message[0].code + " " + getCustomerProfileResponse.messages.message[0].text);
                }
                else
                {
                    // Reached for a null response, a null messages or message array, or code
                    // E00040. All of these count as success.
                    result = true;
                }
            }
            catch (Exception ex)
            {
                msgLog += "<b style='color: red;'>DeleteCustomerProfile, customerProfileId : " + customerProfileId + " : "+ ex.GetException() +"</b><br>";
                logger.Error("DeleteCustomerProfile, customerProfileId :" + customerProfileId + " : " + ex.GetException());
            }
            return result;
        }

        /// <summary>
        /// Create New Authorize.Net ProfileID
        /// </summary>
        /// <param name="email"></param>
        /// <param name="paymentGatewayProfileID"></param>
        /// <param name="msgLog"></param>
        /// <param name="isGuestUser"></param>
        public bool CreateCustomerProfile(string email, ref string paymentGatewayProfileID, ref string msgLog, bool isGuestUser = false)
        {
            // Creates a profile for the email and returns its id through paymentGatewayProfileID
            // on success. A guest flag marks the profile type as guest. There is no try/catch, so
            // SDK or network exceptions propagate to the caller; msgLog is replaced, not appended.
            bool result = false;
            AuthorizeNet.Environment env = AuthorizeNet.Environment.PRODUCTION;
            validationModeEnum validationMode = validationModeEnum.liveMode;
            // Only "test" (after lowercasing and trimming) selects the sandbox and test
            // validation; everything else stays on production.
            if (authorizeNetPaymentConfig.Mode.ToLower().Trim() == "test")
            {
                env = AuthorizeNet.Environment.SANDBOX;
                validationMode = validationModeEnum.testMode;
            }
            ApiOperationBase<ANetApiRequest, ANetApiResponse>.RunEnvironment = env;
            ApiOperationBase<ANetApiRequest, ANetApiResponse>.MerchantAuthentication = new merchantAuthenticationType()
            {
                name = authorizeNetPaymentConfig.LoginId,
                ItemElementName = ItemChoiceType.transactionKey,
                Item = authorizeNetPaymentConfig.TransactionKey
            };
            validationMode = validationModeEnum.none;
            var customerProfile = new customerProfileType();
            customerProfile.email = email;
            // When isGuestUser is false, profileType is left unset and the request carries the SDK
            // default.
            if (isGuestUser) customerProfile.profileType = customerProfileTypeEnum.guest;

            var request = new createCustomerProfileRequest
            {
                profile = customerProfile,
                validationMode = validationMode
            };

            // TLS is set just before the controller runs, because the process-wide setting may
            // have been changed elsewhere since the last call.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            var controller = new createCustomerProfileController(request);
            controller.Execute();

            // GetApiResponse returns null when the SDK could not obtain a usable reply, which is
            // handled by the final branch.
            createCustomerProfileResponse response = controller.GetApiResponse();
            
            // Success requires resultCode Ok and a non-null message array. Only then are msgLog
            // and the out id written, so on failure paymentGatewayProfileID keeps its incoming
            // value.
            if (response != null && response.messages.resultCode == messageTypeEnum.Ok)
            {
                if (response != null && response.messages.message != null)
                {
                    result = true;
                    msgLog = "# Create Customer Profile Response : " + response.customerProfileId + " #";
                    paymentGatewayProfileID = response.customerProfileId;
                }
                else
                {
                    // An Ok reply without messages is treated as a failure and reported through
                    // the messages object's ToString.
                    logger.Error("Create Customer Profile Response Error #1 : " + response.messages?.ToString());
                    msgLog = "# Create Customer Profile Response Error : " + response.messages?.ToString() + " #";
                }
            }
            else if (response != null)
            {
                // A non-Ok reply reports the first message's code and text in both the log and
                // msgLog.
                logger.Error("Create Customer Profile Response Error #2 : " + response.messages.message[0].code + "  " + response.messages.message[0].text);
                msgLog = "# Create Customer Profile Response Error: " + response.messages.message[0].code + "  " + response.messages.message[0].text + " #";
            }
            else
                logger.Error("CreateCustomerProfile : response is null, need to verify authorize.net configuration details.");
            // On a null response only the log is written; msgLog and the id are left as they were.
            return result;
        }

        /// <summary>
        /// Authorize Net List Credit Carts
        /// </summary>
        /// <returns></returns>
        public List<ListCreditCard> ANetListCreditCards(string paymentGatewayProfileID,ref string msgLog)
        {
            // Returns the saved credit cards on a profile. An empty list means no cards, a
            // non-card payment type only, a failed call or a caught exception; callers cannot tell
            // these apart from the return value alone.
            List<ListCreditCard> result = new List<ListCreditCard>();
            try
            {
                ApiOperationBase<ANetApiRequest, ANetApiResponse>.RunEnvironment = authorizeNetPaymentConfig.Mode.ToLower().Trim() == "test" ? AuthorizeNet.Environment.SANDBOX : AuthorizeNet.Environment.PRODUCTION; 
                ApiOperationBase<ANetApiRequest, ANetApiResponse>.MerchantAuthentication = new merchantAuthenticationType()
                {
                    name = authorizeNetPaymentConfig.LoginId,
                    ItemElementName = ItemChoiceType.transactionKey,
                    Item = authorizeNetPaymentConfig.TransactionKey
                };


                // The request asks for unmasked expiration dates. The card number stays masked by
                // the gateway's masked type.
                getCustomerProfileRequest getRequest = new getCustomerProfileRequest();
                getRequest.customerProfileId = paymentGatewayProfileID;
                getRequest.unmaskExpirationDate = true;
                // XmlSerializer omits an optional value field unless its matching Specified flag
                // is true, so both lines are needed for unmasking to be sent.
                getRequest.unmaskExpirationDateSpecified = true;

                // msgLog is overwritten with a request description before the call, so any earlier
                // content from the caller is lost.
                msgLog = "# Authorize Net ListCreditCarts Request : customerProfileId : " + getRequest.customerProfileId + " #";

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                getCustomerProfileController getController = new getCustomerProfileController(getRequest);
                getController.Execute();

                getCustomerProfileResponse getResponse = getController.GetApiResponse();
                // A reply with a profile but no payment profiles returns an empty list without
                // logging. Only a null response is logged.
                if (getResponse != null && getResponse.profile != null && getResponse.profile.paymentProfiles != null)
                {
                    foreach (customerPaymentProfileMaskedType savedCard in getResponse.profile.paymentProfiles)
                    {
                        // Each payment profile's Item is a choice type. Only creditCardMaskedType
                        // entries are listed; any other payment kind is skipped.
                        if (savedCard.payment.Item.GetType() == typeof(creditCardMaskedType))
                        {
                            // The cast is repeated per field. Each entry pairs the gateway payment
                            // profile id with the masked number and expiration date.
                            result.Add(new ListCreditCard()
                            {
                                PaymentProfileId = savedCard.customerPaymentProfileId,
                                CardNumber = ((creditCardMaskedType)savedCard.payment.Item).cardNumber,
                                ExpirationDate = ((creditCardMaskedType)savedCard.payment.Item).expirationDate
                            });
                        }

                    }
                }
                else if(getResponse == null)
                   logger.Error("ANetListCreditCards : response is null, need to verify authorize.net configuration details or paymentGatewayProfileID.");
            }
            catch (WebException wexc) { logger.Error("WebException ANetListCreditCards : " + wexc.GetException()); }
            catch (Exception exc) { logger.Error("Exception ANetListCreditCards : " + exc.GetException()); }
            // Both catch blocks only log; the list built so far, possibly partial, is returned.
            return result;
        }

        /// <summary>
        /// Delete credit card
        /// </summary>
        /// <param name="paymentGatewayProfileID"></param>
        /// <param name="paymentProfileId"></param>
        /// <param name="msgLog"></param>
        /// <returns></returns>
        public bool DeleteCustomerPaymentProfile(string paymentGatewayProfileID, string paymentProfileId, ref string msgLog)
        {
            // Removes one saved card from a profile. It returns true only for an Ok reply with a
            // message array. There is no try/catch, so exceptions reach the caller.
            bool result = false;
            // Only "test" (after lowercasing and trimming) selects the sandbox; any other mode
            // uses production.
            ApiOperationBase<ANetApiRequest, ANetApiResponse>.RunEnvironment = authorizeNetPaymentConfig.Mode.ToLower().Trim() == "test" ? AuthorizeNet.Environment.SANDBOX : AuthorizeNet.Environment.PRODUCTION;
            ApiOperationBase<ANetApiRequest, ANetApiResponse>.MerchantAuthentication = new merchantAuthenticationType()
            {
                name = authorizeNetPaymentConfig.LoginId,
                ItemElementName = ItemChoiceType.transactionKey,
                Item = authorizeNetPaymentConfig.TransactionKey
            };
            ApiOperationBase<ANetApiRequest, ANetApiResponse>.MerchantAuthentication = new merchantAuthenticationType()
            {
                name = authorizeNetPaymentConfig.LoginId,
                ItemElementName = ItemChoiceType.transactionKey,
                Item = authorizeNetPaymentConfig.TransactionKey
            };

            // Both ids are required by the request. The first identifies the customer profile and
            // the second the card inside it.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            var request = new deleteCustomerPaymentProfileRequest
            {
                customerProfileId = paymentGatewayProfileID,
                customerPaymentProfileId = paymentProfileId
            };

            var controller = new deleteCustomerPaymentProfileController(request);
            controller.Execute();

            // A null response leaves msgLog untouched and returns false without logging.
            deleteCustomerPaymentProfileResponse response = controller.GetApiResponse();
            if (response != null && response.messages.resultCode == messageTypeEnum.Ok && response.messages.message != null)
                result = true;
            else if (response != null)
            {
                // msgLog is replaced with the first message's code and text, which is then also
                // logged.
                msgLog = "Error: " + response.messages.message[0].code + "  " + response.messages.message[0].text;
                logger.Error("DeleteCustomerPaymentProfile : " + msgLog);
            }
            return result;
        }

        /// <summary>
        /// Authorize.Net Add New Credit Card
        /// </summary>
        /// <param name="paymentGatewayProfileID"></param>
        /// <param name="msgLog"></param>
        /// <returns></returns>
        public ANetAddCard ANetGenerateToken(string paymentGatewayProfileID, ref string msgLog)
        {
            // Gets a token for the gateway's hosted add-payment page. On success it returns a
            // small HTML form that posts the token to that page; otherwise ErrorMessage is set.
            // The returned object is never null.
            ANetAddCard response = new ANetAddCard();

            try
            {
                // Production values are the defaults. Only an exact lowercase match of "test"
                // switches the environment, validation mode and form target together; no Trim is
                // applied here.
                AuthorizeNet.Environment environment = AuthorizeNet.Environment.PRODUCTION;
                string mode = "liveMode";
                string url = "https://secure.authorize.net/profile/addPayment";
                if (authorizeNetPaymentConfig.Mode.ToLower() == "test")
                {
                    mode = "testMode";
                    environment = AuthorizeNet.Environment.SANDBOX;
                    url = "https://test.authorize.net/profile/addPayment";
                }

                ApiOperationBase<ANetApiRequest, ANetApiResponse>.RunEnvironment = environment;
                ApiOperationBase<ANetApiRequest, ANetApiResponse>.MerchantAuthentication = new merchantAuthenticationType()
                {
                    name = authorizeNetPaymentConfig.LoginId,
                    ItemElementName = ItemChoiceType.transactionKey,
                    Item = authorizeNetPaymentConfig.TransactionKey
                };

                // Four hosted page settings are sent: a hidden border, the validation mode chosen
                // above, and required billing address and card code.
                List<settingType> settings = new List<settingType>();
                settings.Add(new settingType()
                {
                    settingName = settingNameEnum.hostedProfilePageBorderVisible.ToString(),
                    settingValue = "false"
                });
                settings.Add(new settingType()
                {
                    settingName = settingNameEnum.hostedProfileValidationMode.ToString(),
                    settingValue = mode
                });
                settings.Add(new settingType()
                {
                    settingName = settingNameEnum.hostedProfileBillingAddressRequired.ToString(),
                    settingValue = "true"
                });
                settings.Add(new settingType()
                {
                    settingName = settingNameEnum.hostedProfileCardCodeRequired.ToString(),
                    settingValue = "true"
                });

                // The token is bound to this customer profile, so a card added through the hosted
                // page is saved under it.
                var request = new getHostedProfilePageRequest
                {
                    customerProfileId = paymentGatewayProfileID,
                    hostedProfileSettings = settings.ToArray()
                };

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                var controller = new getHostedProfilePageController(request);
                controller.Execute();

                getHostedProfilePageResponse getResponse = controller.GetApiResponse();

                // The form embeds the token in a hidden field and posts to the URL picked for the
                // current mode. The caller is expected to place this HTML in a page.
                if (getResponse != null && getResponse.messages.resultCode == messageTypeEnum.Ok)
                {
                    response.TokenPaymentForm = "<form method='post' action='" + url + "'>" +
                          "  <input type='hidden' name='token' value='" + getResponse.token.ToString() + "' />" +
                          "  <button class='btn btn-primary' onclick='$('#formAuthorizeNetPage').submit();' >Add new payment card detail</button>" +
                          " </form>";
                }
                else if (getResponse != null)
                {
                    // A non-Ok reply fills both msgLog and ErrorMessage from the first message's
                    // code and text.
                    msgLog = "# Authorize Net Card Page Response : Token Error : " + getResponse.messages.message[0].code + "  " + getResponse.messages.message[0].text + " #";
                    response.ErrorMessage = "Error: " + getResponse.messages.message[0].code + "  " + getResponse.messages.message[0].text;
                    logger.Error(msgLog);
                }
                else
                {
                    // A null response sets a short ErrorMessage and leaves msgLog unchanged.
                    response.ErrorMessage = "response is null.";
                    logger.Error("ANetGenerateToken : response is null, need to verify authorize.net configuration details.");
                }
            }
            catch(Exception exc)
            {
                // Only the exception message reaches the caller, while the log gets the fuller
                // GetException text.
                response.ErrorMessage = exc.Message;
                logger.Error("ANetGenerateToken : " + exc.GetException());
            }
            return response;
        }

        /// <summary>
        /// Method to Update User As well UserOrderHistoryHeader's Billing Address by Authorize.Net Customer Profile Payment 
        /// </summary>
        /// <param name="paymentGatewayProfileID"></param>
        /// <param name="customerPaymentProfileId"></param>
        /// <param name="userOrderHistoryHeader"></param>
        /// <param name="userAddressRepository"></param>
        /// <param name="postCodeDelDayRepository"></param>
        /// <param name="userOrderHistoryHeaderRepository"></param>
        /// <param name="ziptasticAPI"></param>
        /// <param name="msgLog"></param>
        /// <returns></returns>
        public bool UpdateCustomerBillingAddress(string paymentGatewayProfileID, string customerPaymentProfileId, UserOrderHistoryHeaderDetail userOrderHistoryHeader, IUserAddressRepository userAddressRepository, IPostCodeDelDayRepository postCodeDelDayRepository, IUserOrderHistoryHeaderRepository userOrderHistoryHeaderRepository, ZiptasticAPI ziptasticAPI, ref string msgLog)
        {
            // Reads a saved card's billing address from the gateway and links the order to a
            // matching local bill-to address, creating one when none matches. It returns true when
            // an address was linked. The environment is set outside the try, so only the call and
            // database work are covered by the catch.
            ApiOperationBase<ANetApiRequest, ANetApiResponse>.RunEnvironment = authorizeNetPaymentConfig.Mode.ToLower().Trim() == "test" ? AuthorizeNet.Environment.SANDBOX : AuthorizeNet.Environment.PRODUCTION;
            ApiOperationBase<ANetApiRequest, ANetApiResponse>.MerchantAuthentication = new merchantAuthenticationType()
            {
                name = authorizeNetPaymentConfig.LoginId,
                ItemElementName = ItemChoiceType.transactionKey,
                Item = authorizeNetPaymentConfig.TransactionKey
            };
            bool result = false;
            try
            {
                // No unmasking is requested here, because only the billTo address of the card is
                // used.
                getCustomerProfileRequest getRequest = new getCustomerProfileRequest();
                getRequest.customerProfileId = paymentGatewayProfileID;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                getCustomerProfileController getController = new getCustomerProfileController(getRequest);
                getController.Execute();

                getCustomerProfileResponse getResponse = getController.GetApiResponse();

                if (getResponse != null && getResponse.messages.resultCode == messageTypeEnum.Ok)
                {
                    // Matches the card by payment profile id; no match leaves result false and
                    // nothing is saved.
                    customerPaymentProfileMaskedType customerPaymentProfile = getResponse.profile.paymentProfiles.Where(x => x.customerPaymentProfileId == customerPaymentProfileId).FirstOrDefault();
                    if (customerPaymentProfile != null)
                    {
                        var invoiceAddess = customerPaymentProfile.billTo;
                        if (invoiceAddess != null)
                        {
                            // Process Zip code to find City & State
                            AddressLookupHelper addressLookupHelper = new AddressLookupHelper(ziptasticAPI);
                            // The gateway zip is trimmed and lowercased, then looked up as a US
                            // code to get city and state.
                            AddressLookupNonUK addressLookupNonUK = addressLookupHelper.GetAddress(invoiceAddess.zip.Trim().ToLower(), "US");

                            UserAddress billToAddress = new UserAddress();

                            // addressLookupNonUK.error == null -- Check Zip code exist case
                            if (addressLookupNonUK.error == null)
                            {
                                // When the zip resolves, it searches this user's "Default" or
                                // "BillTo" addresses for one whose first line, town, county,
                                // postcode and country all match after trimming and lowercasing.
                                // Town and county are compared with the lookup's city and state as
                                // returned.
                                billToAddress = userAddressRepository.Query.Where(x => x.UserId == userOrderHistoryHeader.UserId && (x.DeliveryCode == "Default" || x.DeliveryCode == "BillTo") && !string.IsNullOrEmpty(x.UserAdd1) && x.UserAdd1.Trim().ToLower() == invoiceAddess.address.Trim().ToLower() && !string.IsNullOrEmpty(x.UserTown) && x.UserTown.ToLower().Trim() == addressLookupNonUK.city && !string.IsNullOrEmpty(x.UserCounty) && x.UserCounty.ToLower().Trim() == addressLookupNonUK.state && !string.IsNullOrEmpty(x.UserPostCode) && x.UserPostCode.ToLower().Trim() == invoiceAddess.zip.Trim().ToLower() && !string.IsNullOrEmpty(x.CountryId.ToString()) && x.CountryId == userOrderHistoryHeader.User.CountryId).FirstOrDefault();
                            }
                            else // Zip code not exist case
                            {
                                // When the zip does not resolve, city and state come from the
                                // card's own billTo fields. billToAddress stays a fresh unsaved
                                // object with Id 0, so a new address is always created on this
                                // path.
                                addressLookupNonUK.city = invoiceAddess.city.Trim();
                                addressLookupNonUK.state = invoiceAddess.state.Trim();
                            }
                            // Both "no match" (null) and "not looked up" (Id 0) lead to creating a
                            // new BillTo address.
                            if ((billToAddress == null || billToAddress.Id == 0))
                            {
                                // Create New Bill to Address
                                billToAddress = new UserAddress();
                                billToAddress.DeliveryCode = "BillTo";
                                // UserId comes from the order's User navigation property, while
                                // the search above used the order's UserId field.
                                billToAddress.UserId = userOrderHistoryHeader.User.Id;
                                if (!string.IsNullOrEmpty(invoiceAddess.address))
                                    billToAddress.UserAdd1 = invoiceAddess.address.Trim();
                                if (!string.IsNullOrEmpty(invoiceAddess.zip))
                                    billToAddress.UserPostCode = invoiceAddess.zip.Trim();
                                if (!string.IsNullOrEmpty(invoiceAddess.company)) 
                                    billToAddress.ShipToCompany = invoiceAddess.company.Trim();
                                billToAddress.UserTown = addressLookupNonUK.city;
                                billToAddress.UserCounty = addressLookupNonUK.state;
                                billToAddress.CountryId = userOrderHistoryHeader.User.CountryId;
                                // Not Null Model Fields
                                billToAddress.DateTimeStamp = DateTime.Now;
                                // These fields are filled because the entity requires non-null
                                // values.
                                billToAddress.DefaultShipTo = "N";
                                billToAddress.PostCodeId = 0;
                                PostCodeDelDay postcodeDelDay = new PostCodeDelDay();
                                if (!string.IsNullOrEmpty(billToAddress.UserPostCode))
                                {
                                    // The postcode prefix is tried at 4, then 3, then 2
                                    // characters. For example "90210" tries "9021", then "902",
                                    // then "90", keeping the first single match.
                                    postcodeDelDay = postCodeDelDayRepository.Query.SingleOrDefault(p => p.PostCode == billToAddress.UserPostCode.Substring(0, 4));
                                    if (postcodeDelDay == null)
                                        postcodeDelDay = postCodeDelDayRepository.Query.SingleOrDefault(p => p.PostCode == billToAddress.UserPostCode.Substring(0, 3));
                                    if (postcodeDelDay == null)
                                        postcodeDelDay = postCodeDelDayRepository.Query.SingleOrDefault(p => p.PostCode == billToAddress.UserPostCode.Substring(0, 2));
                                }
                                // Falls back to the "Unknown" postcode row. If that is also
                                // missing, PostCodeId keeps the 0 set above.
                                if (postcodeDelDay == null || postcodeDelDay.Id <= 0)
                                    postcodeDelDay = postCodeDelDayRepository.Query.SingleOrDefault(p => p.PostCode == "Unknown");
                                if (postcodeDelDay != null)
                                    billToAddress.PostCodeId = postcodeDelDay.Id;
                                // The new address is saved before it is linked, so the order below
                                // uses billToAddress.Id after this save.
                                userAddressRepository.Add(billToAddress);
                                userAddressRepository.SaveChanges();
                                result = true;
                            }
                            if (billToAddress != null)
                            {
                                // Whether the address was found or created, the order's
                                // BillAddressId is pointed at it and the order repository is
                                // saved.
                                userOrderHistoryHeader.BillAddressId = billToAddress.Id;
                                userOrderHistoryHeaderRepository.SaveChanges();
                                result = true;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception replaces msgLog with the full exception text and returns the
                // current result. Nothing is logged.
                msgLog = "# Get Customer Profile Response Error :" + exc.ToString() + " #";
            }
            return result;
        }
        /// <summary>
        /// Authorize.Net Create Customer Profile Payment
        /// </summary>
        /// <param name="chargeCustomerProfile"></param>
        /// <returns></returns>
        public createTransactionResponse ANetChargeCustomerProfile(ChargeCustomerProfileParam chargeCustomerProfile)
        {
            // run CreditCard Transaction
            try
            {
                // Authorizes the payment amount against a saved card without capturing it, and
                // returns the raw createTransactionResponse. The caller must inspect its result
                // codes. A caught exception returns null with details in
                // chargeCustomerProfile.MsgLog.
                ApiOperationBase<ANetApiRequest, ANetApiResponse>.RunEnvironment = authorizeNetPaymentConfig.Mode.ToLower().Trim() == "test" ? AuthorizeNet.Environment.SANDBOX : AuthorizeNet.Environment.PRODUCTION;
                ApiOperationBase<ANetApiRequest, ANetApiResponse>.MerchantAuthentication = new merchantAuthenticationType()
                {
                    name = authorizeNetPaymentConfig.LoginId,
                    ItemElementName = ItemChoiceType.transactionKey,
                    Item = authorizeNetPaymentConfig.TransactionKey
                };

                var profileToCharge = new customerProfilePaymentType();
                profileToCharge.customerProfileId = chargeCustomerProfile.PaymentGatewayProfileID;
                // The card code from the parameter object is sent along with the stored payment
                // profile id.
                profileToCharge.paymentProfile = new paymentProfile() { paymentProfileId = chargeCustomerProfile.PaymentProfileId, cardCode = chargeCustomerProfile.CardCode };

                // The order id becomes the gateway invoice number, and UserAccount becomes the
                // customer id below.
                var orderType = new orderType() { invoiceNumber = chargeCustomerProfile.OrderId.ToString() };

                var customer = new customerDataType() { id = chargeCustomerProfile.UserAccount };

                // authOnlyTransaction reserves the amount only; capturing it needs a separate
                // transaction.
                var txnRequest = new transactionRequestType()
                {
                    transactionType = transactionTypeEnum.authOnlyTransaction.ToString(),
                    amount = chargeCustomerProfile.PaymentAmount,
                    profile = profileToCharge,
                    customer = customer,
                    order = orderType
                };

                var transRequest = new createTransactionRequest { transactionRequest = txnRequest };

                // MsgLog on the parameter object is replaced with a description of the request
                // before the call, so the caller can record what was attempted.
                chargeCustomerProfile.MsgLog = "# Create and Charge Customer Profile Payment Request :  customerProfileId : " + profileToCharge.customerProfileId + " paymentProfileId : " + profileToCharge.paymentProfile.paymentProfileId + " orderTotalValueIncSurcharge : " + txnRequest.amount.ToString() + " #";

                // instantiate the controller that will call the service
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                var controller = new createTransactionController(transRequest);
                controller.Execute();

                // get the response from the service (errors contained if any)
                createTransactionResponse response = controller.GetApiResponse();

                // The response is returned as is, even when null or declined; no success check is
                // made here.
                return response;
            }
            catch (Exception exc)
            {
                chargeCustomerProfile.MsgLog = "# Error occur when charge customer profile payment request ";
                chargeCustomerProfile.MsgLog += exc.GetException();
                chargeCustomerProfile.MsgLog += " #";
                logger.Error("ANetChargeCustomerProfile : " + exc.GetException());
                // Null here means an exception occurred, as opposed to a declined response, and
                // MsgLog holds the exception text.
                return null;
            }
        }

        /// <summary>
        /// Returns the amount plus a surcharge that is the larger of the flat SurchargeValue and
        /// SurchargePercentage of the amount. For example, with value 1.50 and percentage 3, an
        /// amount of 100 gives 3.00 and returns 103.00, and an amount of 20 gives 0.60 and uses
        /// 1.50, returning 21.50.
        /// </summary>
        public decimal SurchargeCreditCard(decimal paymentAmount)
        {
            decimal surchargeValue = authorizeNetPaymentConfig.SurchargeValue;
            // A percentage of zero or less skips the percentage, so only the flat value is added.
            if (authorizeNetPaymentConfig.SurchargePercentage > 0)
            {
                decimal calsurchargePer = ((paymentAmount * authorizeNetPaymentConfig.SurchargePercentage) / 100);
                if (calsurchargePer > authorizeNetPaymentConfig.SurchargeValue)
                    surchargeValue = calsurchargePer;
            }
            // The surcharge is added to the amount rather than returned alone, so callers receive
            // the total to charge.
            paymentAmount = paymentAmount + surchargeValue;
            return paymentAmount;
        }
    }
}
