// Stand-in for the Authorize.Net SDK's API contracts (no registry serves the SDK): only the
// types and members the project uses, serialized as the gateway's XML (AnetApiSchema).
using System.Xml.Serialization;

namespace AuthorizeNet.Api.Contracts.V1
{
    public enum messageTypeEnum { Ok, Error }

    /// <summary>
    /// The transaction key is the only credential choice here; the SDK's enum also names others,
    /// such as sessionToken and password.
    /// </summary>
    public enum ItemChoiceType { transactionKey }

    public enum validationModeEnum { none, testMode, liveMode }

    public enum customerProfileTypeEnum { regular, guest }

    /// <summary>
    /// Only authOnlyTransaction exists here; the SDK's enum also has authCaptureTransaction,
    /// refundTransaction, voidTransaction and more.
    /// </summary>
    public enum transactionTypeEnum { authOnlyTransaction }

    /// <summary>
    /// Only four hosted profile settings are named here; the SDK's enum has more, such as
    /// hostedProfileReturnUrl.
    /// </summary>
    public enum settingNameEnum { hostedProfilePageBorderVisible, hostedProfileValidationMode, hostedProfileBillingAddressRequired, hostedProfileCardCodeRequired }

    public class merchantAuthenticationType
    {
        public string name { get; set; }

        [XmlElement("transactionKey", typeof(string))]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item { get; set; }

        [XmlIgnore]
        public ItemChoiceType ItemElementName { get; set; }
    }

    public class messagesTypeMessage
    {
        public string code { get; set; }
        public string text { get; set; }
    }

    public class messagesType
    {
        public messageTypeEnum resultCode { get; set; }

        [XmlElement("message")]
        public messagesTypeMessage[] message { get; set; }
    }

    public class ANetApiRequest
    {
        public merchantAuthenticationType merchantAuthentication { get; set; }
        public string refId { get; set; }
    }

    public class ANetApiResponse
    {
        public string refId { get; set; }
        public messagesType messages { get; set; }
    }

    public class customerAddressType
    {
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string company { get; set; }
        public string address { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string zip { get; set; }
        public string country { get; set; }
    }

    public class creditCardMaskedType
    {
        public string cardNumber { get; set; }
        public string expirationDate { get; set; }
        public string cardType { get; set; }
    }

    public class bankAccountMaskedType
    {
        public string accountNumber { get; set; }
    }

    public class paymentMaskedType
    {
        [XmlElement("creditCard", typeof(creditCardMaskedType))]
        [XmlElement("bankAccount", typeof(bankAccountMaskedType))]
        public object Item { get; set; }
    }

    public class customerPaymentProfileMaskedType
    {
        public string customerProfileId { get; set; }
        public string customerPaymentProfileId { get; set; }
        public customerAddressType billTo { get; set; }
        public paymentMaskedType payment { get; set; }
    }

    public class customerProfileType
    {
        public string merchantCustomerId { get; set; }
        public string description { get; set; }
        public string email { get; set; }
        public customerProfileTypeEnum profileType { get; set; }

        [XmlIgnore]
        public bool profileTypeSpecified { get; set; }
    }

    public class customerProfileMaskedType
    {
        public string merchantCustomerId { get; set; }
        public string description { get; set; }
        public string email { get; set; }
        public string customerProfileId { get; set; }

        [XmlElement("paymentProfiles")]
        public customerPaymentProfileMaskedType[] paymentProfiles { get; set; }
    }

    public class settingType
    {
        public string settingName { get; set; }
        public string settingValue { get; set; }
    }

    public class paymentProfile
    {
        public string paymentProfileId { get; set; }
        public string cardCode { get; set; }
    }

    public class customerProfilePaymentType
    {
        public string customerProfileId { get; set; }
        public paymentProfile paymentProfile { get; set; }
    }

    public class orderType
    {
        public string invoiceNumber { get; set; }
        public string description { get; set; }
    }

    public class customerDataType
    {
        public string id { get; set; }
        public string email { get; set; }
    }

    public class transactionRequestType
    {
        public string transactionType { get; set; }
        public decimal amount { get; set; }
        public customerProfilePaymentType profile { get; set; }
        public orderType order { get; set; }
        public customerDataType customer { get; set; }
    }

    /// <summary>
    /// Only four fields exist here, so XmlSerializer skips the gateway's other reply elements, such
    /// as its errors and messages, which the SDK's class reads.
    /// </summary>
    public class transactionResponse
    {
        public string responseCode { get; set; }
        public string authCode { get; set; }
        public string transId { get; set; }
        public string accountNumber { get; set; }
    }

    [XmlRoot(Namespace = Schema.Namespace)]
    public class getCustomerProfileRequest : ANetApiRequest
    {
        public string customerProfileId { get; set; }
        public string email { get; set; }
        public bool unmaskExpirationDate { get; set; }

        [XmlIgnore]
        public bool unmaskExpirationDateSpecified { get; set; }
    }

    [XmlRoot(Namespace = Schema.Namespace)]
    public class getCustomerProfileResponse : ANetApiResponse
    {
        public customerProfileMaskedType profile { get; set; }
    }

    [XmlRoot(Namespace = Schema.Namespace)]
    public class createCustomerProfileRequest : ANetApiRequest
    {
        public customerProfileType profile { get; set; }
        public validationModeEnum validationMode { get; set; }
    }

    [XmlRoot(Namespace = Schema.Namespace)]
    public class createCustomerProfileResponse : ANetApiResponse
    {
        public string customerProfileId { get; set; }
    }

    [XmlRoot(Namespace = Schema.Namespace)]
    public class deleteCustomerProfileRequest : ANetApiRequest
    {
        public string customerProfileId { get; set; }
    }

    [XmlRoot(Namespace = Schema.Namespace)]
    public class deleteCustomerProfileResponse : ANetApiResponse
    {
    }

    [XmlRoot(Namespace = Schema.Namespace)]
    public class deleteCustomerPaymentProfileRequest : ANetApiRequest
    {
        public string customerProfileId { get; set; }
        public string customerPaymentProfileId { get; set; }
    }

    [XmlRoot(Namespace = Schema.Namespace)]
    public class deleteCustomerPaymentProfileResponse : ANetApiResponse
    {
    }

    [XmlRoot(Namespace = Schema.Namespace)]
    public class getHostedProfilePageRequest : ANetApiRequest
    {
        public string customerProfileId { get; set; }

        [XmlArrayItem("setting")]
        public settingType[] hostedProfileSettings { get; set; }
    }

    [XmlRoot(Namespace = Schema.Namespace)]
    public class getHostedProfilePageResponse : ANetApiResponse
    {
        public string token { get; set; }
    }

    [XmlRoot(Namespace = Schema.Namespace)]
    public class createTransactionRequest : ANetApiRequest
    {
        public transactionRequestType transactionRequest { get; set; }
    }

    [XmlRoot(Namespace = Schema.Namespace)]
    public class createTransactionResponse : ANetApiResponse
    {
        public transactionResponse transactionResponse { get; set; }
    }

    internal static class Schema
    {
        public const string Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd";
    }
}
