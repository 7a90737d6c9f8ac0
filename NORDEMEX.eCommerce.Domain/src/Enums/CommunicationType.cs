/*
 * Lists the kinds of outgoing message by explicit integer, each with a Description that gives
 * readable text. Casts between a member and its integer use these numbers, so renumbering a member
 * changes what an existing integer maps to. Values run from 0 to 26 with no gaps.
 */
using System.ComponentModel;

namespace NORDEMEX.eCommerce.Domain.Enums
{
    public enum CommunicationType
    {
        /// <summary>
        /// Zero is the default of any unset CommunicationType field, so an unassigned value reads
        /// as this member. Its description reads as a selection prompt rather than a message kind.
        /// </summary>
        [Description("Select Communication Type")]
        SelectCommunicationType = 0,

        [Description("Order Confirmation Email")]
        OrderConfirmationEmail = 1,

        /// <summary>
        /// The name says OrderDespatchNotification but the Description says "Despatch Notification
        /// Email", so a name lookup and a text lookup give different strings.
        /// </summary>
        [Description("Despatch Notification Email")]
        OrderDespatchNotification = 2,

        [Description("Order Failure Notification Email")]
        OrderFailureNotification = 3,

        [Description("Order ReSent Notification Email")]
        OrderReSentNotification = 4,

        [Description("Password Reset Email")]
        PasswordResetEmail = 5,

        [Description("Change Of Address Email")]
        ChangeAddressEmail = 6,

        [Description("B2B Registration Email")]
        B2BRegistrationEmail = 7,

        [Description("B2C Registration Email")]
        B2CRegistrationEmail = 8,

        [Description("Alert Email")]
        AlertEmail = 9,

        [Description("API Alert Email")]
        APIAlertEmail = 10,

        [Description("Media Upload Results Email")]
        MediaUploadResultsEmail = 11,

        [Description("Email a Friend")]
        EmailFriend = 12,

        [Description("Add Credit Email")]
        AddCreditEmail = 13,

        [Description("Form Builder Form Submit Notification")]
        FormBuilderFormSubmission = 14,

        [Description("Subscribe to Newsletter Email")]
        SubscribeNewsletter = 15,

        [Description("Approve Comment Notification")]
        ApproveComment = 16,

        [Description("Blog Comment Notification")]
        BlogCommentNotification = 17,

        [Description("Trade Enquiry Notification")]
        TradeEnquiryNotification = 18,

        [Description("Collection Request Notification")]
        CollectionRequestNotification = 19,

        [Description("ContactUs Enquiry Notification")]
        ContactUsEnquiry = 20,

        [Description("Quotation Mail Notification")]
        QuotationMailNotification =21,

        [Description("Request for add new shipping address")]
        RequestforAddShippingAddress = 22,

        [Description("Password Changed Email")]
        PasswordChangedEmail = 23,

        [Description("LorviVia API Order Failure Notification")]
        LorviViaAPIOrderFailureNotification = 24,

        [Description("Discontinued Item Notification")]
        DiscontinuedItemNotification = 25,

        /// <summary>
        /// AbandonEmail holds the highest value, 26. A new member takes the next free integer so
        /// that no two members share a value.
        /// </summary>
        [Description("Abandon Email")]
        AbandonEmail = 26
    }
}
