/*
 * Turns a Tradeplace order placement request into a reply message and, when the customer is known,
 * into a stored order. The constructor keeps the request; SendPurchaseOrder then resolves the
 * account and user from the header's customer code, asks CreateOrder for an order history header,
 * re-reads and flags that header, and maps the request lines onto the reply. A missing account or
 * a thrown exception is written into the reply header, with empty line items, instead of reaching
 * the caller. Each call that gets past reading the request ends by marking the reply as an error
 * if its header or any line carries one, then logs request and reply through InsertDataExchange.
 */
namespace NORDEMEX.TradePlace.REST.API.Helpers
{
    #region Using Directives

    using NORDEMEX.Common.Repositories;
    using NORDEMEX.eCommerce.Domain;
    using NORDEMEX.eCommerce.Domain.Entities;
    using NORDEMEX.eCommerce.Repositories;
    using NORDEMEX.eCommerce.Repositories.EntityFramework;
    using NORDEMEX.eCommerce.ShippingApi;
    using NORDEMEX.TradePlace.REST.API.Models;
    using NORDEMEX.TradePlace.REST.API.Models.OrderPlacement;
    using OrderPlacementReply = NORDEMEX.TradePlace.REST.API.Models.OrderPlacementReply;
    using OrderPlacementRequest = NORDEMEX.TradePlace.REST.API.Models.OrderPlacementRequest;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    #endregion Using Directives

    /// <summary>
    /// Order Placement Helper
    /// </summary>
    public partial class OrderPlacementHelper : BaseHelper
    {

        #region Private Variables

        private IBomBuildRepository bomBuildRepository;

        private IUserOrderBasketHeaderRepository userOrderBasketHeaderRepository;
        private IUserOrderBasketLineRepository userOrderBasketLineRepository;

        private IUserOrderHistoryHeaderRepository userOrderHistoryHeaderRepository;
        private IUserOrderHistoryLineRepository userOrderHistoryLineRepository;

        private IUserAddressRepository userAddressRepository;

        private IPaymentProfileBOLineRepository paymentProfileBOLineRepository;

        private ICustomerTypeLinkRepository customerTypeLinkRepository;
        private ICountryRepository countryRepository;
        private IPostCodeDelDayRepository postCodeDelDayRepository;
        private IECommerceControlRepository eCommerceControlRepository;
        private CurrencyRatesRepository currencyRatesRepository;
        private CarrierAssignmentRuleRepository carrierAssignmentRuleRepository;

        private DeliveryChargeRepository deliveryChargeRepository;
        private PostCodeGroupLineRepository postCodeGroupLineRepository;

        private IPackagingGroupRepository packagingGroupRepository;
        private IServiceConfigurationRepository serviceConfigurationRepository;
        private IDataExchangeRepository dataExchangeRepository;
        private ICompanyDetailRepository companyDetailRepository;
        private IDeliveryWeekendHolidayRepository deliveryWeekendHolidayRepository;
        private IOrderSeriesRepository orderSeriesRepository;
        private IAllServiceRepository allServiceRepository;
        private IWareHouseRepository wareHouseRepository;
        private AlternativeAddressFeature AlternativeAddressFeature;
        private ShippingWarehouseCalculation ShippingWarehouseCalculation;
        private ApiAvalaraConfiguration AvalaraConfiguration;
        private CompanyDetail companyDetail = null;
        private OrderWarehouseCalculation orderWarehouseCalculation;
        private StockSettings stockSettings;
        private NORDEMEXWebServiceUrls NORDEMEXWebServiceUrls;
        private ECommerceControl eCommerceControl = null;
        /// <summary>
        /// Stays null until SendPurchaseOrder sets it from the account found for the request's
        /// customer code.
        /// </summary>
        private User user = null;
        private ERPCredentials ERPCredentials = new ERPCredentials();
        private OrderConfiguration OrderConfiguration = null;
        private ShippingSettingsConfiguration ShippingSettingsConfiguration = null;
        private List<ApiVatCode> VatCodes = new List<ApiVatCode>();
        private List<CustomStockLabel> customStockLabels = new List<CustomStockLabel>();
        private List<LanguageDescription> languageDescriptions = new List<LanguageDescription>();
        private string freeDeliveryContent = "Free Delivery";

        #endregion Private Variables

        /// <summary>
        /// Starts as an empty message and is replaced by the constructor's argument;
        /// SendPurchaseOrder reads the header and line items from it.
        /// </summary>
        private OrderPlacementRequest.TradeplaceMessage Request = new OrderPlacementRequest.TradeplaceMessage();
        public OrderPlacementHelper(OrderPlacementRequest.TradeplaceMessage request)
        {
            // Built on this helper's own dbContext, unlike the history header repository, which
            // SendPurchaseOrder creates later on a separate context.
            this.orderSeriesRepository = new OrderSeriesRepository(this.dbContext);
            this.Request = request;
        }


