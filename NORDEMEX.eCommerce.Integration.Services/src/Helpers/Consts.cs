/*
 * Defines the fixed text keys that name integration jobs and messages, two lookup names, and the
 * XML header strings used to build TradeXML replies. The MESSAGETYPE_ values are const strings, so
 * the compiler copies them into each caller, and an edit here reaches an already built assembly
 * only once it is rebuilt. The four XML strings at the end are instead static fields read at run
 * time. ServiceConfigNames reuses a constant from here, so both names hold the same text.
 */
namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    public static class Consts
    {
        /// <summary>
        /// A constant's name and its text need not match; any code using the value sees only the
        /// text on the right.
        /// </summary>
        public const string MESSAGETYPE_IMPORTUSERS = "ImportUsers";
        public const string MESSAGETYPE_IMPORTUSERADDRESSES = "ImportUserAddresses";
        public const string MESSAGETYPE_IMPORCUSTOMERMEDIA = "ImportCustomerMedia";
        public const string MESSAGETYPE_IMPORTPRODUCTS = "ImportProducts";
        public const string MESSAGETYPE_IMPORTPRODUCTBUILDS = "ImportProductBuilds";
        public const string MESSAGETYPE_IMPORTPRODUCTUOM = "ImportProductUOM";
        public const string MESSAGETYPE_ImportProductCustPartNo = "ImportProductCustPartNo";
        /// <summary>
        /// The name says IMPORT but the text is GetProductAttributes, and code reading the value
        /// sees only GetProductAttributes.
        /// </summary>
        public const string MESSAGETYPE_IMPORTProductAttributes = "GetProductAttributes";
        public const string MESSAGETYPE_IMPORTPRICELIST = "ImportPriceList";
        /// <summary>
        /// Versioned keys such as this V4 and the V2 and V3 ones below are separate strings from
        /// their unversioned counterparts, so each version is a distinct key and both can exist
        /// side by side.
        /// </summary>
        public const string MESSAGETYPE_IMPORTPRICELISTV4 = "ImportPriceListV4";
        public const string MESSAGETYPE_EXPORTSALESORDERS = "ExportSalesOrder";
        public const string MESSAGETYPE_IMPORTPRICEPOINTERS = "ImportPricePointers";
        public const string MESSAGETYPE_IMPORTKITS = "ImportKits";
        public const string MESSAGETYPE_PURGELOGS = "PurgeLogs";
        public const string MESSAGETYPE_IMPORTINSTOCKFLAG = "ImportInStockFlag";
        public const string MESSAGETYPE_GETSALESORDERDESPATCH = "GetSalesOrderDespatches";
        public const string MESSAGETYPE_GetInStockFlag = "GetInStockFlag";
        public const string MESSAGETYPE_IMPORTUSERSV2 = "ImportUsersV2";
        public const string MESSAGETYPE_IMPORTUSERSV3 = "ImportUsersV3";
        public const string MESSAGETYPE_IMPORTPRODUCTSV2 = "ImportProductsV2";
        public const string MESSAGETYPE_IMPORTUSERADDRESSESV3 = "ImportUserAddressesV3";
        public const string MESSAGETYPE_EXPORTSALESORDERSV3 = "ExportSalesOrderV3";
        public const string MESSAGETYPE_EXPORTITEMS = "ExportItems";
        public const string MESSAGETYPE_EXPORTPARTNOS = "ExportPartNos";
        public const string MESSAGETYPE_CHECKITEMSEXIST = "CheckItemsExist";
        public const string MESSAGETYPE_GETITEMDETAILS = "GetItemDetails";
        public const string MESSAGETYPE_GETITEMPARTNOS = "GetItemPartNos";
        public const string MESSAGETYPE_GETPREFERREDVENDOR = "GetPreferredVendor";
        public const string MESSAGETYPE_GETITEMPRICES = "GetItemPrices";
        public const string MESSAGETYPE_GETCOMMPRICES = "GetCommPrices";
        public const string MESSAGETYPE_GETSKUCODES = "GetSkuCodes";
        public const string MESSAGETYPE_GETBPCodes = "GetBPCodes";
        public const string MESSAGETYPE_DELETEBPCodes = "DeleteBPCodes";
        public const string MESSAGETYPE_UPDATEITEMS = "UpdateItems";
        public const string MESSAGETYPE_CreateBusinessPartner = "CreateBusinessPartner";
        public const string MESSAGETYPE_GetSalesAnalysis = "GetSalesAnalysis";
        public const string MESSAGETYPE_SendProductData = "SendProductData";
        public const string MESSAGETYPE_SendCategoryData = "SendCategoryData";
        public const string MESSAGETYPE_SendProductDataUpdate = "SendProductDataUpdate";
        public const string MESSAGETYPE_Get_Amazon_Orders = "GetAmazonOrders";
        public const string MESSAGETYPE_Get_Ebay_Orders = "GetEbayOrders";
        public const string MESSAGETYPE_PURGEORDERHISTORY = "PurgeOrderHistory";
        public const string MESSAGETYPE_PurgeAPITraffic = "PurgeAPITraffic";
        /// <summary>
        /// Unlike its neighbours, the text carries a NORDEMEX prefix that the constant name lacks.
        /// </summary>
        public const string MESSAGETYPE_SendAlertEmail = "NORDEMEXSendAlertEmail";
        public const string MESSAGETYPE_FetchStockLevels = "FetchStockLevels";
        public const string MESSAGETYPE_SETONPROMOTIONFLAG = "SetIsOnPromotionFlag";
        public const string MESSAGETYPE_SendAbandonEmail = "SendAbandonEmail";
        public const string MESSAGETYPE_SendDiscountinuedItemEmail = "SendDiscountinuedItemEmail";
        public const string MESSAGETYPE_UpdateGoogleProductFeeds = "UpdateGoogleProductFeeds";
        public const string MESSAGETYPE_UPDATESUBSCRIBER = "UpdateSubscriber";
        public const string MESSAGETYPE_ProductLinktoMedia = "ProductLinktoMedia";
        public const string MESSAGETYPE_RetryFailedTransferedOrders = "RetryFailedTransferedOrders";
        public const string MESSAGETYPE_PurgeGuestUsers = "PurgeGuestUsers";
        public const string MESSAGETYPE_PurgeCommunicationRecord = "PurgeCommunicationRecord";
        public const string MESSAGETYPE_PurgeCustomerProductPrice = "PurgeCustomerProductPrice";
        public const string MESSAGETYPE_UpdateProductPriceB2CUsers = "UpdateProductPriceB2CUsers";
        public const string MESSAGETYPE_UpdateProductSalesScore = "UpdateProductSalesScore";
        public const string MESSAGETYPE_NORDEMEXDeleteErrorLog = "NORDEMEXDeleteErrorLog";
        public const string MESSAGETYPE_NORDEMEXDeletePromoStandardLog = "NORDEMEXDeletePromoStandardLog";
        /// <summary>
        /// This and the next constant are not message types: one names a dictionary lookup type and
        /// the other an account type, and both contain spaces.
        /// </summary>
        public const string DICTIONARY_LOOKUP_TYPE_BACKOFFICECODE = "Back Office System Codes";
        public const string AccountType_ARCustomer = "AR Customer";
        public const string MESSAGETYPE_ProductAvailability = "ProductAvailability";
        public const string MESSAGETYPE_OrderPlacement = "OrderPlacement";
        public const string MESSAGETYPE_MFStockPush = "MFStockPush";

        /// <summary>
        /// In a verbatim string a doubled quote yields one quote, so this holds the standard XML
        /// declaration with version 1.0 and UTF-8 encoding.
        /// </summary>
        public static string Version = @"<?xml version=""1.0"" encoding=""UTF-8""?>";
        /// <summary>
        /// Like the other three strings here, this is a writable static field rather than a const,
        /// so a reassignment anywhere is seen by every later reader in the process.
        /// </summary>
        public static string NameSpace = "http://xml.tradeplace.com/schemas/TradeXML/1.0.0/TradeXML.dtd";
        /// <summary>
        /// An ordinary string with backslash-escaped quotes; it names the DTD by a bare file name,
        /// while the success doctype below gives a full location.
        /// </summary>
        public static string ErrorMessageDocType = "<!DOCTYPE ErrorMessage SYSTEM \"TradeXML.dtd\">";
        public static string SuccessMessageDocType = @"<!DOCTYPE TradeplaceMessage SYSTEM ""http://xml.tradeplace.com/schemas/TradeXML/2.0.0/TradeXML.dtd"">";
    }

    /// <summary>
    /// Service names as the import jobs look up their Service_Configuration row; the same text as
    /// the matching MESSAGETYPE_ constants.
    /// </summary>
    public static class ServiceConfigNames
    {
        /// <summary>
        /// Assigning one const from another keeps the two texts identical at compile time, so
        /// changing the Consts value also changes this one.
        /// </summary>
        public const string ImportPricePointers = Consts.MESSAGETYPE_IMPORTPRICEPOINTERS;
    }
}
