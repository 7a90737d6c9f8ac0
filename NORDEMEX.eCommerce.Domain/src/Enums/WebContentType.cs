/*
 * Names kinds of site content by explicit integers from 0 to 48, each with a Description for
 * readable text. The numbering has gaps at 15, 28 to 30 and 43, so a cast from any of those
 * integers yields a value that matches no member. Casts use these numbers, so renumbering changes
 * what existing integers map to.
 */
using System.ComponentModel;

namespace NORDEMEX.eCommerce.Domain.Enums
{
    public enum WebContentType
    {
        /// <summary>
        /// HomePageDesignPanel is 0, so it is the default of an unset WebContentType.
        /// </summary>
        [Description("Home Page Design Panel")]
        HomePageDesignPanel = 0,

        [Description("HTML Header")]
        HTMLHeader = 1,

        [Description("Custom Css")]
        CustomCSS = 2,

        [Description("Corporate Pages")]
        CorporatePages = 3,

        [Description("HTML Footer")]
        HTMLFooter = 4,

        [Description("Email Order Confirmation Header")]
        EmailOrderConfHeader = 5,

        [Description("Email Order Confirmation Footer")]
        EmailOrderConfFooter = 6,

        /// <summary>
        /// CustomCSS 2 and CustomColorCss 7 are separate kinds despite their similar names.
        /// </summary>
        [Description("Custom Color Css")]
        CustomColorCss = 7,

        [Description("Language JSON")]
        LanguageJSON = 8,

        [Description("SlideShow")]
        SlideShow = 9,

        [Description("Home Page Feature Products")]
        HomePageProductFeatures = 10,

        [Description("Home Page Feature Groups")]
        HomePageGroupFeatures = 11,

        [Description("Home Page Feature SubGroups")]
        HomePageSubGroupFeatures = 12,

        [Description("Home Page Feature Brands")]
        HomePageBrandFeatures = 13,

        [Description("Home Page Feature Categories")]
        HomePageCategoriesFeatures = 14,

        /// <summary>
        /// The values jump from 14 to 16; no member has 15.
        /// </summary>
        [Description("Login Panel")]
        LoginPanel = 16,
                
        [Description("Login Panel Greeting")]
        LoginPanelGreeting = 17,

        [Description("Best Selling Product")]
        HomePageBestSellingProduct = 18,

        [Description("Blog Page Configuration")]
        BlogPageConfiguration = 19,

        [Description("News Page Configuration")]
        NewsPageConfiguration = 20,

        [Description("Checkout Shipping Panel")]
        CheckoutShippingPanel = 21,

        [Description("Checkout Page Content")]
        CheckoutPageContent = 22,

        [Description("Offer Group Page Boiler Plate")]
        OfferGroupPageBoilerPlate = 23,

        [Description("Pop-up Window")]
        PopupWindow = 24,

        [Description("Email Templates")]
        EmailTemplates = 25,

        [Description("Html Sub Menu")]
        HTMLSubMenu = 26,

        [Description("Listing Page")]
        ListingPage = 27,

        /// <summary>
        /// No member has 28, 29 or 30.
        /// </summary>
        [Description("Confirmation Page Message")]
        ConfirmationPageMessage = 31,

        [Description("Template Type")]
        TemplateType = 32,

        [Description("Voucher Page Message")]
        VoucherPageMessage = 33,

        [Description("Trade Registration Form Text")]
        TradeRegistrationFormText = 34,

        [Description("FAQ")]
        FAQ = 35,

        [Description("Password Tips")]
        PasswordTips = 36,

        /// <summary>
        /// CustomErrorPages 37 and ProductDetailPage 38 share their names with enums in the same
        /// namespace. Here they are plain members of this enum, written as
        /// WebContentType.CustomErrorPages.
        /// </summary>
        [Description("Custom Error Pages")]
        CustomErrorPages = 37,

        [Description("Product Detail Page")]
        ProductDetailPage = 38,

        /// <summary>
        /// LanguageJSON 8 and CustomMessagesJSON 39 are both JSON kinds but distinct values.
        /// </summary>
        [Description("Custom Messages JSON")]
        CustomMessagesJSON = 39,

        [Description("Custom Script")]
        CustomScript = 40,

        [Description("Home Page")]
        HomePage = 41,

        [Description("Email Snippet")]
        EmailSnippet = 42,

        /// <summary>
        /// The values jump from 42 to 44; no member has 43.
        /// </summary>
        [Description("Forgot Password Page")]
        ForgotPasswordPage = 44,

        [Description("Product Page Tabs")]
        ProductPageTabs = 45,

        [Description("Custom Fields")]
        CustomFields = 46,

        [Description("Checkout Collection Address Note")]
        CheckoutCollectionAddressNote = 47,

        /// <summary>
        /// AnalyticsScripts holds the highest value, 48.
        /// </summary>
        [Description("Analytics Scripts")]
        AnalyticsScripts = 48

    }
}
