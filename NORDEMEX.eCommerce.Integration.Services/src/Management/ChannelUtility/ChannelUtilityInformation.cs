/*
 * Builds a CUConfiguration from one system configuration row, mapping its numbered text columns to
 * named settings. The result is null unless a matching row exists and its first nine columns are
 * all non-empty. The remaining columns are copied or parsed without validation. Callers must
 * therefore handle a null return before reading any setting.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Repositories;
using System.Linq;

namespace NORDEMEX.eCommerce.Integration.Services.Management.ChannelUtility
{
    public static class ChanngelUtilityConfiguration
    {
        public static CUConfiguration GetCUConfigurations(ISystemConfigurationRepository systemConfigurationRepository)
        {
            CUConfiguration objCUConfiguration = null;
            // The row is matched on three fixed literal values; if several rows match,
            // FirstOrDefault takes whichever the query returns first.
            SystemConfiguration objSystemConfiguration = systemConfigurationRepository.Query.Where(s => s.SystemConfigType == "ChannelUnity" && s.MainCategory == "3rd Party Integrations" && s.SubCategory == "ChannelUnity").FirstOrDefault();

            if (objSystemConfiguration == null)
                return objCUConfiguration;

            // Columns 1 through 9 are all required; a single null or empty one makes the method
            // return null even though the row exists.
            if (!string.IsNullOrEmpty(objSystemConfiguration.SystemConfigColumn1) && !string.IsNullOrEmpty(objSystemConfiguration.SystemConfigColumn2) && !string.IsNullOrEmpty(objSystemConfiguration.SystemConfigColumn3) &&
                !string.IsNullOrEmpty(objSystemConfiguration.SystemConfigColumn4) && !string.IsNullOrEmpty(objSystemConfiguration.SystemConfigColumn5) && !string.IsNullOrEmpty(objSystemConfiguration.SystemConfigColumn6) &&
                !string.IsNullOrEmpty(objSystemConfiguration.SystemConfigColumn7) && !string.IsNullOrEmpty(objSystemConfiguration.SystemConfigColumn8) && !string.IsNullOrEmpty(objSystemConfiguration.SystemConfigColumn9))
            {
                // Columns 10 to 12 are copied as-is, so the subscription ids and StockValue may be
                // null or empty in a valid configuration.
                objCUConfiguration = new CUConfiguration
                {
                    MerchantName = objSystemConfiguration.SystemConfigColumn1,
                    UserName = objSystemConfiguration.SystemConfigColumn2,
                    Password = objSystemConfiguration.SystemConfigColumn3,
                    APIKey = objSystemConfiguration.SystemConfigColumn4,
                    SiteURL = objSystemConfiguration.SystemConfigColumn5,
                    StoreName = objSystemConfiguration.SystemConfigColumn6,
                    AmazonVisibilityId = objSystemConfiguration.SystemConfigColumn7,
                    EbayVisibilityId = objSystemConfiguration.SystemConfigColumn8,
                    DeliveryChargeId = objSystemConfiguration.SystemConfigColumn9,
                    AmazonSubscriptionId = objSystemConfiguration.SystemConfigColumn10,
                    EbaySubscriptionId = objSystemConfiguration.SystemConfigColumn11,
                    StockValue = objSystemConfiguration.SystemConfigColumn12
                };

                // bool.TryParse accepts "true" or "false" in any letter case; for other text such
                // as "yes" it writes false, so the flag stays false.
                bool blnUseCUPrice = false;
                if (!string.IsNullOrEmpty(objSystemConfiguration.SystemConfigColumn13))
                    bool.TryParse(objSystemConfiguration.SystemConfigColumn13, out blnUseCUPrice);
                objCUConfiguration.UseCUPrice = blnUseCUPrice;

                // Follows the same rule as UseCUPrice: an empty or unparseable column 14 leaves
                // UpdateListingSettings false.
                bool blnUpdateListingSettings = false;
                if (!string.IsNullOrEmpty(objSystemConfiguration.SystemConfigColumn14))
                    bool.TryParse(objSystemConfiguration.SystemConfigColumn14, out blnUpdateListingSettings);
                objCUConfiguration.UpdateListingSettings = blnUpdateListingSettings;
            }

            return objCUConfiguration;
        }
    }

    /// <summary>
    /// Plain settings holder; it does no validation of its own, and only GetCUConfigurations
    /// enforces the required fields.
    /// </summary>
    public class CUConfiguration
    {
        public string MerchantName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string EbaySubscriptionId { get; set; }
        public string AmazonSubscriptionId { get; set; }
        public string DeliveryChargeId { get; set; }
        public string StoreName { get; set; }
        public string APIKey { get; set; }
        public string SiteURL { get; set; }
        public string AmazonVisibilityId { get; set; }
        public string EbayVisibilityId { get; set; }
        public string StockValue { get; set; }
        public bool UseCUPrice { get; set; }
        public bool UpdateListingSettings { get; set; }
    }
}
