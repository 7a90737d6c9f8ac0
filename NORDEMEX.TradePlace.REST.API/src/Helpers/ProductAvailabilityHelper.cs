/*
 * Answers a trading partner's product availability request. It resolves the customer account, runs
 * a stored procedure for the requested materials, asks StockHelper for free stock and builds the
 * reply message line by line. The constructor loads the stock settings, custom stock labels,
 * eCommerce control and company detail once per instance, and the later methods read them. The
 * controller calls ValidateAccount, then GetInitialResponse, then GetProductAvailabilityLines, and
 * error lines and result lines go into the same reply line item container. GetAccount, GetUser,
 * MapProductItems, the connection string and managementBase come from the base class.
 */
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.TradePlace.REST.API.Models;
using System;
using NORDEMEX.TradePlace.REST.API.Models.ProductAvailability;
using NORDEMEX.TradePlace.REST.API.Models.ProductAvailabilityReply;
using NORDEMEX.TradePlace.REST.API.Models.ProductAvailabilityRequest;
using System.Data;
using System.Data.SqlClient;
using NORDEMEX.eCommerce.Domain;
using System.Collections.Generic;
using Material = NORDEMEX.TradePlace.REST.API.Models.ProductAvailabilityReply.Material;
using System.Linq;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.Management;

namespace NORDEMEX.TradePlace.REST.API.Helpers
{
    
    public class ProductAvailabilityHelper : BaseHelper
    {
        /// <summary>
        /// Created in the constructor on a new NORDEMEXDbContext, which it shares with
        /// companyDetailRepository. It is used only there, to load eCommerceControl.
        /// </summary>
        private IECommerceControlRepository eCommerceControlRepository;       
        private ICompanyDetailRepository companyDetailRepository;
        /// <summary>
        /// Built on the base class's dbContext, not on the context the two repositories above use.
        /// </summary>
        public IWareHouseRepository wareHouseRepository { get; set; }
        /// <summary>
        /// Both the stock settings and the custom labels are loaded through managementBase from the
        /// system configuration repository during construction. GetStockDetails passes them on to
        /// StockHelper. The list initializer on customStockLabels is replaced by that load.
        /// </summary>
        private StockSettings stockSettings;
        private List<CustomStockLabel> customStockLabels = new List<CustomStockLabel>();
        /// <summary>
        /// Loaded once in the constructor. GetStockDetails reads its WarehouseCode, so it must be
        /// non-null by then.
        /// </summary>
        private CompanyDetail companyDetail = null;
        /// <summary>
        /// Set only in GetProductAvailabilityLines, and only when an account is given. It is then
        /// passed to the stock lookup.
        /// </summary>
        private User user = null;
        /// <summary>
        /// The incoming message, which may be null. The constructor overwrites this initializer, so
        /// every method sees the caller's value.
        /// </summary>
        private readonly Models.ProductAvailabilityRequest.TradeplaceMessage Request = new Models.ProductAvailabilityRequest.TradeplaceMessage();
        private ECommerceControl eCommerceControl = null;


        /// <summary>
        /// The repositories are created before GetECommerceControl and GetCompanyDetail, which use
        /// them. Nothing here reads the request, so a null request is accepted.
        /// </summary>
        public ProductAvailabilityHelper(Models.ProductAvailabilityRequest.TradeplaceMessage request)
        {
            NORDEMEX.eCommerce.Repositories.EntityFramework.NORDEMEXDbContext ecomNORDEMEXDbContext = new NORDEMEX.eCommerce.Repositories.EntityFramework.NORDEMEXDbContext();
            wareHouseRepository = new WareHouseRepository(dbContext);
            Request = request;
            stockSettings = managementBase.GetStockSettings(systemConfigurationRepository);
            eCommerceControlRepository = new ECommerceControlRepository(ecomNORDEMEXDbContext);            
            companyDetailRepository = new CompanyDetailRepository(ecomNORDEMEXDbContext);
            eCommerceControl = GetECommerceControl(eCommerceControlRepository);
            companyDetail = GetCompanyDetail(companyDetailRepository);
            customStockLabels = managementBase.GetCustomStockLabels(systemConfigurationRepository);
        }

