/*
 * Reads integration settings from SystemConfiguration rows and turns them into typed settings
 * objects, and builds the ERP service clients and helpers that derived management classes use.
 * Each lookup filters rows by a MainCategory, SubCategory and SystemConfigType text triple, takes
 * the first match or a list, and parses the numbered SystemConfigColumn text with TryParse, so bad
 * values fall back to zero, false or a preset starting value. The constructor must run first. It
 * stores the connection string, loads ERP credentials and web service URLs through contexts of
 * their own, and copies the endpoint, user name and password that the ERP integration factory
 * methods later pass on. Most lookups use the repository the caller passes. The tax rate,
 * shipping, order, warehouse, alternative address, Avalara, UPS and FedEx readers instead replace
 * that argument with a repository on a new default context.
 */
using log4net;
using MailChimp;
using NORDEMEX.Common.Domain;
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.CustomFields;
using NORDEMEX.eCommerce.Domain;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Web.Security;
namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// Management Base class
    /// </summary>
    public class ManagementBase : CommonClasses
    {
        /// <summary>
        /// Message Log
        /// </summary>
        public StringBuilder MessageLog;

        /// <summary>
        /// ECommerceConnectionString
        /// </summary>
        public string ECommerceConnectionString { get; set; }

        /// <summary>
        /// Service EndpointAddress
        /// </summary>
        protected string ServiceEndpointAddress { get; set; }

        /// <summary>
        /// Service UserName
        /// </summary>
        protected string ServiceUserName { get; set; }

        /// <summary>
        /// Service Password
        /// </summary>
        protected string ServicePassword { get; set; }

        /// <summary>
        /// ERP Credentials
        /// </summary>
        public ERPCredentials ERPCredentials = new ERPCredentials();

        /// <summary>
        /// NORDEMEX WebService Url
        /// </summary>
        public NORDEMEXWebServiceUrls NORDEMEXWebServiceUrls = new NORDEMEXWebServiceUrls();

        /// <summary>
        /// Start Date
        /// </summary>
        public DateTime startDate = DateTime.Now;

        /// <summary>
        /// ManagementBase class constructor
        /// </summary>
        /// <param name="eCommerceConnectionString"></param>
        public ManagementBase(string eCommerceConnectionString)
        {
            // Must be assigned first, because GetERPCredentials and
            // GetNORDEMEXWebServiceUrlsConfigurations, called next, each open their own
            // NORDEMEXDbContext from this string and read their rows through it.
            ECommerceConnectionString = eCommerceConnectionString;
            // Replaces the instance made by the field initializer. When no ERP Credentials row
            // exists, the result is still a new ERPCredentials whose four properties keep whatever
            // values that class starts with.
            this.ERPCredentials = this.GetERPCredentials();
            this.NORDEMEXWebServiceUrls = this.GetNORDEMEXWebServiceUrlsConfigurations();

            // The endpoint, user name and password are copied once here. The Sage and SAP factory
            // methods read these copies, so a later change to the public ERPCredentials field does
            // not reach new integration objects unless these properties are updated too.
            this.ServiceEndpointAddress = this.ERPCredentials.EndPoint;
            this.ServiceUserName = this.ERPCredentials.UserName;
            this.ServicePassword = this.ERPCredentials.Password;

            // Each instance starts with an empty log buffer, which stays reachable through the
            // public MessageLog field for the object's lifetime.
            this.MessageLog = new StringBuilder();
            // Resets the start time to the moment construction reaches this line, after both
            // configuration queries have run, so it is slightly later than the value set by the
            // field initializer.
            this.startDate = DateTime.Now;
        }

        /// <summary>
        /// Get API Order Prefix
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <returns></returns>
        public string GetAPIOrderPrefix(ISystemConfigurationRepository systemConfigurationRepository)
        {
            // The query skips rows whose first column is null or empty, so any row it returns has
            // text to normalise. The value is upper-cased and then trimmed: " ab1 " becomes "AB1".
            SystemConfiguration orderPrefix = systemConfigurationRepository.Query
                .Where(x => x.SystemConfigType == "APIOrderPrefix" && x.MainCategory == "Order Settings" && x.SubCategory == "Order Prefix" && !string.IsNullOrEmpty(x.SystemConfigColumn1))
                .FirstOrDefault();
            if (orderPrefix != null)
                return orderPrefix.SystemConfigColumn1.ToUpper().Trim();
            // When no qualifying row exists, this returns an empty string rather than null, so
            // callers can prepend the prefix without a null check.
            return "";
        }

        /// <summary>
        /// Get Shipping SystemConfiguration
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <returns></returns>
        public SystemConfiguration GetConfigShipCharge(ISystemConfigurationRepository systemConfigurationRepository)
        {
            // All four strings must match exactly, including column 1 equal to ShipCharge. The
            // method returns null when nothing matches, so callers must check the result before
            // reading its columns.
            SystemConfiguration sysConfig = systemConfigurationRepository.Query
                .Where(d => d.SystemConfigType == "Back Office System Codes" && d.MainCategory == "ERP System Setup" && d.SubCategory == "Back Office System Codes" && d.SystemConfigColumn1 == "ShipCharge")
                .FirstOrDefault();
            return sysConfig;
        }

        /// <summary>
        /// Get All Vat Codes
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <returns></returns>
        public List<SystemConfiguration> GetVatCodes(ISystemConfigurationRepository systemConfigurationRepository)
        {
            // ToList loads every matching row, so an empty list, never null, comes back when none
            // match. The rows are returned as they are, while SetTaxRates maps the same filter
            // into ApiVatCode objects.
            List<SystemConfiguration> vatCodes = systemConfigurationRepository.Query
                .Where(s => s.SystemConfigType == "Tax Codes" && s.MainCategory == "Pricing and Promotions Settings" && s.SubCategory == "VAT Settings")
                .ToList();
            return vatCodes;
        }

        /// <summary>
        /// Get Tax Rates
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <returns></returns>
        public List<ApiVatCode> SetTaxRates(ISystemConfigurationRepository systemConfigurationRepository)
        {
            // The passed repository is replaced with one on a new default NORDEMEXDbContext, so
            // the caller's repository and connection string are ignored and rows always come from
            // the default database.
            systemConfigurationRepository = new SystemConfigurationRepository(new NORDEMEXDbContext(true));
            // Each row becomes one ApiVatCode: column 1 gives the code, column 2 the description
            // and column 3 the rate. All of them are read through the replaced repository.
            List<ApiVatCode> vatCodes = new List<ApiVatCode>();
            systemConfigurationRepository.Query
            .Where(d => d.MainCategory == "Pricing and Promotions Settings" && d.SubCategory == "VAT Settings" && d.SystemConfigType == "Tax Codes")
            .ToList()
            .ForEach(item =>
            {
                decimal rate;
                rate = 0;
                // A rate that fails to parse, such as "abc" or an empty column, leaves rate at 0.
                // "20" gives 20, and "17.5" gives 17.5 where the current culture uses a dot,
                // because decimal.TryParse follows the current culture.
                decimal.TryParse(item.SystemConfigColumn3, out rate);
                vatCodes.Add(new ApiVatCode()
                {
                    Id = item.Id,
                    Code = item.SystemConfigColumn1.Trim(),
                    Description = item.SystemConfigColumn2.Trim(),
                    Rate = rate
                });
            });
            // The list is empty when there are no Tax Codes rows. Its order is whatever the query
            // yields, since no OrderBy is applied.
            return vatCodes;
        }

        /// <summary>
        /// Get All B2C AnonymUser Ids
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <returns></returns>
        public string[] GetB2CAnonymUserIds(ISystemConfigurationRepository systemConfigurationRepository)
        {
            // Returns column 2 of every matching row, null and empty values included, because this
            // query, unlike GetB2CAnonymUserAccount, does not filter on column contents. An empty
            // array comes back when nothing matches.
            string[] anonymUserIds = systemConfigurationRepository.Query
                .Where(x => x.SystemConfigType == "B2CAnonymUserAccount" && x.MainCategory == "System" && x.SubCategory == "Basic Settings")
                .Select(z => z.SystemConfigColumn2).ToArray();
            return anonymUserIds;
        }

        /// <summary>
        /// Get B2CAnonym User Account
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <returns></returns>
        public SystemConfiguration GetB2CAnonymUserAccount(ISystemConfigurationRepository systemConfigurationRepository)
        {
            // Only rows with both column 1 and column 2 filled qualify. The method returns the
            // first such row, or null.
            SystemConfiguration b2CAnonymUser = systemConfigurationRepository.Query
                .Where(x => x.SystemConfigType == "B2CAnonymUserAccount" && x.MainCategory == "System" && x.SubCategory == "Basic Settings" && !string.IsNullOrEmpty(x.SystemConfigColumn1) && !string.IsNullOrEmpty(x.SystemConfigColumn2))
                .FirstOrDefault();
            return b2CAnonymUser;
        }

        /// <summary>
        /// Get Customer Specific Price System Config
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <returns></returns>
        public SystemConfiguration GetCustomerSpecificPrice(ISystemConfigurationRepository systemConfigurationRepository)
        {
            // All six strings must match exactly, so any spelling difference in the configuration
            // data makes this return null.
            SystemConfiguration customerSpecificPriceSysConfig = systemConfigurationRepository.Query
                .Where(d => d.SystemConfigType == "CustomerSpecific" && d.MainCategory == "ERP System Setup" && d.SubCategory == "ERP System Setup" && d.SystemConfigColumn1 == "CustomerSpecific" && d.SystemConfigColumn2 == "SolreLin" && d.SystemConfigColumn3 == "Set Price to x if no PriceList")
                .FirstOrDefault();
            return customerSpecificPriceSysConfig;
        }

        /// <summary>
        /// Get ProductIndexAndCache System Configuration
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <returns></returns>
        public SystemConfiguration GetProductIndexAndCache(ISystemConfigurationRepository systemConfigurationRepository)
        {
            // A row counts only when columns 1 to 3 are all non-empty. Otherwise null is returned,
            // even if a ProductIndexAndCache row exists.
            SystemConfiguration productIndexAndCache = systemConfigurationRepository.Query
                .Where(s => s.MainCategory == "System" && s.SubCategory == "Basic Settings" && s.SystemConfigType == "ProductIndexAndCache" && !string.IsNullOrEmpty(s.SystemConfigColumn1) && !string.IsNullOrEmpty(s.SystemConfigColumn2) && !string.IsNullOrEmpty(s.SystemConfigColumn3))
                .FirstOrDefault();
            return productIndexAndCache;
        }

        /// <summary>
        /// Get Company Code
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <returns></returns>
        public string GetCompanyCode(ISystemConfigurationRepository systemConfigurationRepository)
        {
            // If several SAP Company Number rows exist, FirstOrDefault picks one without any
            // ordering.
            SystemConfiguration sysConfig = systemConfigurationRepository.Query
                .Where(dl => dl.SystemConfigType == "SAP Company Number" && dl.MainCategory == "ERP System Setup" && dl.SubCategory == "SAP B1 Integration")
                .FirstOrDefault();
            // A found row returns its column 1 as stored, which may itself be null. Only a missing
            // row produces the empty string.
            if (sysConfig != null)
                return sysConfig.SystemConfigColumn1;
            return "";
        }

        /// <summary>
        /// Get Sales Month Of History ERP System Configuration
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <returns></returns>
        public string GetERPSalesMonthOfHistory(ISystemConfigurationRepository systemConfigurationRepository)
        {
            // Reads column 2, not column 1, and returns it as text, leaving any numeric conversion
            // to the caller. A missing row gives an empty string, while a found row with an empty
            // column can give null.
            SystemConfiguration sysConfig = systemConfigurationRepository.Query
                .Where(dl => dl.SystemConfigType == "ERPSalesMonthOfHistory" && dl.MainCategory == "Order Settings" && dl.SubCategory == "Configuration")
                .FirstOrDefault();
            if (sysConfig != null)
                return sysConfig.SystemConfigColumn2;
            return "";
        }

        /// <summary>
        /// Get Custom Stock Label System Configuratons
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <returns></returns>
        public List<CustomStockLabel> GetCustomStockLabels(ISystemConfigurationRepository systemConfigurationRepository)
        {
            // The list starts empty, so the method returns an empty list, not null, when no labels
            // are configured.
            List<CustomStockLabel> cusStLabel = new List<CustomStockLabel>();
            // The query already drops rows with an empty column 1, 2 or 3, so every row reaching
            // the loop has all three filled.
            IQueryable<SystemConfiguration> systemConfigurations = systemConfigurationRepository.Query
                .Where(x => x.SystemConfigType == "CustomStockLabels" && x.MainCategory == "System" && x.SubCategory == "Stock" && !string.IsNullOrEmpty(x.SystemConfigColumn1) && !string.IsNullOrEmpty(x.SystemConfigColumn2) && !string.IsNullOrEmpty(x.SystemConfigColumn3));
            // Any() runs one database query, and ToList() below runs the same filter a second time
            // to load the rows.
            if (systemConfigurations != null && systemConfigurations.Any())
            {
                systemConfigurations.ToList().ForEach(item =>
                {
                    CustomStockLabel customstock = new CustomStockLabel();
                    // Ranges start at 0 and stay 0 when a column is not a whole number. Columns
                    // "10", "20" and "Low stock" give FromRange 10, ToRange 20 and Description
                    // "Low stock", while "1.5" in column 1 gives FromRange 0.
                    int fromRange = 0, toRange = 0;
                    customstock.SystemConfigId = item.Id;
                    if (!string.IsNullOrEmpty(item.SystemConfigColumn1))
                        int.TryParse(item.SystemConfigColumn1, out fromRange);
                    if (!string.IsNullOrEmpty(item.SystemConfigColumn2))
                        int.TryParse(item.SystemConfigColumn2, out toRange);
                    customstock.FromRange = fromRange;
                    customstock.ToRange = toRange;
                    customstock.Description = item.SystemConfigColumn3;
                    cusStLabel.Add(customstock);
                });
            }
            return cusStLabel;
        }

        /// <summary>
        /// Set TestMode
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <returns></returns>
        public TestMode SetTestMode(ISystemConfigurationRepository systemConfigurationRepository)
        {
            // Without an InTestMode row, the returned TestMode keeps the values its class starts
            // with.
            TestMode testMode = new TestMode();
            bool isInTestMode = false;
            int testModeMaxRows = 0;
            SystemConfiguration mode = systemConfigurationRepository.Query
                .Where(dl => dl.MainCategory == "ERP System Setup" && dl.SubCategory == "TestMode" && dl.SystemConfigType == "InTestMode")
                .FirstOrDefault();
            if (mode != null)
            {
                // Column 1 is parsed case-insensitively: "True" or "true" turns test mode on,
                // while any other text, such as "yes" or "1", leaves it false.
                bool.TryParse(mode.SystemConfigColumn1, out isInTestMode);
                testMode.IsInTestMode = isInTestMode;

                // Column 2 holds the row cap: "500" gives 500, and blank or non-numeric text gives
                // 0.
                int.TryParse(mode.SystemConfigColumn2, out testModeMaxRows);
                testMode.TestModeMaxRows = testModeMaxRows;
            }

            return testMode;
        }

        /// <summary>
        /// Get ERP Credentials
        /// </summary>
        /// <returns></returns>
        public ERPCredentials GetERPCredentials()
        {
            // Builds its own context from ECommerceConnectionString because the constructor calls
            // it before any repository exists, so the connection string must already be set.
            NORDEMEXDbContext context = new NORDEMEXDbContext(ECommerceConnectionString, true);
            SystemConfigurationRepository _systemConfigurationRepository = new SystemConfigurationRepository(context);
            ERPCredentials erpCredentials = new ERPCredentials();
            // When this row is missing, the returned object keeps its default properties, and the
            // constructor copies those defaults into ServiceEndpointAddress, ServiceUserName and
            // ServicePassword.
            SystemConfiguration mode = _systemConfigurationRepository.Query.Where(s => s.MainCategory == "ERP System Setup" && s.SubCategory == "ERP Credentials" && s.SystemConfigType == "ERP Credentials").FirstOrDefault();
            if (mode != null)
            {
                erpCredentials.BOSystemId = mode.SystemConfigColumn1;
                erpCredentials.EndPoint = mode.SystemConfigColumn2;
                erpCredentials.UserName = mode.SystemConfigColumn3;
                erpCredentials.Password = mode.SystemConfigColumn4;
            }
            return erpCredentials;
        }

        /// <summary>
        /// Get MediaLibrary Slave DB
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <returns></returns>
        public MediaLibrarySlaveDB GetMediaLibrarySlaveDB(ISystemConfigurationRepository systemConfigurationRepository)
        {
            // Without a MediaLibrarySlaveDB row, the result keeps the values its class starts
            // with.
            MediaLibrarySlaveDB mlSlaveDB = new MediaLibrarySlaveDB();
            SystemConfiguration slaveDB = systemConfigurationRepository.Query
                .Where(s => s.MainCategory == "System" && s.SubCategory == "Media Settings" && s.SystemConfigType == "MediaLibrarySlaveDB")
                .FirstOrDefault();
            if (slaveDB != null)
            {
                bool isMLSlaveDB = false;
                // IsSlaveDB becomes true only for text that parses as true. The name and type are
                // assigned only when their columns have text, so empty columns keep the class
                // defaults instead of overwriting them with empty strings.
                bool.TryParse(slaveDB.SystemConfigColumn1, out isMLSlaveDB);
                mlSlaveDB.IsSlaveDB = isMLSlaveDB;
                if (!string.IsNullOrEmpty(slaveDB.SystemConfigColumn2))
                    mlSlaveDB.SlaveDBName = slaveDB.SystemConfigColumn2;
                if (!string.IsNullOrEmpty(slaveDB.SystemConfigColumn3))
                    mlSlaveDB.SlaveDBType = slaveDB.SystemConfigColumn3;
            }
            return mlSlaveDB;
        }

        /// <summary>
        /// Get Order Additional Charges
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <returns></returns>
        public OrderAdditionalCharge GetOrderAdditionalCharges(ISystemConfigurationRepository systemConfigurationRepository)
        {
            // With no AdditionalCharges row, the new OrderAdditionalCharge is returned with its
            // class defaults.
            OrderAdditionalCharge obj = new OrderAdditionalCharge();
            SystemConfiguration orderAdditionalCharges = systemConfigurationRepository.Query
                .Where(s => s.MainCategory == "Order Settings" && s.SubCategory == "AdditionalCharges" && s.SystemConfigType == "AdditionalCharges")
                .FirstOrDefault();
            if (orderAdditionalCharges != null)
            {
                // Text fields are trimmed and set only when present, so empty columns leave the
                // OrderAdditionalCharge defaults in place.
                if (!string.IsNullOrEmpty(orderAdditionalCharges.SystemConfigColumn1))
                    obj.Name = orderAdditionalCharges.SystemConfigColumn1.Trim();
                if (!string.IsNullOrEmpty(orderAdditionalCharges.SystemConfigColumn2))
                    obj.ExpenseCodeERP = orderAdditionalCharges.SystemConfigColumn2.Trim();
                decimal chargeAmount = 0;
                // A column 3 of "12.50" gives a charge of 12.50 where the culture uses a dot.
                // Unparsable or empty text gives 0, so a missing amount reads as no charge.
                decimal.TryParse(orderAdditionalCharges.SystemConfigColumn3, out chargeAmount);
                obj.ChargeAmount = chargeAmount;
                bool vatable = false;
                // Vatable is true only for text that parses as boolean true. Values such as "1" or
                // "Y" give false.
                bool.TryParse(orderAdditionalCharges.SystemConfigColumn4, out vatable);
                obj.Vatable = vatable;
                if (!string.IsNullOrEmpty(orderAdditionalCharges.SystemConfigColumn5))
                    obj.TaxCode = orderAdditionalCharges.SystemConfigColumn5.Trim();
                if (!string.IsNullOrEmpty(orderAdditionalCharges.SystemConfigColumn6))
                    obj.SAPVatGroup1 = orderAdditionalCharges.SystemConfigColumn6.Trim();
                if (!string.IsNullOrEmpty(orderAdditionalCharges.SystemConfigColumn7))
                    obj.SAPVatGroup2 = orderAdditionalCharges.SystemConfigColumn7.Trim();
                if (!string.IsNullOrEmpty(orderAdditionalCharges.SystemConfigColumn8))
                    obj.SAPVatGroup3 = orderAdditionalCharges.SystemConfigColumn8.Trim();
            }
            return obj;
        }

        /// <summary>
        /// Get Ziptastic API Configuration
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <returns></returns>
        public ZiptasticAPI GetZiptasticAPIConfiguration(ISystemConfigurationRepository systemConfigurationRepository)
        {
            // The URL and key are trimmed and set only when their columns have text. With no row,
            // both keep their defaults.
            ZiptasticAPI ziptastic = new ZiptasticAPI();
            SystemConfiguration ziptasticAPI = systemConfigurationRepository.Query
                .Where(x => x.SystemConfigType == "Ziptastic API" && x.MainCategory == "3rd Party Integrations" && x.SubCategory == "Ziptastic API")
                .FirstOrDefault();
            if (ziptasticAPI != null)
            {
                if (!string.IsNullOrEmpty(ziptasticAPI.SystemConfigColumn1))
                    ziptastic.URL = ziptasticAPI.SystemConfigColumn1.Trim();
                if (!string.IsNullOrEmpty(ziptasticAPI.SystemConfigColumn2))
                    ziptastic.Key = ziptasticAPI.SystemConfigColumn2.Trim();
            }
            return ziptastic;
        }

        /// <summary>
        /// Get RRP Price List Names
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <returns></returns>
        public RRPPriceList GetRRPPriceListName(ISystemConfigurationRepository systemConfigurationRepository)
        {
            RRPPriceList rRPPriceList = new RRPPriceList();
            // The query needs at least one of columns 10, 11 or 12 to have text, so a
            // PriceConfiguration row with all three empty is ignored and the defaults come back.
            SystemConfiguration systemConfig = systemConfigurationRepository.Query
                .Where(x => x.SystemConfigType == "PriceConfiguration" && x.MainCategory == "Pricing and Promotions Settings" && x.SubCategory == "Configuration" && (!string.IsNullOrEmpty(x.SystemConfigColumn10) || !string.IsNullOrEmpty(x.SystemConfigColumn11) || !string.IsNullOrEmpty(x.SystemConfigColumn12)))
                .FirstOrDefault();
            if (systemConfig != null)
            {
                // Each list name is assigned on its own. A row with only column 12 set fills
                // RetailPriceList and leaves the trade and cost names at their defaults.
                if (!string.IsNullOrEmpty(systemConfig.SystemConfigColumn10))
                    rRPPriceList.TradePriceList = systemConfig.SystemConfigColumn10.Trim();
                if (!string.IsNullOrEmpty(systemConfig.SystemConfigColumn11))
                    rRPPriceList.CostPriceList = systemConfig.SystemConfigColumn11.Trim();
                if (!string.IsNullOrEmpty(systemConfig.SystemConfigColumn12))
                    rRPPriceList.RetailPriceList = systemConfig.SystemConfigColumn12.Trim();
            }
            return rRPPriceList;
        }

        /// <summary>
        /// Get System Physical Path
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <returns></returns>
        public string GetSystemPhysicalPath(ISystemConfigurationRepository systemConfigurationRepository)
        {
            // This path is used only when no BasicSiteSettings row exists. A row with an empty
            // column 1 returns that empty or null value instead of this path.
            string systemPhysicalPath = @"C:\inetpub\wwwroot";
            SystemConfiguration basicSiteSetting = systemConfigurationRepository.Query
                .Where(s => s.MainCategory == "System" && s.SubCategory == "Basic Settings" && s.SystemConfigType == "BasicSiteSettings")
                .FirstOrDefault();
            if (basicSiteSetting != null)
                systemPhysicalPath = basicSiteSetting.SystemConfigColumn1;
            return systemPhysicalPath;
        }

        /// <summary>
        /// Get Visibility Group
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <returns></returns>
        public bool GetVisibilityGroup(ISystemConfigurationRepository systemConfigurationRepository)
        {
            // Reads column 6 of the same BasicSiteSettings row that GetSystemPhysicalPath and
            // IsB2CAvailable read. It gives false when the row is missing or the text is not a
            // boolean.
            bool visibilityGroup = false;
            SystemConfiguration basicSiteSetting = systemConfigurationRepository.Query
                .Where(s => s.MainCategory == "System" && s.SubCategory == "Basic Settings" && s.SystemConfigType == "BasicSiteSettings")
                .FirstOrDefault();
            if (basicSiteSetting != null)
                bool.TryParse(basicSiteSetting.SystemConfigColumn6, out visibilityGroup);
            return visibilityGroup;
        }

        /// <summary>
        /// Is B2C Available
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <returns></returns>
        public bool IsB2CAvailable(ISystemConfigurationRepository systemConfigurationRepository)
        {
            // Column 5 of BasicSiteSettings decides B2C availability. Any value other than a
            // boolean true, or a missing row, returns false.
            bool b2COrganisation = false;
            SystemConfiguration basicSiteSetting = systemConfigurationRepository.Query
                .Where(s => s.MainCategory == "System" && s.SubCategory == "Basic Settings" && s.SystemConfigType == "BasicSiteSettings")
                .FirstOrDefault();
            if (basicSiteSetting != null)
                bool.TryParse(basicSiteSetting.SystemConfigColumn5, out b2COrganisation);
            return b2COrganisation;
        }

        /// <summary>
        /// Is Technical Search
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <returns></returns>
        public bool IsTechnicalSearch(ISystemConfigurationRepository systemConfigurationRepository)
        {
            // Reads column 2 of the FullTextSearch row under the Search subcategory, not the
            // BasicSiteSettings row. It returns false unless that text parses as true.
            bool isTech = false;
            SystemConfiguration basicSiteSetting = systemConfigurationRepository.Query
                .Where(s => s.MainCategory == "System" && s.SubCategory == "Search" && s.SystemConfigType == "FullTextSearch")
                .FirstOrDefault();
            if (basicSiteSetting != null)
                bool.TryParse(basicSiteSetting.SystemConfigColumn2, out isTech);
            return isTech;
        }

        /// <summary>
        /// Make Random String
        /// </summary>
        /// <param name="size"></param>
        /// <returns></returns>
        public static string MakeRandomString(int size)
        {
            Random r = new Random();
            const string chars = "ABCDEFGHIJKLOMNOPQRSTUVWXYZ0123456789";
            string result = string.Empty;

            // A size of 0 or less never enters the loop, so an empty string is returned. Otherwise
            // exactly size characters drawn from the set above are appended one at a time.
            for (int i = 0; i <= size - 1; i++)
            {
                result += chars[r.Next(chars.Length - 1)];
            }
            return result.ToUpper();
        }

        /// <summary>
        /// Is Apply Avalara Tax
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <returns></returns>
        public Tuple<bool, string> ApplyAvalaraTax(ISystemConfigurationRepository systemConfigurationRepository)
        {
            // With no Avalara row, the result is false paired with the literal starting value
            // above. With a row, column 1 decides the flag, and column 14 replaces the starting
            // value as stored, even when it is null or empty.
            bool applyAvalara = false;
            string taxVatRegNo = "6";
            SystemConfiguration avalaraVATConfiguration = systemConfigurationRepository.Query
                .Where(x => x.MainCategory == "3rd Party Integrations" && x.SubCategory == "Avalara Tax API" && x.SystemConfigType == "Avalara Tax API")
                .FirstOrDefault();
            if (avalaraVATConfiguration != null)
            {
                bool.TryParse(avalaraVATConfiguration.SystemConfigColumn1, out applyAvalara);
                taxVatRegNo = avalaraVATConfiguration.SystemConfigColumn14;
            }
            // Item1 carries the apply flag and Item2 the text value, so callers must read them by
            // position.
            Tuple<bool, string> avaraTax = new Tuple<bool, string>(applyAvalara, taxVatRegNo);
            return avaraTax;
        }

        /// <summary>
        /// Get Export SalesOrder Fields
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <returns></returns>
        public ExportSalesOrderFields GetExportSalesOrderFields(ISystemConfigurationRepository systemConfigurationRepository)
        {
            // Each of the five export switches maps to one column, 1 to 5 in order. Each stays
            // false when its text is not a boolean or when no row exists.
            ExportSalesOrderFields esoFields = new ExportSalesOrderFields();
            bool serviceDescription = false;
            bool deliveryContactName = false;
            bool deliveryName = false;
            bool deliveryTelephoneNumber = false;
            bool deliveryInstructions = false;
            SystemConfiguration esoConfiguration = systemConfigurationRepository.Query
                .Where(x => x.MainCategory == "ERP System Setup" && x.SubCategory == "SAP B1 Integration" && x.SystemConfigType == "Export Sales Order Fields")
                .FirstOrDefault();
            if (esoConfiguration != null)
            {
                bool.TryParse(esoConfiguration.SystemConfigColumn1, out serviceDescription);
                esoFields.ServiceDescription = serviceDescription;
                bool.TryParse(esoConfiguration.SystemConfigColumn2, out deliveryContactName);
                esoFields.DeliveryContactName = deliveryContactName;
                bool.TryParse(esoConfiguration.SystemConfigColumn3, out deliveryName);
                esoFields.DeliveryName = deliveryName;
                bool.TryParse(esoConfiguration.SystemConfigColumn4, out deliveryTelephoneNumber);
                esoFields.DeliveryTelephoneNumber = deliveryTelephoneNumber;
                bool.TryParse(esoConfiguration.SystemConfigColumn5, out deliveryInstructions);
                esoFields.DeliveryInstructions = deliveryInstructions;
            }

            return esoFields;
        }

        /// <summary>
        /// Get GoogleMapApiKey
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <returns></returns>
        public string GetGoogleMapApiKey(ISystemConfigurationRepository systemConfigurationRepository)
        {
            // The key is returned only when column 1 parses as true. An inactive or missing row
            // gives an empty string instead of null.
            bool isActive = false;
            string googleMapAPIKey = string.Empty;
            SystemConfiguration googleMapApi = systemConfigurationRepository.Query
                .Where(x => x.MainCategory == "3rd Party Integrations" && x.SubCategory == "Google Map API" && x.SystemConfigType == "GoogleMaps")
                .FirstOrDefault();
            if (googleMapApi != null)
            {
                bool.TryParse(googleMapApi.SystemConfigColumn1, out isActive);
                if (isActive)
                    googleMapAPIKey = googleMapApi.SystemConfigColumn2;
            }
            return googleMapAPIKey;
        }

        /// <summary>
        /// Get AdditionalCustomerTypeLinks
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <returns></returns>
        public AdditionalCustomerTypeLinks GetAdditionalCustomerTypeLink(ISystemConfigurationRepository systemConfigurationRepository)
        {
            AdditionalCustomerTypeLinks obj = new AdditionalCustomerTypeLinks();
            SystemConfiguration addCustomerTypeLink = systemConfigurationRepository.Query
                .Where(x => x.SystemConfigType == "AdditionalCustomerTypeLink" && x.MainCategory == "System" && x.SubCategory == "User Setting")
                .FirstOrDefault();
            if (addCustomerTypeLink != null)
            {
                bool isAddNewCustomerTypeLink;
                // The flag becomes false for any text that is not a boolean. The retail and trade
                // codes that follow are trimmed and set only when present.
                bool.TryParse(addCustomerTypeLink.SystemConfigColumn1, out isAddNewCustomerTypeLink);
                obj.IsAddNewCustomerTypeLink = isAddNewCustomerTypeLink;
                if (!string.IsNullOrEmpty(addCustomerTypeLink.SystemConfigColumn2))
                    obj.RetailUser_Code = addCustomerTypeLink.SystemConfigColumn2.Trim();
                if (!string.IsNullOrEmpty(addCustomerTypeLink.SystemConfigColumn3))
                    obj.TradeUser_Code = addCustomerTypeLink.SystemConfigColumn3.Trim();
            }
            return obj;
        }

        /// <summary>
        /// Get NORDEMEXDbContext
        /// </summary>
        /// <returns></returns>
        public NORDEMEXDbContext GetNORDEMEXDbContext()
        {
            // Unlike the contexts built in GetERPCredentials and the Set methods, this one passes
            // false as the second constructor argument. Each call returns a new context, which the
            // caller holds and disposes.
            NORDEMEXDbContext _dbContext = new NORDEMEXDbContext(ECommerceConnectionString, false);
            return _dbContext;
        }

        /// <summary>
        /// Get Sagev1000v2ServiceIntegration
        /// </summary>
        /// <returns></returns>
        public Sagev1000v2ServiceIntegration GetSagev1000v2Integration()
        {
            // Each factory call builds a new client from the endpoint, user name and password
            // captured by the constructor. The v2, v3, v4, general Sage and SAP factories all take
            // these same three values.
            var _sagev1000v2ServiceIntegration = new Sagev1000v2ServiceIntegration(ServiceEndpointAddress, ServiceUserName, ServicePassword);
            return _sagev1000v2ServiceIntegration;
        }

        /// <summary>
        /// Get Sagev1000v3ServiceIntegration
        /// </summary>
        /// <returns></returns>
        public Sagev1000v3ServiceIntegration GetSagev1000v3Integration()
        {
            var _sagev1000v3ServiceIntegration = new Sagev1000v3ServiceIntegration(ServiceEndpointAddress, ServiceUserName, ServicePassword);
            return _sagev1000v3ServiceIntegration;
        }

        /// <summary>
        /// Get Sagev1000v4ServiceIntegration
        /// </summary>
        /// <returns></returns>
        public Sagev1000v4ServiceIntegration GetSagev1000v4Integration()
        {
            var _sagev1000v4ServiceIntegration = new Sagev1000v4ServiceIntegration(ServiceEndpointAddress, ServiceUserName, ServicePassword);
            return _sagev1000v4ServiceIntegration;
        }

        /// <summary>
        /// Get SageServiceIntegration
        /// </summary>
        /// <returns></returns>
        public SageServiceIntegration GetSageServiceIntegration()
        {
            // Takes the same three arguments as the versioned Sage clients. Only the chosen class
            // differs between these factory methods.
            var _sageServiceIntegration = new SageServiceIntegration(ServiceEndpointAddress, ServiceUserName, ServicePassword);
            return _sageServiceIntegration;
        }

        /// <summary>
        /// Get SAP Service Integration
        /// </summary>
        /// <returns></returns>
        public NORDEMEXSapB1v1ServiceIntegation GetSapServiceIntegration()
        {
            // GetSapServiceIntegration and GetNordemexServiceIntegration construct the same
            // NORDEMEXSapB1v1ServiceIntegation type with the same arguments, so either one returns
            // an equivalent new instance.
            var _sapB1v1ServiceIntegration = new NORDEMEXSapB1v1ServiceIntegation(ServiceEndpointAddress, ServiceUserName, ServicePassword);
            return _sapB1v1ServiceIntegration;
        }

        /// <summary>
        /// Get Nordemex Tasks Integration
        /// </summary>
        /// <returns></returns>
        public NORDEMEXTasksIntegration GetNORDEMEXTasksIntegration(string eCommerceConnectionString)
        {
            // Takes the connection string as a parameter instead of using
            // ECommerceConnectionString, so the caller decides which database the tasks
            // integration is given.
            var _nordemexTasksIntegration = new NORDEMEXTasksIntegration(eCommerceConnectionString);
            return _nordemexTasksIntegration;
        }

        /// <summary>
        /// Get Nordemex Service Integration
        /// </summary>
        /// <returns></returns>
        public NORDEMEXSapB1v1ServiceIntegation GetNordemexServiceIntegration()
        {
            var _nordemexSvrIntegration = new NORDEMEXSapB1v1ServiceIntegation(ServiceEndpointAddress, ServiceUserName, ServicePassword);
            return _nordemexSvrIntegration;
        }

        /// <summary>
        /// Get CommonUtils
        /// </summary>
        /// <returns></returns>
        public CommonUtils GetCommonUtils()
        {
            // Passes the stored ECommerceConnectionString, and a new CommonUtils is built on every
            // call.
            var _commonUtils = new CommonUtils(ECommerceConnectionString);
            return _commonUtils;
        }

        /// <summary>
        /// Get Memberships
        /// </summary>
        /// <returns></returns>
        protected SqlMembershipProvider GetMembershipProvider()
        {
            // CustomMembership is returned through its SqlMembershipProvider base type and
            // configured with this instance's connection string. Each call creates a new provider.
            return new CustomMembership(this.ECommerceConnectionString);
        }

        /// <summary>
        /// Get Email Settings
        /// </summary>
        /// <returns></returns>
        public EmailSettings GetEmailSettings(ISystemConfigurationRepository systemConfigurationRepository)
        {
            // Both send flags stay at the EmailSettings defaults unless the Welcome Email row
            // supplies a usable pair.
            EmailSettings emailSettings = new EmailSettings();
            SystemConfiguration welcomeEmail = systemConfigurationRepository.Query
               .Where(s => s.MainCategory == "System" && s.SubCategory == "Email Settings" && s.SystemConfigType == "Welcome Email")
               .FirstOrDefault();
            if (welcomeEmail != null)
            {
                if (!string.IsNullOrEmpty(welcomeEmail.SystemConfigColumn1))
                {
                    // Column 1 must hold exactly two comma-separated flags, B2C first and B2B
                    // second. " True,false" sets only B2C, while "true" alone or "true,true,true"
                    // leave both flags at their defaults because the count is not 2.
                    string[] sendEmails = welcomeEmail.SystemConfigColumn1.Split(',');
                    if (sendEmails != null && sendEmails.Count() == 2)
                    {
                        // Each flag is trimmed and lower-cased before the comparison, so " TRUE "
                        // counts as true. Any other text leaves that flag untouched rather than
                        // setting it to false.
                        if (!string.IsNullOrEmpty(sendEmails[0]) && sendEmails[0].ToLower().Trim() == "true")
                            emailSettings.B2C_SendNewUserEmail = true;
                        if (!string.IsNullOrEmpty(sendEmails[1]) && sendEmails[1].ToLower().Trim() == "true")
                            emailSettings.B2B_SendNewUserEmail = true;
                    }
                }
            }
            return emailSettings;
        }

        /// <summary>
        /// Get ECommerceControl
        /// </summary>
        /// <param name="eCommerceControlRepository"></param>
        /// <returns></returns>
        public ECommerceControl GetECommerceControl(IECommerceControlRepository eCommerceControlRepository)
        {
            // Takes the first ECommerceControl row with no ordering, treating the table as a
            // single-row settings store. It returns null when the table is empty.
            ECommerceControl control =eCommerceControlRepository.Query.FirstOrDefault();
            return control;
        }

        /// <summary>
        /// Get CompanyDetail
        /// </summary>
        /// <param name="companyDetailRepository"></param>
        /// <returns></returns>
        public CompanyDetail GetCompanyDetail (ICompanyDetailRepository companyDetailRepository)
        {
            // As with GetECommerceControl, the first row is taken with no ordering, and null comes
            // back for an empty table.
            CompanyDetail companyDetail = companyDetailRepository.Query.FirstOrDefault();
            return companyDetail;
        }

        /// <summary>
        /// Get ProductBOSysConfigs
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <returns></returns>
        public List<SystemConfiguration> ProductBOSysConfigs(ISystemConfigurationRepository systemConfigurationRepository)
        {
            // Filters on type only, across all categories, so rows of these three types from any
            // MainCategory or SubCategory come back together. The list is empty when none exist.
            List<SystemConfiguration> productBackOfficeConfigurations = systemConfigurationRepository.Query
                .Where(x => x.SystemConfigType == "Analysis Codes" || x.SystemConfigType == "AP Supplier" || x.SystemConfigType == "Manager")
                .ToList();
            return productBackOfficeConfigurations;
        }

        /// <summary>
        /// Get TelesalesAutofillProductSearch
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <returns></returns>
        public TeleSalesAutoFillProductSearch GetTelesalesAutoFillProductSearch(ISystemConfigurationRepository systemConfigurationRepository)
        {
            TeleSalesAutoFillProductSearch autoFill = new TeleSalesAutoFillProductSearch();
            SystemConfiguration config = systemConfigurationRepository.Query
                .Where(x => x.MainCategory == "Tele Sales" && x.SubCategory == "Configuration" &&  x.SystemConfigType == "ProductSearch")
                .FirstOrDefault();
            if (config != null)
            {
                // Column 5 is copied as raw text, without trimming, and can be null.
                autoFill.AutoFillIncludeProductTypes = config.SystemConfigColumn5;

                bool includeNonSale = false;
                // Columns 6 and 7 become the non-sale and non-active switches. Each is false
                // unless its text parses as true.
                bool.TryParse(config.SystemConfigColumn6, out includeNonSale);
                autoFill.AutoFillNonSale = includeNonSale;

                bool includeNonActive = false;
                bool.TryParse(config.SystemConfigColumn7, out includeNonActive);
                autoFill.AutoFillNonActive = includeNonActive;
            }
            return autoFill;
        }

        /// <summary>
        /// Get OrderWarehouseCalculation
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <param name="wareHouseRepository"></param>
        /// <returns></returns>
        public OrderWarehouseCalculation GetOrderWarehouseCalculation(ISystemConfigurationRepository systemConfigurationRepository, IWareHouseRepository wareHouseRepository)
        {
            OrderWarehouseCalculation orderCalc = new OrderWarehouseCalculation();
            // The query requires column 1 to have text, so a row whose in-use flag is blank is
            // treated the same as no row at all.
            SystemConfiguration sysConfig = systemConfigurationRepository.Query
                .Where(x => x.SystemConfigType == "OrderWarehouseCalculation" && x.MainCategory == "Order Settings" && x.SubCategory == "Configuration" && !string.IsNullOrEmpty(x.SystemConfigColumn1))
                .FirstOrDefault();

            if (sysConfig != null)
            {
                bool orderInUse = false;
                bool.TryParse(sysConfig.SystemConfigColumn1, out orderInUse);
                orderCalc.InUse = orderInUse;

                // Warehouse defaults are looked up only while the calculation is in use. A false
                // flag returns InUse false and leaves both defaults unset.
                if (orderInUse)
                {
                    if (!string.IsNullOrEmpty(sysConfig.SystemConfigColumn2))
                    {
                        // Codes are compared upper-cased and trimmed on both sides, so a
                        // configured " wh01 " matches a warehouse code "WH01 ". A code that
                        // matches no warehouse leaves the default unset instead of storing the
                        // configured text.
                        WareHouse warehouse = wareHouseRepository.Query
                            .Where(s => !string.IsNullOrEmpty(s.WareHouseCode) && s.WareHouseCode.ToUpper().Trim() == sysConfig.SystemConfigColumn2.ToUpper().Trim())
                            .FirstOrDefault();
                        // This default is stored as the normalised code text, while the no-stock
                        // default below is stored as the warehouse Id.
                        if (warehouse != null)
                            orderCalc.DefaultWareHouseWhenMultiple = warehouse.WareHouseCode.ToUpper().Trim();
                    }

                    // Column 3 names the warehouse used when there is no stock, and it is matched
                    // with the same case- and space-insensitive rule.
                    if (!string.IsNullOrEmpty(sysConfig.SystemConfigColumn3))
                    {
                        WareHouse warehouse = wareHouseRepository.Query
                            .Where(s => !string.IsNullOrEmpty(s.WareHouseCode) && s.WareHouseCode.ToUpper().Trim() == sysConfig.SystemConfigColumn3.ToUpper().Trim())
                            .FirstOrDefault();
                        if (warehouse != null)
                            orderCalc.DefaultWareHouseIdWhenNoStock = warehouse.Id;
                    }
                }
            }
            return orderCalc;
        }

        /// <summary>
        /// Get StockSettings
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <returns></returns>
        public StockSettings GetStockSettings(ISystemConfigurationRepository systemConfigurationRepository)
        {
            StockSettings stockSettings = new StockSettings();
            SystemConfiguration sysConfig = systemConfigurationRepository.Query
                .Where(s => s.MainCategory == "System" && s.SubCategory == "Stock" && s.SystemConfigType == "StockSettings")
                .FirstOrDefault();

            if (sysConfig != null)
            {
                // StockValidation
                bool stockValidation = false;
                // Stock validation is on only for text that parses as boolean true.
                bool.TryParse(sysConfig.SystemConfigColumn1, out stockValidation);
                stockSettings.StockValidation = stockValidation;

                // StockLevelQtyBreak
                int qty = 0;
                // Column 2 is the quantity break and column 3 the percentage. Both must be whole
                // numbers, so "10" gives 10, while "10%" or "2.5" gives 0.
                int.TryParse(sysConfig.SystemConfigColumn2, out qty);
                stockSettings.StockLevelQtyBreak = qty;

                // StockLevelPercentage
                int percentage = 0;
                int.TryParse(sysConfig.SystemConfigColumn3, out percentage);
                stockSettings.StockLevelPercentage = percentage;
            }

            return stockSettings;
        }

        /// <summary>
        /// Get NORDEMEXWebServiceUrls Configurations
        /// </summary>
        /// <returns></returns>
        public NORDEMEXWebServiceUrls GetNORDEMEXWebServiceUrlsConfigurations()
        {
            // Like GetERPCredentials, this builds its own context from ECommerceConnectionString
            // because the constructor calls it, so the connection string must be assigned
            // beforehand.
            NORDEMEXDbContext context = new NORDEMEXDbContext(ECommerceConnectionString, true);
            SystemConfigurationRepository _systemConfigurationRepository = new SystemConfigurationRepository(context);
            NORDEMEXWebServiceUrls nordemexServiceUrls = new NORDEMEXWebServiceUrls();
            SystemConfiguration webServiceConfig = _systemConfigurationRepository
                .Query.Where(x => x.SystemConfigType == "NORDEMEXWebServiceUrls" && x.MainCategory == "System" && x.SubCategory == "Web Service").FirstOrDefault();
            if (webServiceConfig != null)
            {
                // Each of the five URLs is trimmed and set only when its column has text. Empty
                // columns keep the NORDEMEXWebServiceUrls defaults.
                if (!string.IsNullOrEmpty(webServiceConfig.SystemConfigColumn1))
                    nordemexServiceUrls.AstuteCrystalToPDFServiceUrl = webServiceConfig.SystemConfigColumn1.Trim();
                if (!string.IsNullOrEmpty(webServiceConfig.SystemConfigColumn2))
                    nordemexServiceUrls.AstuteEnquiryServiceUrl = webServiceConfig.SystemConfigColumn2.Trim();
                if (!string.IsNullOrEmpty(webServiceConfig.SystemConfigColumn3))
                    nordemexServiceUrls.AstuteAddressServiceUrl = webServiceConfig.SystemConfigColumn3.Trim();
                if (!string.IsNullOrEmpty(webServiceConfig.SystemConfigColumn4))
                    nordemexServiceUrls.LicenceServiceUrl = webServiceConfig.SystemConfigColumn4.Trim();
                if (!string.IsNullOrEmpty(webServiceConfig.SystemConfigColumn5))
                    nordemexServiceUrls.AstuteStockLevelListServiceUrl = webServiceConfig.SystemConfigColumn5.Trim();
            }
            return nordemexServiceUrls;
        }

        /// <summary>
        /// Set the ShippingSettingsConfiguration
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <returns></returns>
        public ShippingSettingsConfiguration SetShippingSettingsConfiguration(ISystemConfigurationRepository systemConfigurationRepository)
        {
            // As in SetTaxRates, the argument is replaced with a repository on a new default
            // context, so the caller's repository is not used.
            systemConfigurationRepository = new SystemConfigurationRepository(new NORDEMEXDbContext(true));
            ShippingSettingsConfiguration shipping = new ShippingSettingsConfiguration();
            SystemConfiguration sysConfig = systemConfigurationRepository.Query
                .Where(s => s.MainCategory == "Shipping Settings" && s.SubCategory == "Configuration" && s.SystemConfigType == "ShippingSettings")
                .FirstOrDefault();
            if (sysConfig != null)
            {
                // MaxOrderQuantityLimit
                int maxOrderQuantityLimit = 1000;
                // When column 1 has text, TryParse overwrites the 1000 starting value, so "250"
                // gives 250 and non-numeric text gives 0. When column 1 is empty, the property is
                // not assigned at all and keeps the class default.
                if (!string.IsNullOrEmpty(sysConfig.SystemConfigColumn1))
                {
                    int.TryParse(sysConfig.SystemConfigColumn1, out maxOrderQuantityLimit);
                    shipping.MaxOrderQuantityLimit = maxOrderQuantityLimit;
                }

                //MultipleShipTo
                bool multipleShipTo;
                // Multiple ship-to is true only for text that parses as boolean true. The local
                // needs no initial value because TryParse always assigns its out parameter.
                bool.TryParse(sysConfig.SystemConfigColumn2, out multipleShipTo);
                shipping.MultipleShipTo = multipleShipTo;

                //CalculateDeliveryBasedOn
                if (!string.IsNullOrEmpty(sysConfig.SystemConfigColumn3))
                    shipping.CalculateDeliveryBasedOn = sysConfig.SystemConfigColumn3.Trim();

                // CarrierServiceSelection
                shipping.CarrierServiceSelection = sysConfig.SystemConfigColumn4;

                // CustomerSpecificDeliveryOptions
                bool customerSpecificDeliveryOptions;
                // Customer-specific delivery options follow the same rule. Column 4 above, the
                // carrier service selection, is copied untrimmed and can be null.
                bool.TryParse(sysConfig.SystemConfigColumn5, out customerSpecificDeliveryOptions);
                shipping.CustomerSpecificDeliveryOptions = customerSpecificDeliveryOptions;
            }
            return shipping;
        }

        /// <summary>
        /// Set the OrderConfiguration
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <returns></returns>
        public OrderConfiguration SetOrderConfiguration(ISystemConfigurationRepository systemConfigurationRepository)
        {
            // The argument is discarded here as well, and the rows come from a new default
            // context.
            systemConfigurationRepository = new SystemConfigurationRepository(new NORDEMEXDbContext(true));
            OrderConfiguration order = new OrderConfiguration();
            bool isSupplyQty = false;
            bool isDisplayVat = false;
            bool displayLiveStock = false;
            // Only a row with column 1 filled is used. Column 3 is not read, and column 4 supplies
            // the live stock flag.
            SystemConfiguration sysConfig = systemConfigurationRepository.Query
                .Where(x => x.MainCategory == "Order Settings" && x.SubCategory == "Configuration" && x.SystemConfigType == "OrderConfiguration" && !string.IsNullOrEmpty(x.SystemConfigColumn1))
                .FirstOrDefault();
            if (sysConfig != null)
            {
                // IsSupplyQuantity
                bool.TryParse(sysConfig.SystemConfigColumn1, out isSupplyQty);

                // IsDisplayVat
                bool.TryParse(sysConfig.SystemConfigColumn2, out isDisplayVat);

                // DisplayLiveStock
                bool.TryParse(sysConfig.SystemConfigColumn4, out displayLiveStock);
            }
            // The three flags are assigned after the if block, so without a row they are written
            // as false rather than left at the class defaults.
            order.IsSupplyQuantity = isSupplyQty;
            order.DisplayVat = isDisplayVat;
            order.DisplayLiveStock = displayLiveStock;
            return order;
        }

        /// <summary>
        /// Get ShippingWarehouseCalculation
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <param name="wareHouseRepository"></param>
        /// <returns></returns>
        public ShippingWarehouseCalculation SetShippingWarehouseCalculation(ISystemConfigurationRepository systemConfigurationRepository, IWareHouseRepository wareHouseRepository)
        {
            // Both replacement repositories share one context, so the warehouse lookup runs on the
            // same context as the configuration query. Both arguments are ignored.
            NORDEMEXDbContext context = new NORDEMEXDbContext(true);
            systemConfigurationRepository = new SystemConfigurationRepository(context);
            wareHouseRepository = new WareHouseRepository(context);
            ShippingWarehouseCalculation shipCalc = new ShippingWarehouseCalculation();
            SystemConfiguration sysConfig = systemConfigurationRepository.Query
                .Where(x => x.SystemConfigType == "ShippingWarehouseCalculation" && x.MainCategory == "Shipping Settings" && x.SubCategory == "Configuration" && !string.IsNullOrEmpty(x.SystemConfigColumn1))
                .FirstOrDefault();

            if (sysConfig != null)
            {
                bool isShippingInUse = false;
                bool.TryParse(sysConfig.SystemConfigColumn1, out isShippingInUse);
                shipCalc.InUse = isShippingInUse;

                // Only when the flag parses as true is column 2 matched against warehouse codes,
                // ignoring case and surrounding spaces.
                if (isShippingInUse)
                {
                    if (!string.IsNullOrEmpty(sysConfig.SystemConfigColumn2))
                    {
                        WareHouse warehouse = wareHouseRepository.Query
                            .Where(s => !string.IsNullOrEmpty(s.WareHouseCode) && s.WareHouseCode.ToUpper().Trim() == sysConfig.SystemConfigColumn2.ToUpper().Trim())
                            .FirstOrDefault();
                        // GetOrderWarehouseCalculation stores the code text, but this method keeps
                        // the whole WareHouse entity loaded from the shared context.
                        if (warehouse != null)
                            shipCalc.DefaultWareHouseWhenMultiple = warehouse;
                    }
                }
            }
            return shipCalc;
        }

        /// <summary>
        /// Get Alternative Address feature flags
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <returns></returns>
        public AlternativeAddressFeature SetAlternativeAddressFeature(ISystemConfigurationRepository systemConfigurationRepository)
        {
            // The argument is replaced with a repository on a new default context.
            systemConfigurationRepository = new SystemConfigurationRepository(new NORDEMEXDbContext(true));
            AlternativeAddressFeature alt = new AlternativeAddressFeature();

            SystemConfiguration sysConfig = systemConfigurationRepository.Query
                .Where(s => s.SystemConfigType == "Alternative Address" && s.MainCategory == "Page Settings" && s.SubCategory == "Checkout Page")
                .FirstOrDefault();
            if (sysConfig != null)
            {
                bool showAddress = true;
                int addressService = 0;
                // ShowAddress is assigned only when column 1 has text. In that case TryParse
                // replaces the true starting value, so "false" and unparsable text both give
                // false. An empty column leaves ShowAddress at the class default.
                if (!string.IsNullOrEmpty(sysConfig.SystemConfigColumn1))
                {
                    bool.TryParse(sysConfig.SystemConfigColumn1, out showAddress);
                    alt.ShowAddress = showAddress;
                }
                if (!string.IsNullOrEmpty(sysConfig.SystemConfigColumn2))
                {
                    // A non-numeric service id gives 0, and an empty column 2 leaves
                    // AddressServiceId at the class default.
                    int.TryParse(sysConfig.SystemConfigColumn2, out addressService);
                    alt.AddressServiceId = addressService;
                }
            }
            return alt;
        }

        /// <summary>
        /// Get Avalara Configuration
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <returns></returns>
        public ApiAvalaraConfiguration SetAvalaraConfiguration(ISystemConfigurationRepository systemConfigurationRepository)
        {
            // The argument is replaced with a repository on a new default context. Without a row,
            // or when column 1 is not true, the empty ApiAvalaraConfiguration built next is
            // returned unchanged.
            systemConfigurationRepository = new SystemConfigurationRepository(new NORDEMEXDbContext(true));
            ApiAvalaraConfiguration config = new ApiAvalaraConfiguration();
            SystemConfiguration avalara = systemConfigurationRepository.Query
                .Where(x => x.MainCategory == "3rd Party Integrations" && x.SubCategory == "Avalara Tax API" && x.SystemConfigType == "Avalara Tax API")
                .FirstOrDefault();
            if (avalara != null)
            {
                bool useAvalara = false;
                bool.TryParse(avalara.SystemConfigColumn1, out useAvalara);
                if (useAvalara)
                {
                    string scurrencyCode = string.Empty;
                    string sfunctionalId = string.Empty;
                    string sexchangeRateEffectiveDate = string.Empty;
                    string sexchangeRateSourceFilePath = string.Empty;
                    // Avalara Basic Configuration
                    string[] values = avalara.SystemConfigColumn3.Split(',').ToArray();
                    // Column 3 is split on commas into currency code, functional id, exchange rate
                    // effective date and source file path, in that order. The Count checks guard
                    // the later positions, so "GBP,F1" sets the first two and leaves the date and
                    // path empty.
                    if (values.Any())
                    {
                        if (!string.IsNullOrEmpty(values[0])) scurrencyCode = values[0].Trim();
                        if (values.Count() >= 2 && !string.IsNullOrEmpty(values[1])) sfunctionalId = values[1].Trim();
                        if (values.Count() >= 3 && !string.IsNullOrEmpty(values[2])) sexchangeRateEffectiveDate = values[2].Trim();
                        if (values.Count() >= 4 && !string.IsNullOrEmpty(values[3])) sexchangeRateSourceFilePath = values[3].Trim();
                    }

                    // Column 10 is an optional comma list whose first item is the shipping switch.
                    // The remaining items are read only when that switch parses as true.
                    bool isShippingEnabled = false;
                    string flatRateShippingCode = string.Empty;
                    string flatRateShippingDescription = string.Empty;
                    string customerSpecificDeliveryOptionFlatRateShippingCode = string.Empty;
                    if (!string.IsNullOrEmpty(avalara.SystemConfigColumn10))
                    {
                        string[] shippingValues = avalara.SystemConfigColumn10.Split(',').ToArray();
                        if (shippingValues.Any())
                        {
                            if (!string.IsNullOrEmpty(shippingValues[0])) bool.TryParse(shippingValues[0], out isShippingEnabled);
                            if (isShippingEnabled)
                            {
                                // "true,FR01,Flat rate" gives code FR01 and description "Flat
                                // rate", with the customer-specific code left empty. "false,FR01"
                                // keeps all three empty.
                                if (shippingValues.Count() >= 2 && !string.IsNullOrEmpty(shippingValues[1])) flatRateShippingCode = shippingValues[1].Trim();
                                if (shippingValues.Count() >= 3 && !string.IsNullOrEmpty(shippingValues[2])) flatRateShippingDescription = shippingValues[2].Trim();
                                if (shippingValues.Count() >= 4 && !string.IsNullOrEmpty(shippingValues[3])) customerSpecificDeliveryOptionFlatRateShippingCode = shippingValues[3].Trim();
                            }
                        }
                    }
                    // The fluent With calls copy the remaining columns: 2 for collect tax, 4 and 5
                    // for credentials, 6 for company, 7 for log to file, 8 for product tax code, 9
                    // for product item code, 11 for address location code, 12 for calculation type
                    // and 13 for document type. Column 14 is read only by ApplyAvalaraTax.
                    config = new ApiAvalaraConfiguration(useAvalara, scurrencyCode, sfunctionalId, sexchangeRateEffectiveDate, sexchangeRateSourceFilePath).WithCollectTax(avalara.SystemConfigColumn2).WithCredentials(avalara.SystemConfigColumn4, avalara.SystemConfigColumn5).WithCompany(avalara.SystemConfigColumn6).WithLogToFile(avalara.SystemConfigColumn7).WithProductTaxCode(avalara.SystemConfigColumn8).WithProductItemCode(avalara.SystemConfigColumn9).WithShippingDetails(isShippingEnabled, flatRateShippingCode, flatRateShippingDescription, customerSpecificDeliveryOptionFlatRateShippingCode).WithAddressLocationCode(avalara.SystemConfigColumn11).WithTaxCalculationType(avalara.SystemConfigColumn12).WithDocumentType(avalara.SystemConfigColumn13);
                }
            }
            return config;
        }

        /// <summary>
        /// Get UPSRateAPIConfiguration
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <returns></returns>
        public ApiUPSConfiguration SetUPSRateAPIConfiguration(ISystemConfigurationRepository systemConfigurationRepository)
        {
            // The argument is replaced as in the other Set methods, so the rows come from a new
            // default context.
            systemConfigurationRepository = new SystemConfigurationRepository(new NORDEMEXDbContext(true));
            ApiUPSConfiguration upsRate = new ApiUPSConfiguration();
            SystemConfiguration sysConfig = systemConfigurationRepository.Query
                .Where(s => s.MainCategory == "Shipping Settings" && s.SubCategory == "Rate API" && s.SystemConfigType == "UPS")
                .FirstOrDefault();

            if (sysConfig != null)
            {
                // Use UPS API
                bool useApi;
                // Using the API is on only for text that parses as boolean true. The user name,
                // password and licence number that follow are trimmed and set only when present.
                bool.TryParse(sysConfig.SystemConfigColumn1, out useApi);
                upsRate.UseApi = useApi;

                // Username
                if (!string.IsNullOrEmpty(sysConfig.SystemConfigColumn2))
                    upsRate.Username = sysConfig.SystemConfigColumn2.Trim();

                // Password
                if (!string.IsNullOrEmpty(sysConfig.SystemConfigColumn3))
                    upsRate.Password = sysConfig.SystemConfigColumn3.Trim();

                // AccessLicenseNumber
                if (!string.IsNullOrEmpty(sysConfig.SystemConfigColumn4))
                    upsRate.AccessLicenseNumber = sysConfig.SystemConfigColumn4.Trim();

                // RateApiURL
                upsRate.RateApiURL = sysConfig.SystemConfigColumn5;

                // TimeInTransitApiURL
                upsRate.TimeInTransitApiURL = sysConfig.SystemConfigColumn6;

                // MaximumParcelWeight (Kg) 
                int maxWeight = 0;
                // The two URL columns above are copied untrimmed and can be null. The weight must
                // be a whole number: "30" gives 30, while "30.5" or a blank gives 0.
                int.TryParse(sysConfig.SystemConfigColumn7, out maxWeight);
                upsRate.MaximumParcelWeight = maxWeight;

                // LoggingEnabled
                bool loggingEnabled;
                // Logging is on only for text that parses as boolean true. The log path from
                // column 9 is trimmed and set only when present.
                bool.TryParse(sysConfig.SystemConfigColumn8, out loggingEnabled);
                upsRate.LoggingEnabled = loggingEnabled;

                // LoggingFilePath
                if (!string.IsNullOrEmpty(sysConfig.SystemConfigColumn9))
                    upsRate.LoggingFilePath = sysConfig.SystemConfigColumn9.Trim();
            }
            return upsRate;
        }

        /// <summary>
        /// Get FedExRateAPIConfiguration
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <returns></returns>
        public ApiFedExConfiguration SetFedExRateAPIConfiguration(ISystemConfigurationRepository systemConfigurationRepository)
        {
            // The argument is replaced with a repository on a new default context, so the caller's
            // repository is not used.
            systemConfigurationRepository = new SystemConfigurationRepository(new NORDEMEXDbContext(true));
            ApiFedExConfiguration fedEx = new ApiFedExConfiguration();
            SystemConfiguration sysConfig = systemConfigurationRepository.Query
                .Where(s => s.MainCategory == "Shipping Settings" && s.SubCategory == "Rate API" && s.SystemConfigType == "FedEx")
                .FirstOrDefault();

            if (sysConfig != null)
            {

                // Use FedEx API
                bool useApi;
                // Columns 2 to 6 hold the key, password, account, meter and hub id, each trimmed
                // and set only when present. Column 7, the rate URL, is copied untrimmed even when
                // empty.
                bool.TryParse(sysConfig.SystemConfigColumn1, out useApi);
                fedEx.UseApi = useApi;

                // Key
                if (!string.IsNullOrEmpty(sysConfig.SystemConfigColumn2))
                    fedEx.Key = sysConfig.SystemConfigColumn2.Trim();

                // Password
                if (!string.IsNullOrEmpty(sysConfig.SystemConfigColumn3))
                    fedEx.Password = sysConfig.SystemConfigColumn3.Trim();

                // AccountNumber
                if (!string.IsNullOrEmpty(sysConfig.SystemConfigColumn4))
                    fedEx.AccountNumber = sysConfig.SystemConfigColumn4.Trim();

                // MeterNumber
                if (!string.IsNullOrEmpty(sysConfig.SystemConfigColumn5))
                    fedEx.MeterNumber = sysConfig.SystemConfigColumn5.Trim();

                // HubId
                if (!string.IsNullOrEmpty(sysConfig.SystemConfigColumn6))
                    fedEx.HubId = sysConfig.SystemConfigColumn6.Trim();

                // RateApiURL
                fedEx.RateApiURL = sysConfig.SystemConfigColumn7;

                // AddressApiURL
                if (!string.IsNullOrEmpty(sysConfig.SystemConfigColumn8))
                    fedEx.AddressApiURL = sysConfig.SystemConfigColumn8.Trim();

                // MaximumParcelWeight (Kg) 
                int maxWeight = 0;
                // FedEx uses column 9 for weight and columns 10 and 11 for logging, two positions
                // later than the UPS layout. "70" gives 70, and non-integer text gives 0.
                int.TryParse(sysConfig.SystemConfigColumn9, out maxWeight);
                fedEx.MaximumParcelWeight = maxWeight;

                // LoggingEnabled
                bool loggingEnabled;
                bool.TryParse(sysConfig.SystemConfigColumn10, out loggingEnabled);
                fedEx.LoggingEnabled = loggingEnabled;

                // LoggingFilePath
                if (!string.IsNullOrEmpty(sysConfig.SystemConfigColumn11))
                    fedEx.LoggingFilePath = sysConfig.SystemConfigColumn11.Trim();
            }
            return fedEx;
        }

        /// <summary>
        /// PromoStandard Logging
        /// </summary>
        /// <param name="systemConfigurationRepository"></param>
        /// <returns></returns>
        public PromoStandardLogPath GetNORDEMEXPromoStandardLogPathConfig(ISystemConfigurationRepository systemConfigurationRepository)
        {
            // The success and failure log paths come from columns 1 and 2, trimmed and assigned
            // only when present. Without a row, both keep their defaults.
            PromoStandardLogPath log = new PromoStandardLogPath();
            SystemConfiguration wssPromoStandardLogPath = systemConfigurationRepository.Query
                .Where(x => x.SystemConfigType == "PromoStandardLogPath" && x.MainCategory == "3rd Party Integrations" && x.SubCategory == "PromoStandard")
                .FirstOrDefault();
            if (wssPromoStandardLogPath != null)
            {
                if (!string.IsNullOrEmpty(wssPromoStandardLogPath.SystemConfigColumn1))
                    log.SuccessLogPath = wssPromoStandardLogPath.SystemConfigColumn1.Trim();
                if (!string.IsNullOrEmpty(wssPromoStandardLogPath.SystemConfigColumn2))
                    log.FailLogPath = wssPromoStandardLogPath.SystemConfigColumn2.Trim();
            }
            return log;
        }
    }
}