        /// <summary>
        /// Send Purchase Order
        /// </summary>
        public OrderPlacementReply.TradeplaceMessage SendPurchaseOrder()
        {
            OrderPlacementRequest.OrderPlacementRequestHeader PHeader = this.Request.BusinessMessage.OrderPlacementRequest.OrderPlacementRequestHeader;
            OrderPlacementRequest.OrderPlacementRequestLineItem[] Lines = this.Request.BusinessMessage.OrderPlacementRequest.OrderPlacementRequestLineItems;
            // Stays 0 unless an order header is created and re-read; InsertDataExchange receives
            // it, so a failed request is logged with 0 instead of an order id.
            int dataExchangeId = 0;
            // The reply starts as a success; later steps only add errors to it, and the finally
            // block sets the final message type.
            OrderPlacementReply.OrderPlacementReply TradeplaceMessageRP = new OrderPlacementReply.OrderPlacementReply() { OrderPlacementReplyHeader = new OrderPlacementReply.OrderPlacementReplyHeader() { MessageType = Constants.SuccessMessageType } };

            // This envelope is what the method returns and logs, whichever path is taken.
            OrderPlacementReply.TradeplaceMessage tradeplaceMessage = this.GetInitialResponse(TradeplaceMessageRP);
            try
            {
                bool next = true;
                // The customer is looked up by both the code qualifier and the code text from the
                // request header.
                var account = this.GetAccount(PHeader.CustomerCode.CustomerCodeQualifier, PHeader.CustomerCode.Text.ToString());
                if (account == null)
                {
                    next = false;
                    TradeplaceMessageRP.OrderPlacementReplyHeader.WithHeaderError(OrderPlacementErrorCode.CustomerNotExist(Request.BusinessMessage.OrderPlacementRequest.OrderPlacementRequestHeader.PurchaseOrderNumber, PHeader.CustomerCode.CustomerCodeQualifier));
                    // The reply still needs line items when no order is made, so they are built
                    // empty from the request lines.
                    BuildEmptyLineItem(Lines, TradeplaceMessageRP);
                }

                if (next)
                {
                    this.user = this.GetUser(account);
                    // CreateOrder gets the reply so it can record its own errors; a null header or
                    // an Id of 0 means no order, and the method goes straight to the finally
                    // block.
                    UserOrderHistoryHeaderDetail historyHeader = this.CreateOrder(this.user.Id, TradeplaceMessageRP);
                    if (historyHeader!=null && historyHeader.Id > 0)
                    {
                        // A fresh context is used, so the header re-read below is tracked by this
                        // repository and SaveChanges persists the flag change.
                        this.userOrderHistoryHeaderRepository = new UserOrderHistoryHeaderRepository(new NORDEMEXDbContext(true));
                        var historyHeaderDetail = this.userOrderHistoryHeaderRepository.Query.Where(x => x.Id == historyHeader.Id).FirstOrDefault();
                        if (tradeplaceMessage != null && historyHeaderDetail != null)
                        {
                            dataExchangeId = historyHeader.Id;
                            // The transfer flag is saved before the reply lines are mapped, so a
                            // later mapping exception still leaves the order flagged.
                            historyHeaderDetail.TransferFlag = "R";
                            this.userOrderHistoryHeaderRepository.SaveChanges();
                            if (tradeplaceMessage!=null && historyHeaderDetail != null)
                            {
                                // The created order's id is reported through the header message
                                // list.
                                TradeplaceMessageRP.OrderPlacementReplyHeader.WithHeaderError(OrderPlacementErrorCode.OrderCreated(historyHeaderDetail.Id));
                                this.MapOrderPlacementHeaderAndLines(tradeplaceMessage, Lines.ToList(), historyHeaderDetail, historyHeaderDetail.User);
                            }
                        }
                        
                    }
                    
                }
            }
            catch (Exception ex)
            {
                // Any exception becomes an internal error on the reply, with empty line items, so
                // the caller still gets a message to return.
                TradeplaceMessageRP.OrderPlacementReplyHeader.WithHeaderError(OrderPlacementErrorCode.InternalError(PHeader.PurchaseOrderNumber, ex));
                BuildEmptyLineItem(Lines, TradeplaceMessageRP);
            }
            finally
            {
                // Running in finally covers the success, missing account and exception paths
                // alike; lines without a LineStatus are ignored by this check.
                if (TradeplaceMessageRP.OrderPlacementReplyHeader.MessageType == "E" || TradeplaceMessageRP.OrderPlacementReplyLineItems.OrderPlacementReplyLineItem.Any(s=>s.LineStatus!=null && s.LineStatus.ErrorType == Constants.ErrorMessageType))
                {
                    tradeplaceMessage.BusinessMessage.OrderPlacementReply.OrderPlacementReplyHeader.MessageType = Constants.ErrorMessageType;
                }
                // Every outcome reaching this point is stored with its request, its reply and,
                // when an order was made, that order's id.
                this.InsertDataExchange("OrderPlacement", Request, tradeplaceMessage, Constants.ResponseMessageDocType, dataExchangeId);
            }
            return tradeplaceMessage;
        }
    }
}
