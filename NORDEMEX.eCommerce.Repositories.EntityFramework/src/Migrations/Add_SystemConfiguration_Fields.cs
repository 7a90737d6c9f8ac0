/*
 * Adds a release-version label and an on-site setup flag to the System_Configuration table, then
 * fills both for rows that already exist. Up first adds the two columns, then marks every existing
 * row as set up on site, then writes a release version onto specific rows picked out by their
 * MainCategory, SubCategory and SystemConfigType triple. The metadata half of this partial class
 * has an Id that sorts after the one for Update_SystemConfiguration_MainCategory_SubCategory, so
 * Entity Framework runs that migration first. The rows are therefore already in their new
 * categories when these WHERE clauses match on them. Down does nothing.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;

    public partial class Add_SystemConfiguration_Fields : DbMigration
    {
        /// <summary>
        /// The steps run in the order they are written. Both AddColumn calls must come before the
        /// Sql calls, because the UPDATE statements name ReleaseVersion and SetupOnSite, and SQL
        /// Server rejects a statement that names a column that does not exist yet. No step reads
        /// data back; each one only changes the schema or rows. An UPDATE that matches no row
        /// affects zero rows and does not fail, so a database missing some of the listed settings
        /// still migrates.
        /// </summary>
        public override void Up()
        {
            // ReleaseVersion is nullable with a 15-character limit. Rows that no UPDATE below
            // matches therefore keep NULL, which separates them from labelled rows. Every label
            // written below fits: the longest ones, '4.0.0_DEV' and '5.2.0_DEV', are 9 characters.
            // Under SQL Server's default settings, a label longer than 15 characters added to the
            // list would make its UPDATE fail with a truncation error rather than being cut short
            // silently.
            AddColumn("dbo.System_Configuration", "ReleaseVersion", c => c.String(nullable: true, maxLength: 15));
            // SetupOnSite is non-nullable, so adding it to a table that already holds rows needs a
            // default. defaultValue: false gives the column a default constraint, which fills
            // every existing row with 0 when the column is created and supplies 0 for any row
            // inserted later without an explicit value. Because the default is false, the next
            // statement is what turns the existing rows on.
            AddColumn("dbo.System_Configuration", "SetupOnSite", c => c.Boolean(nullable: false, defaultValue: false));

            // With no WHERE clause, this overrides the default for every row present when the
            // migration runs. For example, a table of 120 rows ends with all 120 at SetupOnSite =
            // 1, while a row inserted afterwards without a value still gets 0 from the default
            // constraint. From then on, the flag separates rows that existed at migration time
            // from rows added later without an explicit value.
            Sql("UPDATE System_Configuration SET SetupOnSite = 1 ");

            // One batch of UPDATE statements separated only by line breaks, which T-SQL accepts
            // without semicolons. Each statement must match all three of MainCategory, SubCategory
            // and SystemConfigType, so a row whose text differs in any one of them is skipped and
            // keeps a NULL ReleaseVersion. Rows that share a triple all get the same label. Some
            // matches rely on the earlier category migration: for example,
            // DisplayRandomFeatureProducts only sits under 'Page Settings' / 'Home Page Settings'
            // after that migration has moved and renamed it. The final statement filters on
            // SystemConfigType alone, so it sets the CustomStockLabels Notes whatever category
            // that row is in.
            Sql(@"
UPDATE System_Configuration SET ReleaseVersion = '4.0.0_DEV' WHERE MainCategory= '3rd Party Integrations' AND SubCategory = 'LorviVia Order API' AND SystemConfigType = 'Configuration'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0_DEV' WHERE MainCategory= '3rd Party Integrations' AND SubCategory = 'LorviVia Stock Level API' AND SystemConfigType = 'Configuration'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0_DEV' WHERE MainCategory= '3rd Party Integrations' AND SubCategory = 'LorviVia Stock Level API' AND SystemConfigType = 'Stock Ranges'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= '3rd Party Integrations' AND SubCategory = 'Mailchimp' AND SystemConfigType = 'Mailchimp'
UPDATE System_Configuration SET ReleaseVersion = '6.2.0' WHERE MainCategory= '3rd Party Integrations' AND SubCategory = 'DVLA Search' AND SystemConfigType = 'DVLA search'
UPDATE System_Configuration SET ReleaseVersion = '5.2.0_DEV' WHERE MainCategory= '3rd Party Integrations' AND SubCategory = 'ChannelUnity' AND SystemConfigType = 'ChannelUnity'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= '3rd Party Integrations' AND SubCategory = 'Google Analytics & Adwords' AND SystemConfigType = 'Google Analytics & Adwords'
UPDATE System_Configuration SET ReleaseVersion = '5.1.0' WHERE MainCategory= '3rd Party Integrations' AND SubCategory = 'Reviews.co.uk' AND SystemConfigType = 'Reviews.co.uk'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0' WHERE MainCategory= '3rd Party Integrations' AND SubCategory = 'Google Merchant API' AND SystemConfigType = 'Google Merchant API'
UPDATE System_Configuration SET ReleaseVersion = '6.1.0' WHERE MainCategory= '3rd Party Integrations' AND SubCategory = 'Google Map API' AND SystemConfigType = 'GoogleMaps'
UPDATE System_Configuration SET ReleaseVersion = '5.1.0' WHERE MainCategory= 'Card Payments' AND SubCategory = 'SagePay' AND SystemConfigType = 'AcceptedSagepayCardTypes'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'Card Payments' AND SubCategory = 'WorldPay' AND SystemConfigType = 'WorldPay'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0' WHERE MainCategory= 'Card Payments' AND SubCategory = 'Payment Log' AND SystemConfigType = 'Payment Log Path'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'Card Payments' AND SubCategory = 'Authorize.Net' AND SystemConfigType = 'AuthorizeNetPayment'
UPDATE System_Configuration SET ReleaseVersion = '5.3.0' WHERE MainCategory= 'ERP System Setup' AND SubCategory = 'Assign SapB1 Discount Codes' AND SystemConfigType = 'Assign SapB1 Discount Codes'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0' WHERE MainCategory= 'ERP System Setup' AND SubCategory = 'SAP B1 Integration' AND SystemConfigType = 'SapB1PDFPath'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0' WHERE MainCategory= 'ERP System Setup' AND SubCategory = 'AP Supplier' AND SystemConfigType = 'AP Supplier'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0' WHERE MainCategory= 'ERP System Setup' AND SubCategory = 'ERP System Setup' AND SystemConfigType = 'Manager'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'ERP System Setup' AND SubCategory = 'ERP Credentials' AND SystemConfigType = 'ERP Credentials'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'ERP System Setup' AND SubCategory = 'Back Office System Codes' AND SystemConfigType = 'Back Office System Codes'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0' WHERE MainCategory= 'ERP System Setup' AND SubCategory = 'Analysis Codes' AND SystemConfigType = 'Analysis Codes'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'ERP System Setup' AND SubCategory = 'SAP B1 Integration' AND SystemConfigType = 'SAP Company Number'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0' WHERE MainCategory= 'ERP System Setup' AND SubCategory = 'TestMode' AND SystemConfigType = 'InTestMode'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0' WHERE MainCategory= 'ERP System Setup' AND SubCategory = 'Group Mapping' AND SystemConfigType = 'Group'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'ERP System Setup' AND SubCategory = 'SAP B1 Integration' AND SystemConfigType = 'BackOfficeOrderType'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'Field Sales' AND SubCategory = 'Field Sales Dashboard' AND SystemConfigType = 'CustomFieldSalesDashboard'
UPDATE System_Configuration SET ReleaseVersion = '5.3.0' WHERE MainCategory= 'Field Sales' AND SubCategory = 'Configuration' AND SystemConfigType = 'FieldSalesConfiguration'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0' WHERE MainCategory= 'Field Sales' AND SubCategory = 'Configuration' AND SystemConfigType = 'LicencedFieldSales'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0' WHERE MainCategory= 'Field Sales' AND SubCategory = 'Field Sales Report' AND SystemConfigType = 'CustomFieldSalesReport'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0' WHERE MainCategory= 'ERP System Setup' AND SubCategory = 'AdditionalCharges' AND SystemConfigType = 'AdditionalCharges'
UPDATE System_Configuration SET ReleaseVersion = '5.1.0' WHERE MainCategory= 'ERP System Setup' AND SubCategory = 'Order Retry Limit' AND SystemConfigType = 'OrderRetryTransferCount'
UPDATE System_Configuration SET ReleaseVersion = '5.1.0' WHERE MainCategory= 'Order Settings' AND SubCategory = 'Licenced Limit' AND SystemConfigType = 'LicencedNumberOfLines'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'Order Settings' AND SubCategory = 'Email' AND SystemConfigType = 'OrderConfirmationDisplay'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0' WHERE MainCategory= 'ERP System Setup' AND SubCategory = 'Order Prefix' AND SystemConfigType = 'APIOrderPrefix'
UPDATE System_Configuration SET ReleaseVersion = '6.1.0' WHERE MainCategory= 'Order Settings' AND SubCategory = 'Print Order' AND SystemConfigType = 'OrderConfirmation'
UPDATE System_Configuration SET ReleaseVersion = '6.1.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'Listing Page Settings' AND SystemConfigType = 'ProductListing'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'Basket Page' AND SystemConfigType = 'BasketPage'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'My Favourite Page' AND SystemConfigType = 'MyFavouritePage'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'Quick Order Page' AND SystemConfigType = 'QuickOrderPage'
UPDATE System_Configuration SET ReleaseVersion = '6.1.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'Checkout Page' AND SystemConfigType = 'CheckoutPage'
UPDATE System_Configuration SET ReleaseVersion = '5.3.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'Home Page Settings' AND SystemConfigType = 'DisplayRandomFeatureProducts'
UPDATE System_Configuration SET ReleaseVersion = '5.1.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'Home Page Settings' AND SystemConfigType = 'ProductGroupWidget'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'Listing Page Settings' AND SystemConfigType = 'KittedProduct'
UPDATE System_Configuration SET ReleaseVersion = '5.3.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'Home Page Settings' AND SystemConfigType = 'FeaturedMergeBestSellingProduct'
UPDATE System_Configuration SET ReleaseVersion = '5.3.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'My Account Page' AND SystemConfigType = 'MyAccountPageWidgets'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'My Account Page' AND SystemConfigType = 'My Account Category Display'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'My Account Page' AND SystemConfigType = 'Invoice Summary Column Display'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'My Account Page' AND SystemConfigType = 'Order Summary Display'
UPDATE System_Configuration SET ReleaseVersion = '5.1.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'Login Page' AND SystemConfigType = 'UserTimeouts'
UPDATE System_Configuration SET ReleaseVersion = '5.1.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'Product Detail Page Settings' AND SystemConfigType = 'WidgetYouMayAlsoLike'
UPDATE System_Configuration SET ReleaseVersion = '5.3.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'Product Detail Page Settings' AND SystemConfigType = 'AddtoBasketOutOfStock'
UPDATE System_Configuration SET ReleaseVersion = '5.1.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'Home Page Settings' AND SystemConfigType = 'WidgetInstagram'
UPDATE System_Configuration SET ReleaseVersion = '5.1.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'Product Detail Page Settings' AND SystemConfigType = 'WidgetUpsellProduct'
UPDATE System_Configuration SET ReleaseVersion = '6.2.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'Product Detail Page Settings' AND SystemConfigType = 'ProductPage'
UPDATE System_Configuration SET ReleaseVersion = '5.1.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'Login Page' AND SystemConfigType = 'RedirectAfterLogin'
UPDATE System_Configuration SET ReleaseVersion = '5.1.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'Listing Page Settings' AND SystemConfigType = 'PagingAndSorting'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'Checkout Page' AND SystemConfigType = 'Alternative Address'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0' WHERE MainCategory= 'Pricing and Promotions Settings' AND SubCategory = 'VAT Settings' AND SystemConfigType = 'Tax Codes'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'Pricing and Promotions Settings' AND SubCategory = 'Configuration' AND SystemConfigType = 'GenericItemShouldbeFlaggedIsOnPromotion'
UPDATE System_Configuration SET ReleaseVersion = '6.1.0' WHERE MainCategory= 'Pricing and Promotions Settings' AND SubCategory = 'Configuration' AND SystemConfigType = 'PriceConfiguration'
UPDATE System_Configuration SET ReleaseVersion = '6.2.0' WHERE MainCategory= 'Pricing and Promotions Settings' AND SubCategory = 'Configuration' AND SystemConfigType = 'PriceTypeSaleConfiguration'
UPDATE System_Configuration SET ReleaseVersion = '6.1.0' WHERE MainCategory= 'Shipping Settings' AND SubCategory = 'Configuration' AND SystemConfigType = 'ShippingSettings'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'Shipping Settings' AND SubCategory = 'Rate API' AND SystemConfigType = 'UPS'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'Shipping Settings' AND SubCategory = 'Rate API' AND SystemConfigType = 'FedEx'
UPDATE System_Configuration SET ReleaseVersion = '5.1.0' WHERE MainCategory= 'Shipping Settings' AND SubCategory = 'Free Delivery Settings' AND SystemConfigType = 'PromoFreeShippingRules'
UPDATE System_Configuration SET ReleaseVersion = '6.1.0' WHERE MainCategory= 'Shipping Settings' AND SubCategory = 'Free Delivery Settings' AND SystemConfigType = 'PriceOverFreeDelivery'
UPDATE System_Configuration SET ReleaseVersion = '5.1.0' WHERE MainCategory= 'System' AND SubCategory = 'Admin Settings' AND SystemConfigType = 'PagingNoofRowsDisplay'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0' WHERE MainCategory= 'System' AND SubCategory = 'Basic Settings' AND SystemConfigType = 'ProductIndexAndCache'
UPDATE System_Configuration SET ReleaseVersion = '5.1.0' WHERE MainCategory= 'System' AND SubCategory = 'FormBuilder' AND SystemConfigType = 'MailAndAmazon'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'System' AND SubCategory = 'Basic Settings' AND SystemConfigType = 'BasicSiteSettings'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'System' AND SubCategory = 'Media Settings' AND SystemConfigType = 'Media Sizes'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'System' AND SubCategory = 'Stock' AND SystemConfigType = 'StockSettings'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'System' AND SubCategory = 'Maintenance Mode' AND SystemConfigType = 'Maintenance Mode'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'System' AND SubCategory = 'Media Settings' AND SystemConfigType = 'MediaLibrarySlaveDB'
UPDATE System_Configuration SET ReleaseVersion = '5.3.0' WHERE MainCategory= 'System' AND SubCategory = 'Search' AND SystemConfigType = 'FullTextSearch'
UPDATE System_Configuration SET ReleaseVersion = '6.1.0' WHERE MainCategory= 'System' AND SubCategory = 'Search' AND SystemConfigType = 'DisplaySearchJson'
UPDATE System_Configuration SET ReleaseVersion = '6.3.0' WHERE MainCategory= 'Tele Sales' AND SubCategory = 'Configuration' AND SystemConfigType = 'TeleSalesConfiguration'
UPDATE System_Configuration SET ReleaseVersion = '6.1.0' WHERE MainCategory= 'Tele Sales' AND SubCategory = 'Configuration' AND SystemConfigType = 'ProductSearch'
UPDATE System_Configuration SET ReleaseVersion = '5.1.0' WHERE MainCategory= 'Tele Sales' AND SubCategory = 'Configuration' AND SystemConfigType = 'LicencedTeleSales'
UPDATE System_Configuration SET ReleaseVersion = '6.1.0' WHERE MainCategory= 'Order Settings' AND SubCategory = 'Configuration' AND SystemConfigType = 'OrderConfiguration'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'System' AND SubCategory = 'Basic Settings' AND SystemConfigType = 'Password Validation'
UPDATE System_Configuration SET ReleaseVersion = '5.3.0' WHERE MainCategory= 'Pricing and Promotions Settings' AND SubCategory = 'Configuration' AND SystemConfigType = 'CreatePriceConfiguration'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'System' AND SubCategory = 'Basic Settings' AND SystemConfigType = 'B2CAnonymUserAccount'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'Card Payments' AND SubCategory = 'Sagepay' AND SystemConfigType = 'SagepayPayment'
UPDATE System_Configuration SET ReleaseVersion = '6.2.0' WHERE MainCategory= 'System' AND SubCategory = 'Web Service' AND SystemConfigType = 'NORDEMEXWebServiceUrls'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'Tele Sales' AND SubCategory = 'Configuration' AND SystemConfigType = 'Choice of Price List'
UPDATE System_Configuration SET ReleaseVersion = '6.1.0' WHERE MainCategory= 'Field Sales' AND SubCategory = 'Configuration' AND SystemConfigType = 'Field Sales Choice of Price List'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'ERP System Setup' AND SubCategory = 'Telesales Create Account Defaults' AND SystemConfigType = 'CreateAccountTelesales'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= '3rd Party Integrations' AND SubCategory = 'Avalara Tax API' AND SystemConfigType = 'Avalara Tax API'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= '3rd Party Integrations' AND SubCategory = 'Ziptastic API' AND SystemConfigType = 'Ziptastic API'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'ERP System Setup' AND SubCategory = 'SAP B1 Integration' AND SystemConfigType = 'Export Sales Order Fields'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0' WHERE MainCategory= 'System' AND SubCategory = 'Stock' AND SystemConfigType = 'CustomStockLabels'
UPDATE System_Configuration SET ReleaseVersion = '6.1.0' WHERE MainCategory= 'System' AND SubCategory = 'Email Settings' AND SystemConfigType = 'Welcome Email'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'System' AND SubCategory = 'User Setting' AND SystemConfigType = 'AdditionalCustomerTypeLink'
UPDATE System_Configuration SET ReleaseVersion = '5.3.0' WHERE MainCategory= 'System' AND SubCategory = 'Basic Settings' AND SystemConfigType = 'UseStickyNavigationMenu'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'Order Settings' AND SubCategory = 'Configuration' AND SystemConfigType = 'ERPSalesMonthOfHistory'
UPDATE System_Configuration SET ReleaseVersion = '6.2.0' WHERE MainCategory= 'System' AND SubCategory = 'Basic Settings' AND SystemConfigType = 'SiteStartupPopup'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0' WHERE MainCategory= 'System' AND SubCategory = 'Configuration' AND SystemConfigType = 'FormBuilder'
UPDATE System_Configuration SET Notes='1.FromRange 2.ToRange 3.DisplayValue' WHERE SystemConfigType='CustomStockLabels'
                ");
        }
        
        /// <summary>
        /// Down is empty, so migrating back past this point removes only this migration's entry
        /// from the migrations history. The ReleaseVersion and SetupOnSite columns, their default
        /// constraint and every value written by Up all stay in the table.
        /// </summary>
        public override void Down()
        {
        }
    }
}
