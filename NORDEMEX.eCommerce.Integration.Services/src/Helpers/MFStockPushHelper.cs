/*
 * Gathers the data for a stock push to trade accounts and turns it into XML. Accounts with a
 * positive TradeplaceBrandId are selected. A stored procedure returns the requested product rows,
 * which are then reduced to product entities, and StockHelper computes stock using the account's
 * default user, the first e-commerce control and company detail rows, and ERP credentials. All
 * repositories share the one DbContext given to the constructor, while raw SQL uses a connection
 * string held in a static field. SerializeObject writes any result as XML behind a fixed
 * declaration and doctype taken from Consts.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using System.Text;
using NORDEMEX.eCommerce.Domain.Extensions;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using Consts = NORDEMEX.eCommerce.Integration.Services.Helpers.Consts;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Integration.Services.Management;
using NORDEMEX.eCommerce.Domain;
using NORDEMEX.eCommerce.Integration.Services.Helpers;

namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{

    public class MFStockPushHelper
    {
        /// <summary>
        /// Static, so it is shared by every instance: each constructor call replaces it, and
        /// GetProductsDetail always connects with the most recently supplied string.
        /// </summary>
        public static string eCommerceConnectionString;
        public ManagementBase managementBase;
        public CommonUtils commonUtils; 
        /// <summary>
        /// SerializeObject writes this raw ahead of the fixed version and doctype text, but only
        /// when it is non-empty.
        /// </summary>
        private string doctypeDeclaration;
        public IAccountRepository accountRepository { get; set; }
        public ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        public IProductDetailRepository productDetailRepository { get; set; }

        private ICompanyDetailRepository companyDetailRepository { get; set; }
        IECommerceControlRepository eCommerceControlRepository { get; set; }
        public IWareHouseRepository wareHouseRepository { get; set; }
        public IUserRepository userRepository { get; set; }
        /// <summary>
        /// Every repository is built on the same dbContext, so their queries and tracked entities
        /// go through one context; the connection string feeds the static field, ManagementBase and
        /// CommonUtils.
        /// </summary>
        public MFStockPushHelper(string connectionString, NORDEMEX.eCommerce.Repositories.EntityFramework.NORDEMEXDbContext dbContext)
        {
            eCommerceConnectionString = connectionString;
            managementBase = new ManagementBase(eCommerceConnectionString);
            commonUtils = new CommonUtils(eCommerceConnectionString);
           
            accountRepository = new AccountRepository(dbContext);
            systemConfigurationRepository = new SystemConfigurationRepository(dbContext);
            productDetailRepository = new ProductDetailRepository(dbContext);
            wareHouseRepository = new WareHouseRepository(dbContext);
            systemConfigurationRepository = new SystemConfigurationRepository(dbContext);
            eCommerceControlRepository = new ECommerceControlRepository(dbContext);
            companyDetailRepository = new CompanyDetailRepository(dbContext);
            userRepository = new UserRepository(dbContext); ;
        }

        /// <summary>
        /// Produces one entity per input item, in the same order. Only the id, BO code (wrapped in
        /// a ProductBackOfficeLink), detail code, stock flag, type and SKU code are copied, and
        /// every other entity field keeps its default. A null list makes Select throw
        /// ArgumentNullException.
        /// </summary>
        public List<NORDEMEX.eCommerce.Domain.Entities.ProductDetail> MapProductDetailToEntity(List<TradePlaceRequestedProductItems> products)
        {
            return products.Select(s => new NORDEMEX.eCommerce.Domain.Entities.ProductDetail
            {
                Id= s.ProductDetailId,
                ProductBO = new ProductBackOfficeLink
                {
                    ProductBOCode = s.ProductBOCode
                },
                ProductDetailCode = s.ProductDetailCode,
                ProductDetailStockAvailableFlag = s.ProductDetailStockAvailableFlag,
                ProductType = s.ProductType,
                ProductDetailSKUCode = s.ProductDetailSKUCode
            }).ToList();
        }
        /// <summary>
        /// This is an iterator, so no row is read until it is enumerated, and each step advances
        /// the shared reader. It must be enumerated once, while the connection is still open. A
        /// missing column name makes the reader's indexer throw IndexOutOfRangeException.
        /// </summary>
        public IEnumerable<Management.TradePlaceRequestedProductItems> MapProductItems(SqlDataReader rdr)
        {

            while (rdr.Read())
            {
                yield return new Management.TradePlaceRequestedProductItems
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
                    RequestedQuantity = rdr["RequestedQuantity"].GetValueOrDefault<int>(),
                    SellerCode = rdr["SellerCode"].GetValueOrDefault<string>(),
                };
            }
        }
        /// <summary>
        /// Returns null for a null account. When TradeDefaultUserId is positive, that user is
        /// looked up by id. If the id is 0 or negative, or no user matches, the first entry of
        /// account.Users is used instead, and the result is null if that collection is empty.
        /// Example: TradeDefaultUserId = 0 with users [7, 9] returns user 7.
        /// </summary>
        public NORDEMEX.eCommerce.Domain.Entities.User GetUser(Account account)
        {
            NORDEMEX.eCommerce.Domain.Entities.User user = null;
            if (account == null)
                return null;
            if (account.TradeDefaultUserId > 0)
            {
                user = userRepository.Query.Where(s => s.Id == account.TradeDefaultUserId).FirstOrDefault();
            }
            if(user == null)
            {
                user = account.Users.FirstOrDefault();
            }
            return user;
        }
        /// <summary>
        /// Returns whichever row the query yields first, with no ordering applied, or null if the
        /// table is empty.
        /// </summary>
        public NORDEMEX.eCommerce.Domain.Entities.CompanyDetail GetCompanyDetail()
        {
            return companyDetailRepository.Query.FirstOrDefault();
        }
        /// <summary>
        /// Same pattern as GetCompanyDetail: the first row if there is one, otherwise null.
        /// </summary>
        public NORDEMEX.eCommerce.Domain.Entities.ECommerceControl GetECommerceControl()
        {
            return eCommerceControlRepository.Query.FirstOrDefault();
        }
        /// <summary>
        /// Returns an empty list, not null, when no account has a TradeplaceBrandId above 0.
        /// </summary>
        public List<Account> GetMFStockPushAccounts()
        {
            List<Account> accounts = null;            
            accounts = accountRepository.Query.Where(a=>a.TradeplaceBrandId > 0).ToList();
            return accounts;
        }    
        /// <summary>
        /// Serializes the data given into an XML string.
        /// </summary>
        public string SerializeObject(object value, Type type)
        {
            using (var ms = new MemoryStream())
            {
                // The declaration is omitted because Consts.Version is written raw below.
                // UTF8Encoding(false) writes no byte-order mark, so the returned string does not
                // start with a BOM character.
                var settings = new XmlWriterSettings
                {
                    OmitXmlDeclaration = true,
                    Encoding = new UTF8Encoding(false),
                    NamespaceHandling = NamespaceHandling.OmitDuplicates
                };

                using (XmlWriter xmlWriter = XmlWriter.Create(ms, settings))
                {
                    if (!string.IsNullOrEmpty(doctypeDeclaration))
                    {
                        xmlWriter.WriteRaw(doctypeDeclaration);
                    }
                 
                    // WriteRaw emits this text unchecked, so the writer does not validate its
                    // content.
                    xmlWriter.WriteRaw(Consts.Version + Consts.SuccessMessageDocType);
                    var ns = new XmlSerializerNamespaces();
                    // Mapping the empty prefix to Consts.NameSpace makes it the default namespace
                    // of the serialized root. Supplying explicit namespaces also stops
                    // XmlSerializer from adding its own xsi and xsd declarations.
                    ns.Add("", Consts.NameSpace);
                    var xmlSerializer = new XmlSerializer(type);
                    xmlSerializer.Serialize(xmlWriter, value, ns);
                    return Encoding.UTF8.GetString(ms.ToArray());
                }
            }
        }

        /// <summary>
        /// Only GenericItems of the result is filled. VisibilityGroup is passed as a bit, worked
        /// out by ManagementBase from system configuration, and CommandTimeout 0 lets the procedure
        /// run with no time limit.
        /// </summary>
        public MFStockSearchResult GetProductsDetail(int accountId, string boSystemId, int brandId)
        {
            MFStockSearchResult result = new MFStockSearchResult();
            using (var cnn = Connection.CreateSqlConnection(eCommerceConnectionString))
            {
                try
                {
                    using (SqlCommand cmd = cnn.CreateCommand())
                    {
                        cmd.CommandText = "[dbo].[TradePlace_GetProductsDetails]";
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandTimeout = 0;
                        cmd.Parameters.Add(new SqlParameter("@AccountId", System.Data.SqlDbType.Int) { Value = accountId });
                        cmd.Parameters.Add(new SqlParameter("@BrandId", System.Data.SqlDbType.Int) { Value = brandId });
                        // With a declared size of 10, longer BoSystemId values are truncated to 10
                        // characters when sent.
                        cmd.Parameters.Add(new SqlParameter("@BoSystemId", System.Data.SqlDbType.NVarChar,10) { Value = boSystemId });
                        cmd.Parameters.Add(new SqlParameter("@VisibilityGroup", System.Data.SqlDbType.Bit) { Value = managementBase.GetVisibilityGroup(systemConfigurationRepository) });
                        var rdr = cmd.ExecuteReader();                        
                        // ToList drains the lazy iterator here, before the connection is disposed;
                        // returning the iterator itself would leave nothing readable.
                        result.GenericItems = MapProductItems(rdr).ToList();
                        return result;
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // Runs on both return and throw; the enclosing using disposes the connection
                    // again in either case.
                    if (cnn.State == System.Data.ConnectionState.Open) cnn.Dispose();
                }

            }
        }

        /// <summary>
        /// The system id is compared in lower case, so "SAPB1V1" also selects the BO code; any
        /// other id selects the SKU code. A comma is always appended, e.g. SKU "A1" gives "A1,". A
        /// null BOSystemId throws NullReferenceException.
        /// </summary>
        private string GetProductCode(string productDetailSKUCode, string productBOCode, string BOSystemId)
        {
            var productCode = "";
            if (BOSystemId.ToLower() == "sapb1v1")
                productCode = productBOCode + ",";
            else
                productCode = productDetailSKUCode + ",";
            return productCode;
        }

        /// <summary>
        /// Collects the default user for the account, the first e-commerce control row, the first
        /// company detail row and the ERP credentials. These go to StockHelper.GetFreeStockByString
        /// along with the product details, settings and labels, an empty language list, "en",
        /// false, the company's warehouse code and 0. Without a company detail row, reading
        /// WarehouseCode throws NullReferenceException.
        /// </summary>
        public List<StockDetail> GetStockDetails(List<ProductDetail> productDetails, List<TradePlaceRequestedProductItems> tradePlaceRequestedProductItems, StockSettings stockSettings, List<CustomStockLabel> customStockLabels, Account account)
        {
            User defaultUser = GetUser(account);
            ECommerceControl eCommerceControl = GetECommerceControl();
            CompanyDetail companyDetail = GetCompanyDetail();
            List<StockDetail> stockDetails = new List<StockDetail>();
            ERPCredentials eRPCredentials = managementBase.ERPCredentials;
            stockDetails = StockHelper.GetFreeStockByString(eRPCredentials, stockSettings, eCommerceControl, productDetails, defaultUser, customStockLabels,
                              new List<LanguageDescription>(), "en", false, companyDetail.WarehouseCode, 0
                              );
            return stockDetails;
        }
    }
}
