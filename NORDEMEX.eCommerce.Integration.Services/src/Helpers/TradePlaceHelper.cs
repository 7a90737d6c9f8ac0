/*
 * Supports a Tradeplace integration by resolving accounts, users, products and the company and
 * eCommerce control records from the database. It also maps product rows from a SqlDataReader into
 * TradePlaceRequestedProductItems, then into ProductDetail entities. The constructor must run
 * first: it stores the connection string in a static field, builds ManagementBase and CommonUtils
 * from it, and creates every repository over this instance's single NORDEMEXDbContext. Overloads
 * that take a repository bypass the helper's own repositories.
 */
using log4net;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Extensions;
using NORDEMEX.eCommerce.Integration.Services.Management;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web;

namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    public class TradePlaceHelper
    {
        /// <summary>
        /// All repository properties below are set in the constructor over the shared dbContext;
        /// the public ones can be read or replaced by callers.
        /// </summary>
        private IDataExchangeMessageRepository dataExchangeMessageRepository
        {
            get;
            set;
        }
        private IDataExchangeRepository dataExchangeRepository
        {
            get;
            set;
        }
        private IServiceConfigurationRepository serviceConfigurationRepository
        {
            get;
            set;
        }
        public IAccountRepository accountRepository
        {
            get;
            set;
        }
        public IUserRepository userRepository
        {
            get;
            set;
        }
        public ISystemConfigurationRepository systemConfigurationRepository
        {
            get;
            set;
        }
        public IProductDetailRepository productDetailRepository
        {
            get;
            set;
        }
        private ICompanyDetailRepository companyDetailRepository
        {
            get;
            set;
        }
        private IECommerceControlRepository eCommerceControlRepository
        {
            get;
            set;
        }

        /// <summary>
        /// Static, so constructing another helper with a different connection string changes the
        /// value seen by every instance.
        /// </summary>
        public static string eCommerceConnectionString = null;
        public ManagementBase managementBase = null;
        public CommonUtils commonUtils = null;

        /// <summary>
        /// Field initializers run before the constructor body, so this context already exists when
        /// the repositories are created from it.
        /// </summary>
        public NORDEMEXDbContext dbContext = new NORDEMEXDbContext(true);

        public TradePlaceHelper(string connectionString)
        {
            // The static field is assigned first because ManagementBase and CommonUtils are built
            // from it on the next lines.
            eCommerceConnectionString = connectionString;
            managementBase = new ManagementBase(eCommerceConnectionString);
            commonUtils = new CommonUtils(eCommerceConnectionString);
            dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
            dataExchangeRepository = new DataExchangeRepository(dbContext);
            serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
            accountRepository = new AccountRepository(dbContext);
            userRepository = new UserRepository(dbContext);
            systemConfigurationRepository = new SystemConfigurationRepository(dbContext);
            productDetailRepository = new ProductDetailRepository(dbContext);
            companyDetailRepository = new CompanyDetailRepository(dbContext);
            eCommerceControlRepository = new ECommerceControlRepository(dbContext);
        }

        /// <summary>
        /// Copies only the id, detail code, stock flag, product type and SKU; ProductBO carries
        /// just ProductBOCode, and every other ProductDetail property keeps its default. An empty
        /// list gives an empty result.
        /// </summary>
        public List<ProductDetail> MapProductDetailToEntity(List<TradePlaceRequestedProductItems> products)
        {
            return products.Select(s => new ProductDetail
            {
                Id = s.ProductDetailId,
                ProductBO = new ProductBackOfficeLink { ProductBOCode = s.ProductBOCode },
                ProductDetailCode = s.ProductDetailCode,
                ProductDetailStockAvailableFlag = s.ProductDetailStockAvailableFlag,
                ProductType = s.ProductType,
                ProductDetailSKUCode = s.ProductDetailSKUCode
            }).ToList();
        }

        /// <summary>
        /// Runs as an iterator, so no row is read until the result is enumerated, and each step
        /// advances the reader by one row. The reader must stay open during enumeration, and
        /// because it is forward-only, a second pass yields nothing. Every named column must be in
        /// the result set, since SqlDataReader's name indexer throws on unknown columns.
        /// GetValueOrDefault converts each value to the listed type.
        /// </summary>
        public IEnumerable<TradePlaceRequestedProductItems> MapProductItems(SqlDataReader rdr)
        {
            while (rdr.Read())
            {
                yield return new TradePlaceRequestedProductItems
                {
                    ProductDetailId = rdr["ProductDetailId"].GetValueOrDefault<int>(),
                    ProductGenericId = rdr["ProductGenericId"].GetValueOrDefault<int>(),
                    BrandName = rdr["BrandName"].GetValueOrDefault<string>(),
                    DefaultMediaId = rdr["DefaultMediaId"].GetValueOrDefault<int>(),
                    ProductDetailActiveFlag = rdr["ProductDetailActiveFlag"].GetValueOrDefault<string>(),
                    ProductDetailAvailableForSaleFlag = rdr["ProductDetailAvailableForSaleFlag"].GetValueOrDefault<string>(),
                    ProductDetailGenericDefaultFlag = rdr["ProductDetailGenericDefaultFlag"].GetValueOrDefault<string>(),
                    ProductDetailStockAvailableFlag = rdr["ProductDetailStockAvailableFlag"].GetValueOrDefault<string>(),
                    ProductDetailCode = rdr["ProductDetailCode"].GetValueOrDefault<string>(),
                    ProductDetailSKUCode = rdr["ProductDetailSKUCode"].GetValueOrDefault<string>(),
                    ProductDetailName = rdr["ProductDetailName"].GetValueOrDefault<string>(),
                    ProductDetailDescription = rdr["ProductDetailDescription"].GetValueOrDefault<string>(),
                    ProductGenericCode = rdr["ProductGenericCode"].GetValueOrDefault<string>(),
                    ProductGenericName = rdr["ProductGenericName"].GetValueOrDefault<string>(),
                    ProductGenericDescription = rdr["ProductGenericDescription"].GetValueOrDefault<string>(),
                    ProductImageAlt = rdr["ProductImageAlt"].GetValueOrDefault<string>(),
                    ProductImageTitle = rdr["ProductImageTitle"].GetValueOrDefault<string>(),
                    IsOnPromotion = rdr["IsOnPromotion"].GetValueOrDefault<bool>(),
                    Height = rdr["Height"].GetValueOrDefault<decimal>(),
                    Width = rdr["Width"].GetValueOrDefault<decimal>(),
                    Length = rdr["Length"].GetValueOrDefault<decimal>(),
                    Weight = rdr["Weight"].GetValueOrDefault<decimal>(),
                    HeightUnit = rdr["HeightUnit"].GetValueOrDefault<string>(),
                    WidthUnit = rdr["WidthUnit"].GetValueOrDefault<string>(),
                    WeightUnit = rdr["WeightUnit"].GetValueOrDefault<string>(),
                    TextField1 = rdr["TextField1"].GetValueOrDefault<string>(),
                    TextField2 = rdr["TextField2"].GetValueOrDefault<string>(),
                    Style = rdr["Style"].GetValueOrDefault<string>(),
                    ProductType = rdr["ProductType"].GetValueOrDefault<string>(),
                    GtinNumber = rdr["GtinNumber"].GetValueOrDefault<string>(),
                    ColourName = rdr["ColourName"].GetValueOrDefault<string>(),
                    ColorCode = rdr["ColorCode"].GetValueOrDefault<string>(),
                    SizeCode = rdr["SizeCode"].GetValueOrDefault<string>(),
                    SizeSortOrder = rdr["SizeSortOrder"].GetValueOrDefault<int>(),
                    ConfigurationDesc = rdr["ConfigurationDesc"].GetValueOrDefault<string>(),
                    TypeofGoodsName = rdr["TypeofGoodsName"].GetValueOrDefault<string>(),
                    GroupName = rdr["GroupName"].GetValueOrDefault<string>(),
                    SubGroupName = rdr["SubGroupName"].GetValueOrDefault<string>(),
                    DateTimeStamp = rdr["DateTimeStamp"].GetValueOrDefault<DateTime>(),
                    CreationDate = rdr["CreationDate"].GetValueOrDefault<DateTime>(),
                    SEOTitle = rdr["SEOTitle"].GetValueOrDefault<string>(),
                    PackagingDesc = rdr["PackagingDesc"].GetValueOrDefault<string>(),
                    PackagingNoOfItems = rdr["PackagingNoOfItems"].GetValueOrDefault<int>(),
                    ProductBOAnalysisCode9Id = rdr["ProductBOAnalysisCode9Id"].GetValueOrDefault<int>(),
                    ProductBOCode = rdr["ProductBOCode"].GetValueOrDefault<string>(),
                    InitialPriceExVat = rdr["InitialPriceExVat"].GetValueOrDefault<decimal>(),
                    SalesPriceExVat = rdr["SalesPriceExVat"].GetValueOrDefault<decimal>(),
                    SalesPriceIncVat = rdr["SalesPriceIncVat"].GetValueOrDefault<decimal>(),
                    PriceListPriceExVat = rdr["PriceListPriceExVat"].GetValueOrDefault<decimal>(),
                    PriceListPriceIncVat = rdr["PriceListPriceIncVat"].GetValueOrDefault<decimal>(),
                    RRPIncVat = rdr["RRPIncVat"].GetValueOrDefault<decimal>(),
                    HasPricePromotion = rdr["HasPricePromotion"].GetValueOrDefault<string>(),
                    PORPercentage = rdr["PORPercentage"].GetValueOrDefault<decimal>(),
                    SpecialPriceFound = rdr["SpecialPriceFound"].GetValueOrDefault<string>(),
                    Material = rdr["Material"].GetValueOrDefault<string>(),
                    MaterialQualifier = rdr["MaterialQualifier"].GetValueOrDefault<string>(),
                    RequestedQuantity = rdr["RequestedQuantity"].GetValueOrDefault<int>()
                };
            }
        }

        /// <summary>
        /// The qualifier is trimmed and compared case-insensitively: "GLN" matches
        /// TradeplaceGLNCode and "oem" matches AccountCode. Both sides are upper-cased and trimmed,
        /// so " abc " matches "ABC". An empty or unrecognised qualifier returns null, and if codes
        /// repeat, the first match wins.
        /// </summary>
        public Account GetAccount(string qualifier, string customerCodeVale)
        {
            Account account = null;

            if (!string.IsNullOrEmpty(qualifier))
            {
                if (qualifier.Trim().ToLower() == "gln")
                    account = accountRepository.Query.Where(a => a.TradeplaceGLNCode.ToUpper().Trim() == customerCodeVale.ToUpper().Trim()).FirstOrDefault();
                else if (qualifier.Trim().ToLower() == "oem")
                    account = accountRepository.Query.Where(a => a.AccountCode.ToUpper().Trim() == customerCodeVale.ToUpper().Trim()).FirstOrDefault();
            }
            return account;
        }

        /// <summary>
        /// Returns, as a materialized list, the accounts whose TradeplaceBrandId is above zero.
        /// </summary>
        public List<Account> GetMFStockPushAccounts()
        {
            List<Account> accountList = null;
            accountList = accountRepository.Query.Where(a => a.TradeplaceBrandId.Value > 0).ToList();
            return accountList;
        }

        /// <summary>
        /// Prefers the user whose id is the account's TradeDefaultUserId. If that id is not
        /// positive or no user has it, falls back to the first of account.Users, which gives null
        /// when the collection is empty. For example, an id of 0 skips the query and goes straight
        /// to Users.
        /// </summary>
        public User GetUser(Account account)
        {
            User user = null;
            if (account == null) return null;
            else
            {
                if (account.TradeDefaultUserId > 0)
                    user = userRepository.Query.Where(s => s.Id == account.TradeDefaultUserId).FirstOrDefault();

                if (user == null)
                    user = account.Users.FirstOrDefault();

                return user;
            }
        }

        /// <summary>
        /// Returns the first row from the supplied repository, with no ordering applied, or null if
        /// the table is empty.
        /// </summary>
        public CompanyDetail GetCompanyDetail(ICompanyDetailRepository companyDetailRepository)
        {
            return companyDetailRepository.Query.FirstOrDefault();
        }

        /// <summary>
        /// Uses the helper's own repository over dbContext, unlike the overload above.
        /// </summary>
        public CompanyDetail GetCompanyDetail()
        {
            return companyDetailRepository.Query.FirstOrDefault();
        }

        /// <summary>
        /// Returns the first row with no ordering, or null if the table is empty.
        /// </summary>
        public ECommerceControl GetECommerceControl()
        {
            return eCommerceControlRepository.Query.FirstOrDefault();
        }

        /// <summary>
        /// Reads through the caller's repository rather than the helper's.
        /// </summary>
        public ECommerceControl GetECommerceControl(IECommerceControlRepository eCommerceControlRepository)
        {
            return eCommerceControlRepository.Query.FirstOrDefault();
        }

        /// <summary>
        /// Both arguments must be non-empty, or the method returns null. "ean" matches GtinNumber
        /// and "oem" matches ProductDetailCode; the qualifier is compared case-insensitively and
        /// both code sides are trimmed. Only products whose active and available-for-sale flags are
        /// both "Y" qualify, so an inactive match returns null.
        /// </summary>
        public ProductDetail GetProductDetail(string qualifier, string materialCode)
        {
            ProductDetail product = null;

            if (!string.IsNullOrEmpty(qualifier) && !string.IsNullOrEmpty(materialCode))
            {
                if (qualifier.Trim().ToLower() == "ean")
                    product = productDetailRepository.Query.Where(a => !string.IsNullOrEmpty(a.GtinNumber) &&
                                                                       a.GtinNumber.Trim() == materialCode.Trim() &&
                                                                       a.ProductDetailActiveFlag == "Y" &&
                                                                       a.ProductDetailAvailableForSaleFlag == "Y").FirstOrDefault();
                else if (qualifier.Trim().ToLower() == "oem")
                    product = productDetailRepository.Query.Where(a => !string.IsNullOrEmpty(a.ProductDetailCode) &&
                                                                       a.ProductDetailCode.Trim() == materialCode.Trim() &&
                                                                       a.ProductDetailActiveFlag == "Y" &&
                                                                       a.ProductDetailAvailableForSaleFlag == "Y").FirstOrDefault();
            }
            return product;
        }
    }
}