        /// <summary>
        /// With no request, this returns a new empty Account and adds no line. Otherwise it returns
        /// GetAccount's result for the header's qualifier and code, which is null for an unknown
        /// customer. The header's CustomerCode is read without null checks.
        /// </summary>
        public NORDEMEX.eCommerce.Domain.Entities.Account ValidateAccount(ProductAvailabilityReplyLineItems productAvailabilityReplyLineItems)
        {
            NORDEMEX.eCommerce.Domain.Entities.Account account = new NORDEMEX.eCommerce.Domain.Entities.Account();
            if (Request != null)
            {
                account = GetAccount(Request.BusinessMessage.ProductAvailabilityRequest.ProductAvailabilityRequestHeader.CustomerCode.CustomerCodeQualifier, Request.BusinessMessage.ProductAvailabilityRequest.ProductAvailabilityRequestHeader.CustomerCode.Text);
                if (account == null)
                {
                    // The comparison is exact and case-sensitive. Only "GLN" gets the GLN-specific
                    // error, which also receives the whole request. Any other qualifier, including
                    // "gln", gets the generic CustomerNotExist line.
                    if (Request.BusinessMessage.ProductAvailabilityRequest.ProductAvailabilityRequestHeader.CustomerCode.CustomerCodeQualifier == "GLN")
                        productAvailabilityReplyLineItems.WithProductAvailabilityReplyLineItem(ProductAvailabilityErrorCode.GLNCustomerNotExist(Request.BusinessMessage.ProductAvailabilityRequest.ProductAvailabilityRequestHeader.CustomerCode.Text, Request));
                    else
                        productAvailabilityReplyLineItems.WithProductAvailabilityReplyLineItem(ProductAvailabilityErrorCode.CustomerNotExist(Request.BusinessMessage.ProductAvailabilityRequest.ProductAvailabilityRequestHeader.CustomerCode.Text));
                }
            }
            return account;
        }

