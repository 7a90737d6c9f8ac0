/*
 * Serves the TradePlace API by turning product rows from a SqlDataReader into request item models,
 * and by trimming those items down to ProductDetail entities. It records each exchanged request
 * and response as a DataExchange row plus a linked DataExchangeMessage row, and wraps reply
 * objects in XML HTTP responses. It also looks up accounts, users, products and the first company
 * and e-commerce control records. Apart from the static mapper, every member works through fields
 * set up when the object is built. InsertDataExchange must save the exchange before it writes the
 * message, because the message links to the exchange by its Id.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Domain.Extensions;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.Management;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.TradePlace.REST.API.Models;
using NORDEMEX.TradePlace.REST.API.App_Start;
using NORDEMEX.Common;
using NORDEMEX.Common.Repositories;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Xml.Serialization;
using System.Configuration;

namespace NORDEMEX.TradePlace.REST.API.Helpers
{
    /// <summary>
    /// One instance owns a single NORDEMEXDbContext, and every repository here shares it. Work
    /// saved through one repository is therefore seen by the others.
    /// </summary>
    public class BaseHelper
    {
        /// <summary>
        /// The private repositories are reached only through this class's own methods. The public
        /// ones are also open to callers and read from the same context.
        /// </summary>
        private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
        private IDataExchangeRepository dataExchangeRepository { get; set; }
        private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
        public IAccountRepository accountRepository { get; set; }
        public IUserRepository userRepository { get; set; }
        public ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        public IProductDetailRepository productDetailRepository { get; set; }
        private ICompanyDetailRepository companyDetailRepository { get; set; }
        private IECommerceControlRepository eCommerceControlRepository { get; set; }
        /// <summary>
        /// Read once per AppDomain. If the "NORDEMEXDbContext" connection string is missing, the
        /// type initializer throws.
        /// </summary>
        public static string eCommerceConnectionString = ConfigurationManager.ConnectionStrings["NORDEMEXDbContext"].ConnectionString;
        public ManagementBase managementBase = new ManagementBase(eCommerceConnectionString);
        /// <summary>
        /// Field initializers run before the constructor body, so dbContext already exists when the
        /// constructor passes it to each repository.
        /// </summary>
        public NORDEMEXDbContext dbContext = new NORDEMEXDbContext(true);
        /// <summary>
        /// Used by InsertDataExchange to fill LastUpdateTimeStamp from the service configuration
        /// named by serviceName and "TradePlace".
        /// </summary>
        public CommonUtils commonUtils = new CommonUtils(eCommerceConnectionString);
        /// <summary>
        /// InsertDataExchange and GetHttpResponseXMLMessage each replace this field with a fresh
        /// formatter before they serialize anything.
        /// </summary>
        private CustomXmlMediaTypeFormatter formatter = new CustomXmlMediaTypeFormatter();
        public BaseHelper()
        {
            this.dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
            this.dataExchangeRepository = new DataExchangeRepository(dbContext);
            this.serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
            this.accountRepository = new AccountRepository(dbContext);
            this.userRepository = new UserRepository(dbContext);
            this.systemConfigurationRepository = new SystemConfigurationRepository(dbContext);
            this.productDetailRepository = new ProductDetailRepository(dbContext);
            this.companyDetailRepository = new CompanyDetailRepository(dbContext);
            this.eCommerceControlRepository = new ECommerceControlRepository(dbContext);
        }

        /// <summary>
        /// Copies only six fields into each ProductDetail: Id, ProductDetailCode,
        /// ProductDetailSKUCode, the stock-available flag, ProductType, and ProductBOCode, which is
        /// wrapped in a new ProductBackOfficeLink. All other item data is dropped. An empty list
        /// gives an empty list, and a null list throws ArgumentNullException from Select.
        /// </summary>
        public static List<ProductDetail> MapProductDetailToEntity(List<TradePlaceRequestedProductItems> products)
        {
            return products.Select(s => new ProductDetail { Id = s.ProductDetailId, ProductBO = new ProductBackOfficeLink { ProductBOCode = s.ProductBOCode }, ProductDetailCode = s.ProductDetailCode, ProductDetailStockAvailableFlag = s.ProductDetailStockAvailableFlag, ProductType = s.ProductType, ProductDetailSKUCode = s.ProductDetailSKUCode }).ToList();
        }

        /// <summary>
        /// This is an iterator, so nothing is read until the result is enumerated, and the reader
        /// must stay open until then. Each enumeration advances the same reader, so a second pass
        /// yields only rows not read yet, which is none after a full pass. Every listed column must
        /// be in the result set, because the reader's name indexer throws IndexOutOfRangeException
        /// for a missing column.
        /// </summary>
        public IEnumerable<TradePlaceRequestedProductItems> MapProductItems(SqlDataReader rdr)
        {
            while (rdr.Read())
            {
                // Yields one new item for each row that Read returns, in the order the query
                // returned the rows.
                yield return new TradePlaceRequestedProductItems
                {
                    ProductDetailId = rdr["ProductDetailId"].GetValueOrDefault<int>()
                   ,
                    ProductGenericId = rdr["ProductGenericId"].GetValueOrDefault<int>()
                   ,
                    BrandName = rdr["BrandName"].GetValueOrDefault<string>()
                   ,
                    DefaultMediaId = rdr["DefaultMediaId"].GetValueOrDefault<int>()
                   ,
                    ProductDetailActiveFlag = rdr["ProductDetailActiveFlag"].GetValueOrDefault<string>()
                   ,
                    ProductDetailAvailableForSaleFlag = rdr["ProductDetailAvailableForSaleFlag"].GetValueOrDefault<string>()
                   ,
                    ProductDetailGenericDefaultFlag = rdr["ProductDetailGenericDefaultFlag"].GetValueOrDefault<string>()
                   ,
                    ProductDetailStockAvailableFlag = rdr["ProductDetailStockAvailableFlag"].GetValueOrDefault<string>()
                   ,
                    ProductDetailCode = rdr["ProductDetailCode"].GetValueOrDefault<string>()
                   ,
                    ProductDetailSKUCode = rdr["ProductDetailSKUCode"].GetValueOrDefault<string>()
                   ,
                    ProductDetailName = rdr["ProductDetailName"].GetValueOrDefault<string>()
                   ,
                    ProductDetailDescription = rdr["ProductDetailDescription"].GetValueOrDefault<string>()
                   ,
                    ProductGenericCode = rdr["ProductGenericCode"].GetValueOrDefault<string>()
                   ,
                    ProductGenericName = rdr["ProductGenericName"].GetValueOrDefault<string>()
                   ,
                    ProductGenericDescription = rdr["ProductGenericDescription"].GetValueOrDefault<string>()
                   ,
                    ProductImageAlt = rdr["ProductImageAlt"].GetValueOrDefault<string>()
                   ,
                    ProductImageTitle = rdr["ProductImageTitle"].GetValueOrDefault<string>()
                   ,
                    IsOnPromotion = rdr["IsOnPromotion"].GetValueOrDefault<bool>()
                   ,
                    Height = rdr["Height"].GetValueOrDefault<decimal>()
                   ,
                    Width = rdr["Width"].GetValueOrDefault<decimal>()
                   ,
                    Length = rdr["Length"].GetValueOrDefault<decimal>()
                   ,
                    Weight = rdr["Weight"].GetValueOrDefault<decimal>()
                   ,
                    HeightUnit = rdr["HeightUnit"].GetValueOrDefault<string>()
                   ,
                    WidthUnit = rdr["WidthUnit"].GetValueOrDefault<string>()
                   ,
                    WeightUnit = rdr["WeightUnit"].GetValueOrDefault<string>()
                   ,
                    TextField1 = rdr["TextField1"].GetValueOrDefault<string>()
                   ,
                    TextField2 = rdr["TextField2"].GetValueOrDefault<string>()
                   ,
                    Style = rdr["Style"].GetValueOrDefault<string>()
                   ,
                    ProductType = rdr["ProductType"].GetValueOrDefault<string>()
                   ,
                    GtinNumber = rdr["GtinNumber"].GetValueOrDefault<string>()
                   ,
                    ColourName = rdr["ColourName"].GetValueOrDefault<string>()
                   ,
                    ColorCode = rdr["ColorCode"].GetValueOrDefault<string>()
                   ,
                    SizeCode = rdr["SizeCode"].GetValueOrDefault<string>()
                   ,
                    SizeSortOrder = rdr["SizeSortOrder"].GetValueOrDefault<int>()
                   ,
                    ConfigurationDesc = rdr["ConfigurationDesc"].GetValueOrDefault<string>()
                   ,
                    TypeofGoodsName = rdr["TypeofGoodsName"].GetValueOrDefault<string>()
                   ,
                    GroupName = rdr["GroupName"].GetValueOrDefault<string>()
                   ,
                    SubGroupName = rdr["SubGroupName"].GetValueOrDefault<string>()
                   ,
                    DateTimeStamp = rdr["DateTimeStamp"].GetValueOrDefault<DateTime>()
                   ,
                    CreationDate = rdr["CreationDate"].GetValueOrDefault<DateTime>()
                   ,
                    SEOTitle = rdr["SEOTitle"].GetValueOrDefault<string>()
                   ,
                    PackagingDesc = rdr["PackagingDesc"].GetValueOrDefault<string>()
                   ,
                    PackagingNoOfItems = rdr["PackagingNoOfItems"].GetValueOrDefault<int>()
                   ,
                    ProductBOAnalysisCode9Id = rdr["ProductBOAnalysisCode9Id"].GetValueOrDefault<int>()
                   ,
                    ProductBOCode = rdr["ProductBOCode"].GetValueOrDefault<string>()
                   ,
                    InitialPriceExVat = rdr["InitialPriceExVat"].GetValueOrDefault<decimal>()
                   ,
                    SalesPriceExVat = rdr["SalesPriceExVat"].GetValueOrDefault<decimal>()
                   ,
                    SalesPriceIncVat = rdr["SalesPriceIncVat"].GetValueOrDefault<decimal>()
                   ,
                    PriceListPriceExVat = rdr["PriceListPriceExVat"].GetValueOrDefault<decimal>()
                   ,
                    PriceListPriceIncVat = rdr["PriceListPriceIncVat"].GetValueOrDefault<decimal>()
                   ,
                    RRPIncVat = rdr["RRPIncVat"].GetValueOrDefault<decimal>()
                   ,
                    HasPricePromotion = rdr["HasPricePromotion"].GetValueOrDefault<string>()
                   ,
                    PORPercentage = rdr["PORPercentage"].GetValueOrDefault<decimal>()
                   ,
                    SpecialPriceFound = rdr["SpecialPriceFound"].GetValueOrDefault<string>()
                   ,
                    Material = rdr["Material"].GetValueOrDefault<string>()
                   ,
                    MaterialQualifier = rdr["MaterialQualifier"].GetValueOrDefault<string>()
                   ,
                    RequestedQuantity = rdr["RequestedQuantity"].GetValueOrDefault<int>()
                   ,
                    SellerCode = rdr["SellerCode"].GetValueOrDefault<string>()
                };
            }
        }

        /// <summary>
        /// The service configuration must be enabled, must have a ServiceType equal to "TradePlace"
        /// in any letter case, and must have exactly this serviceName. If none matches,
        /// FirstOrDefault returns null and reading its Id below throws. The docType argument is not
        /// read.
        /// </summary>
        public void InsertDataExchange(string serviceName, object request, object response, string docType, int orderId)
        {
            var serviceConfiguration = serviceConfigurationRepository.Query.Where(sc => sc.Enabled == true && sc.ServiceType.ToLower() == "TradePlace".ToLower() && sc.ServiceName == serviceName).FirstOrDefault();

            var dataExchange = new DataExchange();
            // A new exchange starts as Sent with zero failed attempts and is stamped with the
            // server's local time.
            dataExchange.Status = DataExchangeStatusType.Sent;
            dataExchange.FailedAttempts = 0;
            dataExchange.DateTimeStamp = DateTime.Now;
            // An orderId of 0 or less, such as 0 for a message tied to no order, leaves OrderId at
            // its default.
            if (orderId > 0)
                dataExchange.OrderId = orderId;

            dataExchange.LastUpdateTimeStamp = commonUtils.GetLastUpdateDateServiceConfiguration(serviceName, "TradePlace");
            dataExchange.ServiceConfigurationId = serviceConfiguration.Id;

            // The exchange is saved before the message is built, so its Id is available for
            // DataExchangeId. Because there are two separate SaveChanges calls, a failure in the
            // second one leaves the DataExchange row stored without a message.
            dataExchangeRepository.Add(dataExchange);
            dataExchangeRepository.SaveChanges();
            
            var dataExchangeMessage = new DataExchangeMessage();
            formatter = new CustomXmlMediaTypeFormatter();
            // The request and response are both serialized through their runtime types; a null
            // request (an empty body) is logged with no request message.
            dataExchangeMessage.RequestMessage = request == null ? null : formatter.SerializeObject(request, request.GetType());
            dataExchangeMessage.DataExchangeId = dataExchange.Id;
            // Unlike the request, the response must not be null, since its runtime type is read
            // here.
            dataExchangeMessage.ResponseMessage = formatter.SerializeObject(response, response.GetType()).ToString();
            dataExchangeMessageRepository.Add(dataExchangeMessage);
            dataExchangeMessageRepository.SaveChanges();
        }

        /// <summary>
        /// Wraps the object in ObjectContent under its runtime type with the application/xml media
        /// type. The status code stays at the HttpResponseMessage default of 200 OK. A null
        /// argument throws on GetType.
        /// </summary>
        public HttpResponseMessage GetHttpResponseXMLMessage(object _object)
        {
            formatter = new CustomXmlMediaTypeFormatter();
            HttpResponseMessage result = new HttpResponseMessage
            {
                Content = new ObjectContent(_object.GetType(), _object, formatter, "application/xml")
            };
            return result;
        }

        /// <summary>
        /// The qualifier is trimmed and compared without regard to case. "gln" matches
        /// TradeplaceGLNCode and "oem" matches AccountCode, and both sides are uppercased and
        /// trimmed, so " abc " matches "ABC". An empty or other qualifier, or no match, returns
        /// null. With duplicates, the first row returned wins.
        /// </summary>
        public Account GetAccount(string qualifier, string customerCodeVale)
        {
            Account account = null;
            if (!string.IsNullOrEmpty(qualifier))
            {
                if (qualifier.Trim().ToLower() == "gln")
                    account = this.accountRepository.Query.Where(a => a.TradeplaceGLNCode.ToUpper().Trim() == customerCodeVale.ToUpper().Trim()).FirstOrDefault();
                else if (qualifier.Trim().ToLower() == "oem")
                    account = this.accountRepository.Query.Where(a => a.AccountCode.ToUpper().Trim() == customerCodeVale.ToUpper().Trim()).FirstOrDefault();
            }
            return account;
        }
        
        /// <summary>
        /// Returns every account that has a non-empty TradeplaceCustomerId. ToList gives an empty
        /// list, never null, when there are none.
        /// </summary>
        public List<Account> GetMFStockPushAccounts()
        {
            List<Account> account = null;
            account = this.accountRepository.Query.Where(a => !string.IsNullOrEmpty(a.TradeplaceCustomerId)).ToList();
            return account;
        }
        
        /// <summary>
        /// Prefers the account's TradeDefaultUserId when it is above 0 and that user exists.
        /// Otherwise it falls back to the first entry in account.Users. For example, an Id of 0, or
        /// an Id of 5 with no user 5, both return the first linked user, or null if the account has
        /// no users.
        /// </summary>
        public User GetUser(Account account)
        {
            User user = null;
            if (account == null)
                return null;
            if (account.TradeDefaultUserId > 0)
                user = this.userRepository.Query.Where(s => s.Id == account.TradeDefaultUserId).FirstOrDefault();
            if (user == null)
                user = account.Users.FirstOrDefault();
            return user;
        }

        /// <summary>
        /// Overloads that take a repository query that repository instead of this instance's own.
        /// Each returns the first row in whatever order the store yields, or null if the table is
        /// empty.
        /// </summary>
        public CompanyDetail GetCompanyDetail(ICompanyDetailRepository companyDetailRepository)
        {
            return companyDetailRepository.Query.FirstOrDefault();
        }

        public CompanyDetail GetCompanyDetail()
        {
            return this.companyDetailRepository.Query.FirstOrDefault();
        }

        public ECommerceControl GetECommerceControl()
        {
            return this.eCommerceControlRepository.Query.FirstOrDefault();
        }

        public ECommerceControl GetECommerceControl(IECommerceControlRepository eCommerceControlRepository)
        {
            return eCommerceControlRepository.Query.FirstOrDefault();
        }
        
        /// <summary>
        /// Both arguments must be non-empty. "ean" matches GtinNumber and "oem" matches
        /// ProductDetailCode, comparing trimmed values on both sides. Only products whose active
        /// and available-for-sale flags are both "Y" qualify. Any other qualifier, or no match,
        /// returns null.
        /// </summary>
        public ProductDetail GetProductDetail(string qualifier, string materialCode)
        {
            ProductDetail productDetail = null;
            if (!string.IsNullOrEmpty(qualifier) && !string.IsNullOrEmpty(materialCode))
            {
                if (qualifier.Trim().ToLower() == "ean")
                    productDetail = this.productDetailRepository.Query.Where(a => !string.IsNullOrEmpty(a.GtinNumber) && a.GtinNumber.Trim() == materialCode.Trim() && a.ProductDetailActiveFlag == "Y" && a.ProductDetailAvailableForSaleFlag == "Y").FirstOrDefault();
                else if (qualifier.Trim().ToLower() == "oem")
                    productDetail = this.productDetailRepository.Query.Where(a => !string.IsNullOrEmpty(a.ProductDetailCode) && a.ProductDetailCode.Trim() == materialCode.Trim() && a.ProductDetailActiveFlag == "Y" && a.ProductDetailAvailableForSaleFlag == "Y").FirstOrDefault();
            }
            return productDetail;
        }
    }
}
