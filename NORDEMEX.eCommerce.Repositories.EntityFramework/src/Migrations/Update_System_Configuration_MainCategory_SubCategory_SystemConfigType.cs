namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    /// <summary>
    /// Update MainCategory, SubCategory and 3rd party systemConfigType columns for exsiting records in System_Configuration table
    /// </summary>
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Update_System_Configuration_MainCategory_SubCategory_SystemConfigType : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_System_Configuration_MainCategory_SubCategory_SystemConfigType));

        string IMigrationMetadata.Id
        {
            get { return "201802081200231_Update_System_Configuration_MainCategory_SubCategory_SystemConfigType"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        public override void Up()
        {
            Sql(@"UPDATE System_Configuration SET MainCategory='System', SubCategory='Admin Settings' WHERE SystemConfigType='PagingNoofRowsDisplay'
                    UPDATE System_Configuration SET MainCategory='Page Settings', SubCategory='Home Page Settings' WHERE SystemConfigType='ProductGroupWidget'
                    UPDATE System_Configuration SET SystemConfigType='Google Analytics & Adwords', MainCategory='3rd Party Integrations', SubCategory='Google Analytics & Adwords' WHERE SystemConfigType='GoogleAnalyticsAdward'
                    UPDATE System_Configuration SET MainCategory='Page Settings', SubCategory='Home Page Settings' WHERE SystemConfigType='WidgetInstagram'
                    UPDATE System_Configuration SET MainCategory='Page Settings', SubCategory='Product Detail Page Settings' WHERE SystemConfigType='WidgetUpsellProduct'
                    UPDATE System_Configuration SET SystemConfigType='Reviews.co.uk', MainCategory='3rd Party Integrations', SubCategory='Reviews.co.uk' WHERE SystemConfigType='UKReviews'
                    UPDATE System_Configuration SET MainCategory='Page Settings', SubCategory='Product Detail Page Settings' WHERE SystemConfigType='WidgetYouMayAlsoLike'
                    UPDATE System_Configuration SET SystemConfigType='My Account Category Display' WHERE SystemConfigType='MyAccountPage'
                    UPDATE System_Configuration SET MainCategory='Shipping Settings', SubCategory='Free Delivery Settings' WHERE SystemConfigType='PromoFreeShippingRules'
                    UPDATE System_Configuration SET SystemConfigType='ChannelUnity', MainCategory='3rd Party Integrations', SubCategory='ChannelUnity' WHERE SystemConfigType='ChannelUtility'
                    UPDATE System_Configuration SET MainCategory='Page Settings', SubCategory='Home Page Settings' WHERE SystemConfigType='FeaturedMergeBestSellingProduct'
                    UPDATE System_Configuration SET MainCategory='Page Settings', SubCategory='Listing Page Settings' WHERE SystemConfigType='KittedProduct'
                    UPDATE System_Configuration SET SystemConfigType='DVLA search', MainCategory='3rd Party Integrations', SubCategory='DVLA Search' WHERE SystemConfigType='DVLASearch'
                    UPDATE System_Configuration SET SystemConfigType='Alternative Address', MainCategory='Page Settings', SubCategory='Checkout Page' WHERE SystemConfigType='AlternativeAddress'
                    UPDATE System_Configuration SET SystemConfigType='Payment Log Path', MainCategory='Card Payments', SubCategory='Payment Log' WHERE SystemConfigType='PaymentGateway'
                    UPDATE System_Configuration SET MainCategory='Page Settings', SubCategory='Listing Page Settings' WHERE SystemConfigType='PagingAndSorting'
                    UPDATE System_Configuration SET MainCategory='Page Settings', SubCategory='Product Detail Page Settings' WHERE SystemConfigType='ProductPage'
                    UPDATE System_Configuration SET SystemConfigType='ERP Order API', MainCategory='3rd Party Integrations', SubCategory='ERP Order API' WHERE SystemConfigType='ERPOrderAPI'
                    UPDATE System_Configuration SET SystemConfigType='Google Merchant API', MainCategory='3rd Party Integrations', SubCategory='Google Merchant API' WHERE SystemConfigType='GoogleMerchantAPI'
                    UPDATE System_Configuration SET MainCategory='System', SubCategory='Search' WHERE SystemConfigType='DisplaySearchJson'
                    UPDATE System_Configuration SET SystemConfigType='Back Office System Codes', MainCategory='ERP System Setup', SubCategory='Back Office System Codes' WHERE SystemConfigType='BackOfficeSystemCodes'
                    UPDATE System_Configuration SET SystemConfigType='Tax Codes', MainCategory='Pricing and Promotions Settings', SubCategory='VAT Settings' WHERE SystemConfigType='TaxCodes'
                    UPDATE System_Configuration SET SystemConfigType='Analysis Codes', MainCategory='ERP System Setup', SubCategory='Analysis Codes' WHERE SystemConfigType='AnalysisCode'
                    UPDATE System_Configuration SET SystemConfigType='SAP Company Number', MainCategory='ERP System Setup', SubCategory='SAP B1 Integration' WHERE SystemConfigType='Company'
                    UPDATE System_Configuration SET SubCategory='TestMode' WHERE SystemConfigType='InTestMode'
                    UPDATE System_Configuration SET MainCategory='Pricing and Promotions Settings', SubCategory='Pricing Configuration' WHERE SystemConfigType='DefaultCashAccountCode'
                    UPDATE System_Configuration SET MainCategory='Pricing and Promotions Settings', SubCategory='Configuration' WHERE SystemConfigType='GenericItemShouldbeFlaggedIsOnPromotion'
                    UPDATE System_Configuration SET SystemConfigType='Maintenance Mode', SubCategory='Maintenance Mode' WHERE SystemConfigType='MaintenanceMode'
                    UPDATE System_Configuration SET SubCategory='Media Settings' WHERE SystemConfigType='MediaLibrarySlaveDB'
                    UPDATE System_Configuration SET SubCategory='Group Mapping' WHERE SystemConfigType='Group'
                    UPDATE System_Configuration SET MainCategory='Shipping Settings', SubCategory='Free Delivery Settings' WHERE SystemConfigType='PriceOverFreeDelivery'
                    UPDATE System_Configuration SET SystemConfigType='AP Supplier', MainCategory='ERP System Setup', SubCategory='AP Supplier' WHERE SystemConfigType='APSupplier'
                    UPDATE System_Configuration SET SystemConfigType='Media Sizes', SubCategory='Media Settings' WHERE SystemConfigType='MediaSettings'
                    UPDATE System_Configuration SET SystemConfigType='ERP Credentials', MainCategory='ERP System Setup', SubCategory='ERP Credentials' WHERE SystemConfigType='ERPCredentials'
                    UPDATE System_Configuration SET MainCategory='Page Settings', SubCategory='Listing Page Settings' WHERE SystemConfigType='ProductListing'
                    UPDATE System_Configuration SET MainCategory='Pricing and Promotions Settings', SubCategory='Pricing Configuration' WHERE SystemConfigType='ShowRetailPriceWithoutAddtoBasket'
                ");
        }
        
        public override void Down()
        {
        }
    }
}