        /// <summary>
        /// Builds the reply skeleton with the success message type and the given line item
        /// container. The controller later switches the type to error when any line carries an
        /// error status.
        /// </summary>
        public Models.ProductAvailabilityReply.TradeplaceMessage GetInitialResponse(ProductAvailabilityReplyLineItems productAvailabilityReplyLineItems)
        {
            // With no request (an empty body) the reply is built from an empty message.
            Models.ProductAvailabilityRequest.TradeplaceMessage Request = this.Request ?? new Models.ProductAvailabilityRequest.TradeplaceMessage();
            // The processing-date parts become two-digit strings. For 9:05:03 on the 7th of March
            // this gives Hour "09", Minute "05", Second "03", Day "07" and Month "03", while Year
            // stays a number.
            ProductAvailabilityReply productAvailabilityReply = new ProductAvailabilityReply()
            {
                ProductAvailabilityReplyHeader = new ProductAvailabilityReplyHeader()
                {
                    MessageType = Constants.SuccessMessageType,
                    InquiryProcessingDate = new Models.ProductAvailabilityReply.DateCreation()
                    {
                        Day = DateTime.Now.Day.ToString("00"),
                        Hour = DateTime.Now.Hour.ToString("00"),
                        Minute = DateTime.Now.Minute.ToString("00"),
                        Second = DateTime.Now.Second.ToString("00"),
                        Month = DateTime.Now.Month.ToString("00"),
                        Year = DateTime.Now.Year
                    },
                },
                ProductAvailabilityReplyLineItems = productAvailabilityReplyLineItems,
            };
            // The requested delivery date is copied only when every level from BusinessMessage
            // down is present. It carries the day, month and year but no time.
            if (Request.BusinessMessage != null && Request.BusinessMessage.ProductAvailabilityRequest != null
                && Request.BusinessMessage.ProductAvailabilityRequest.ProductAvailabilityRequestHeader != null && Request.BusinessMessage.ProductAvailabilityRequest.ProductAvailabilityRequestHeader.RequestedDeliveryDate != null)
            {
                productAvailabilityReply.ProductAvailabilityReplyHeader.RequestedDeliveryDate = new Models.ProductAvailabilityReply.DateCreation1()
                {
                    Day = Request.BusinessMessage.ProductAvailabilityRequest.ProductAvailabilityRequestHeader.RequestedDeliveryDate.Day.ToString("00"),
                    Year = Request.BusinessMessage.ProductAvailabilityRequest.ProductAvailabilityRequestHeader.RequestedDeliveryDate.Year,
                    Month = Request.BusinessMessage.ProductAvailabilityRequest.ProductAvailabilityRequestHeader.RequestedDeliveryDate.Month.ToString("00"),
                };
            }
            // The two version strings and the document classification are the same for every
            // reply.
            Models.ProductAvailabilityReply.TransportEnvelope transportEnvelope = new Models.ProductAvailabilityReply.TransportEnvelope()
            {
                TradeplaceMessageVersion = "2.0.0",
                TradeplaceTransportVersion = "1.0.0",
                DocumentClassification = "ProductAvailabilityReply"
            };

            if (Request.TransportEnvelope != null)
            {
                transportEnvelope.UniqueTransportID = Request.TransportEnvelope.UniqueTransportID;
                transportEnvelope.TransportCount = Request.TransportEnvelope.TransportCount;
                transportEnvelope.ReplyTo = Request.TransportEnvelope.ReplyTo;
                if (Request.TransportEnvelope.Routing != null)
                {
                    // Routing is reversed. The request's sender becomes the reply's recipient, and
                    // the request's recipient becomes both sender and forwarder: a request from A
                    // to B produces a reply from B to A, forwarded by B.
                    transportEnvelope.Routing = new Models.ProductAvailabilityReply.Routing()
                    {
                        To = Request.TransportEnvelope.Routing.From,
                        From = Request.TransportEnvelope.Routing.To,
                        Forwarder = Request.TransportEnvelope.Routing.To,
                    };
                }
                // CreationDate and ReplyBy are taken from the request rather than the current
                // time. They are padded the same way as the processing date.
                if (Request.TransportEnvelope.CreationDate != null)
                {
                    transportEnvelope.CreationDate = new Models.ProductAvailabilityReply.DateCreation()
                    {
                        Day = Request.TransportEnvelope.CreationDate.Day.ToString("00"),
                        Hour = Request.TransportEnvelope.CreationDate.Hour.ToString("00"),
                        Minute = Request.TransportEnvelope.CreationDate.Minute.ToString("00"),
                        Second = Request.TransportEnvelope.CreationDate.Second.ToString("00"),
                        Month = Request.TransportEnvelope.CreationDate.Month.ToString("00"),
                        Year = Request.TransportEnvelope.CreationDate.Year,
                    };
                }
                if (Request.TransportEnvelope.ReplyBy != null)
                {
                    transportEnvelope.ReplyBy = new Models.ProductAvailabilityReply.DateCreation()
                    {
                        Day = Request.TransportEnvelope.ReplyBy.Day.ToString("00"),
                        Hour = Request.TransportEnvelope.ReplyBy.Hour.ToString("00"),
                        Minute = Request.TransportEnvelope.ReplyBy.Minute.ToString("00"),
                        Second = Request.TransportEnvelope.ReplyBy.Second.ToString("00"),
                        Month = Request.TransportEnvelope.ReplyBy.Month.ToString("00"),
                        Year = Request.TransportEnvelope.ReplyBy.Year,
                    };
                }
            }
            // ProductionMode is copied from the request. When there is no request, it keeps the
            // empty message's default.
            return new Models.ProductAvailabilityReply.TradeplaceMessage()
            {
                ProductionMode = Request.ProductionMode,
                Xmlns = Constants.NameSpace,
                TransportEnvelope = transportEnvelope,
                BusinessMessage = new Models.ProductAvailabilityReply.BusinessMessage
                {
                    ProductAvailabilityReply = productAvailabilityReply,
                },
            };
        }

        /// <summary>
        /// Needs the request's BusinessMessage, its availability request and the header. It sends
        /// the header fields together with every requested line as a table-valued parameter, and
        /// returns the result rows mapped to GenericItems.
        /// </summary>
        public MFStockSearchResult GetProductsAvailability()
        {
            ProductAvailabilityRequest productAvailabilityRequest = Request.BusinessMessage.ProductAvailabilityRequest;
            MFStockSearchResult result = new MFStockSearchResult();
            using (SqlConnection SqlConnection = Connection.CreateSqlConnection(eCommerceConnectionString))
            {
                try
                {
                    using (SqlCommand SqlCommand = SqlConnection.CreateCommand())
                    {     
                        SqlCommand.CommandText = "[dbo].[TradePlace_GetProductsAvailability]";
                        SqlCommand.CommandType = CommandType.StoredProcedure;
                        // A timeout of 0 lets the command run without any time limit.
                        SqlCommand.CommandTimeout = 0;
                       
                        // Sizes are in characters: 20 for the customer code, 3 each for the
                        // qualifier, country and language, and 30 for the seller code.
                        SqlCommand.Parameters.Add(new SqlParameter("@CustomerCode", SqlDbType.NVarChar, 20) { Value = productAvailabilityRequest.ProductAvailabilityRequestHeader.CustomerCode.Text });
                        SqlCommand.Parameters.Add(new SqlParameter("@OEMOrGLN", SqlDbType.NVarChar, 3) { Value = productAvailabilityRequest.ProductAvailabilityRequestHeader.CustomerCode.CustomerCodeQualifier });
                        SqlCommand.Parameters.Add(new SqlParameter("@CountryCode", SqlDbType.NVarChar, 3) { Value = productAvailabilityRequest.ProductAvailabilityRequestHeader.CountryCode });
                        SqlCommand.Parameters.Add(new SqlParameter("@LanguageCode", SqlDbType.NVarChar, 3) { Value = productAvailabilityRequest.ProductAvailabilityRequestHeader.LanguageCode });
                        SqlCommand.Parameters.Add(new SqlParameter("@SellerCode", SqlDbType.NVarChar, 30) { Value = productAvailabilityRequest.ProductAvailabilityRequestHeader.SellerCode });

                        // Table-valued parameter columns are matched by position, so the column
                        // order in GetProductFilters must match the dbo.TradePlaceProductId type.
                        DataTable productIds = GetProductFilters();
                        SqlParameter sqlParameter = SqlCommand.Parameters.AddWithValue("@TradePlaceProductId", productIds);
                        sqlParameter.SqlDbType = SqlDbType.Structured;
                        sqlParameter.TypeName = "dbo.TradePlaceProductId";
                        SqlDataReader reader = SqlCommand.ExecuteReader();
                        // ToList reads every row here, inside the using blocks, so all mapping
                        // finishes before the command and connection are closed.
                        result.GenericItems = MapProductItems(reader).ToList();
                        return result;
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (SqlConnection.State == ConnectionState.Open)
                        SqlConnection.Dispose();
                }
            }
        }

        /// <summary>
        /// Adds lines to the container already held by the response. Each requested material that
        /// the procedure did not return may get a not-found line. Each returned item then gets
        /// either a confirmation line or a not-found line.
        /// </summary>
        public void GetProductAvailabilityLines(Models.ProductAvailabilityReply.TradeplaceMessage response, NORDEMEX.eCommerce.Domain.Entities.Account account)
        {
            ProductAvailabilityReplyLineItems productAvailabilityReplyLineItems = response.BusinessMessage.ProductAvailabilityReply.ProductAvailabilityReplyLineItems;
            MFStockSearchResult searchResult = GetProductsAvailability();
            if (account != null)
            {
                // With a null account, user keeps its earlier value, which is null on a new
                // helper.
                user = GetUser(account);
            }
            // The not-found check runs only when fewer items came back than were requested, and it
            // compares the material text only. For 3 requested lines and 2 returned, each
            // requested material that is missing from the results gets a ProductNotExist line with
            // its qualifier and quantity.
            if (Request.BusinessMessage.ProductAvailabilityRequest.ProductAvailabilityRequestLineItems.Count() > searchResult.GenericItems.Count())
            {
                List<ProductAvailabilityRequestLineItem> requestProducts = Request.BusinessMessage.ProductAvailabilityRequest.ProductAvailabilityRequestLineItems.ToList();
                List<TradePlaceRequestedProductItems> responseProducts = searchResult.GenericItems.ToList();
                List<ProductAvailabilityRequestLineItem> mismatchedProducts = requestProducts.Where(requestItem => !responseProducts.Any(responseItem => responseItem.Material == requestItem.Material.Text)).ToList();
                if (mismatchedProducts.Any())
                {
                    foreach (ProductAvailabilityRequestLineItem item in mismatchedProducts)
                        productAvailabilityReplyLineItems.WithProductAvailabilityReplyLineItem(ProductAvailabilityErrorCode.ProductNotExist(item.Material.Text, item.Material.MaterialQualifier, item.Quantity));
                }
            }
            if (searchResult.GenericItems.Any())
            {
                // Product details and stock are fetched once for all returned items and then
                // matched item by item.
                List<NORDEMEX.eCommerce.Domain.Entities.ProductDetail> productDetails = MapProductDetailToEntity(searchResult.GenericItems.ToList());
                List<StockDetail> stockDetails = GetStockDetails(productDetails, searchResult.GenericItems.ToList(), user);
                foreach (TradePlaceRequestedProductItems productData in searchResult.GenericItems)
                {
                    int confirmedQuantity = 0;
                    // Stock is matched on ProductDetailId. When several stock entries share an id,
                    // the first one is used.
                    StockDetail stock = stockDetails.Where(x => x.ProductId == productData.ProductDetailId).FirstOrDefault();

                    if (stock != null)
                    {
                        // The confirmed quantity is the smaller of the stock, cast to int, and the
                        // requested quantity: with 15 in stock and 10 requested, 10 is confirmed;
                        // with 7 in stock, 7 is confirmed. Round-tripping through ToString and
                        // int.TryParse leaves the same whole number.
                        int.TryParse(((stock.StockQuantity >= productData.RequestedQuantity) ? productData.RequestedQuantity : (int)stock.StockQuantity).ToString(), out confirmedQuantity);
                        // The estimated date comes from the stock entry's EstimatedDeliveryDate,
                        // with day and month as two-digit strings.
                        ProductAvailabilityReplyLineItem productAvailabilityReplyLineItem = new ProductAvailabilityReplyLineItem()
                        {
                            ConfirmationSchedule = new ConfirmationSchedule()
                            {
                                ConfirmedQuantity = confirmedQuantity,
                                EstimatedDate = new Models.ProductAvailabilityReply.DateCreation1()
                                {
                                    Day = stock.EstimatedDeliveryDate.Day.ToString("00"),
                                    Month = stock.EstimatedDeliveryDate.Month.ToString("00"),
                                    Year = stock.EstimatedDeliveryDate.Year,
                                },

                            },
                            Material = new Material()
                            {
                                MaterialQualifier = productData.MaterialQualifier,
                                Value = productData.Material,
                            },
                            QuantityRequested = productData.RequestedQuantity,
                        };
                        productAvailabilityReplyLineItems.WithProductAvailabilityReplyLineItem(productAvailabilityReplyLineItem);
                    }
                    else
                        productAvailabilityReplyLineItems.WithProductAvailabilityReplyLineItem(ProductAvailabilityErrorCode.ProductNotExist(productData.Material, productData.MaterialQualifier, productData.RequestedQuantity));

                    // After each item the list is rebuilt with Distinct, using the line item
                    // type's own equality. This also covers error lines added before the loop.
                    productAvailabilityReplyLineItems.ProductAvailabilityReplyLineItem = productAvailabilityReplyLineItems.ProductAvailabilityReplyLineItem.Distinct().ToList();
                }
            }

        }

        /// <summary>
        /// Adds one row per request line, in request order. An empty line list gives an empty table
        /// that still has its three columns.
        /// </summary>
        public DataTable GetProductFilters()
        {
            DataTable productIds = new DataTable();
            productIds.Columns.Add("Material", typeof(string));
            productIds.Columns.Add("MaterialQualifier", typeof(string));
            productIds.Columns.Add("RequestedQuantity", typeof(int));
            foreach (ProductAvailabilityRequestLineItem productAvailabilityRequestLineItem in Request.BusinessMessage.ProductAvailabilityRequest.ProductAvailabilityRequestLineItems)
            {
                productIds.Rows.Add(new object[]
                {
                    productAvailabilityRequestLineItem.Material.Text,
                    productAvailabilityRequestLineItem.Material.MaterialQualifier,
                    productAvailabilityRequestLineItem.Quantity
                });
            }
            return productIds;
        }

        private string GetProductCode(string productDetailSKUCode, string productBOCode, string BOSystemId)
        {
            string BOProductCode = string.Empty;
            if (BOSystemId.ToLower() == "sapb1v1")
                BOProductCode = productBOCode + "," ;
            else
                BOProductCode = productDetailSKUCode + ",";
            return BOProductCode;
        }

        /// <summary>
        /// Passes StockHelper.GetFreeStockByString the ERP credentials from managementBase, the
        /// loaded settings, control and labels, the user (possibly null), an empty language
        /// description list, "en", false and the company's warehouse code. Its result replaces the
        /// empty list created first.
        /// </summary>
        public List<StockDetail> GetStockDetails(List<NORDEMEX.eCommerce.Domain.Entities.ProductDetail> productDetails, List<TradePlaceRequestedProductItems> tradePlaceRequestedProductItems, User user)
        {
            List<StockDetail> stockDetails = new List<StockDetail>();
            ERPCredentials eRPCredentials = managementBase.ERPCredentials;
            stockDetails = StockHelper.GetFreeStockByString(eRPCredentials, stockSettings, eCommerceControl, productDetails, user, customStockLabels, new List<LanguageDescription>(), "en", false, companyDetail.WarehouseCode);
           return stockDetails;

        }


    }
}
