/*
 * Turns an incoming order-placement request into a stored order and builds the reply that goes
 * back to the sender. CreateOrder opens one database context and one transaction, builds every
 * repository on that context, and loads settings into fields. It then builds a basket for the
 * user, prices its lines and delivery, and commits only when the reply header carries a message
 * type other than "E". Most failure paths record a header error and answer with zeroed line items
 * through BuildEmptyLineItem. GetInitialResponse copies identifying fields from the same Request
 * into the reply header and transport envelope and wraps the reply in a message.
 */
using Newtonsoft.Json;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.ShippingApi.Models;
using NORDEMEX.TradePlace.REST.API.Models.OrderPlacement;
using NORDEMEX.TradePlace.REST.API.Models.OrderPlacement.PurchaseOrderModel;
using NORDEMEX.TradePlace.REST.API.Models.OrderPlacementReply;
using NORDEMEX.TradePlace.REST.API.Models.OrderPlacementRequest;
using NORDEMEX.Web;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;

namespace NORDEMEX.TradePlace.REST.API.Helpers
{
    public partial class OrderPlacementHelper : BaseHelper
    {
        /// <summary>
        /// Creates the order for UserId inside one transaction and writes any problems into
        /// orderPlacementReply. On success it returns the saved order history. Every other path
        /// returns a new, empty UserOrderHistoryHeaderDetail, so a caller learns why from the reply
        /// header, not from the return value.
        /// </summary>
        private UserOrderHistoryHeaderDetail CreateOrder(int UserId, OrderPlacementReply orderPlacementReply)
        {
            UserOrderHistoryHeaderDetail userOrderHistoryHeader = new UserOrderHistoryHeaderDetail();

            // The purchase order number is read once here so that every error code raised below
            // can quote it.
            int purchaseOrderNumber = Request.BusinessMessage.OrderPlacementRequest.OrderPlacementRequestHeader.PurchaseOrderNumber;
            OrderPlacementRequestLineItem[] orderPlacementRequestLineItems = Request.BusinessMessage.OrderPlacementRequest.OrderPlacementRequestLineItems;

            using (var db = new NORDEMEXDbContext())
            {
                // The transaction uses ReadUncommitted. Nothing written through this context is
                // committed unless the Commit near the end of the try block is reached.
                using (var dbContextTransaction = db.Database.BeginTransaction(IsolationLevel.ReadUncommitted))
                {
                    try
                    {
                        //Initiate Repositories
                        userRepository = new UserRepository(db);
                        // Like the user repository above, each repository is built on the same db,
                        // so its reads and writes belong to the transaction opened above.
                        bomBuildRepository = new BomBuildRepository(db);
                        userOrderBasketHeaderRepository = new UserOrderBasketHeaderRepository(db);
                        userOrderBasketLineRepository = new UserOrderBasketLineRepository(db);
                        userOrderHistoryHeaderRepository = new UserOrderHistoryHeaderRepository(db);
                        userOrderHistoryLineRepository = new UserOrderHistoryLineRepository(db);
                        userAddressRepository = new UserAddressRepository(db);
                        paymentProfileBOLineRepository = new PaymentProfileBOLineRepository(db);
                        productDetailRepository = new ProductDetailRepository(db);
                        customerTypeLinkRepository = new CustomerTypeLinkRepository(db);
                        systemConfigurationRepository = new SystemConfigurationRepository(db);
                        postCodeDelDayRepository = new PostCodeDelDayRepository(db);
                        countryRepository = new CountryRepository(db);
                        eCommerceControlRepository = new ECommerceControlRepository(db);
                        accountRepository = new AccountRepository(db);
                        currencyRatesRepository = new CurrencyRatesRepository(db);
                        carrierAssignmentRuleRepository = new CarrierAssignmentRuleRepository(db);
                        deliveryChargeRepository = new DeliveryChargeRepository(db);
                        postCodeGroupLineRepository = new PostCodeGroupLineRepository(db);
                        packagingGroupRepository = new PackagingGroupRepository(db);
                        serviceConfigurationRepository = new ServiceConfigurationRepository(db);
                        dataExchangeRepository = new DataExchangeRepository(db);
                        companyDetailRepository = new CompanyDetailRepository(db);
                        deliveryWeekendHolidayRepository = new DeliveryWeekendHolidayRepository(db);
                        orderSeriesRepository = new OrderSeriesRepository(db);
                        allServiceRepository = new AllServiceRepository(db);
                        wareHouseRepository = new WareHouseRepository(db);

                        // Control, company and configuration values are read through this
                        // transaction's repositories and stored in fields. This happens before any
                        // of the basket and delivery steps that follow.
                        eCommerceControl = GetECommerceControl(eCommerceControlRepository);
                        companyDetail = GetCompanyDetail(companyDetailRepository);
                        ERPCredentials = managementBase.ERPCredentials;
                        OrderConfiguration = managementBase.SetOrderConfiguration(systemConfigurationRepository);
                        ShippingSettingsConfiguration = managementBase.SetShippingSettingsConfiguration(systemConfigurationRepository);
                        AvalaraConfiguration = managementBase.SetAvalaraConfiguration(systemConfigurationRepository);
                        AlternativeAddressFeature = managementBase.SetAlternativeAddressFeature(systemConfigurationRepository);
                        orderWarehouseCalculation = managementBase.GetOrderWarehouseCalculation(systemConfigurationRepository, wareHouseRepository);
                        stockSettings = managementBase.GetStockSettings(systemConfigurationRepository);
                        VatCodes = managementBase.SetTaxRates(systemConfigurationRepository);
                        customStockLabels = managementBase.GetCustomStockLabels(systemConfigurationRepository);
                        NORDEMEXWebServiceUrls = managementBase.GetNORDEMEXWebServiceUrlsConfigurations();

                        // An unknown UserId leaves user null. The address query on the next line
                        // then reads user.Id and throws, and the catch below reports that as an
                        // internal error.
                        user = userRepository.Query.Where(x => x.Id == UserId).FirstOrDefault();

                        // The billing address is the user's address whose DeliveryCode is exactly
                        // "Default". The shipping address is chosen separately by
                        // UserShippingAddress.
                        var billing_Address = userAddressRepository.Query.Where(ua => ua.User.Id == user.Id && ua.DeliveryCode == "Default").FirstOrDefault();
                        var shipping_Address = UserShippingAddress(user);
                        // Both addresses are required. This branch returns before Commit is
                        // reached, so none of the transaction's work is committed.
                        if (billing_Address == null || shipping_Address == null)
                        {
                            orderPlacementReply.OrderPlacementReplyHeader
                                .WithHeaderError(OrderPlacementErrorCode.OtherError(purchaseOrderNumber, "Can not create order. You do not have default/shipping address."));
                            BuildEmptyLineItem(orderPlacementRequestLineItems, orderPlacementReply);
                            return new UserOrderHistoryHeaderDetail();
                        }


                        // A null basket ends the call with an explicit rollback. No header error
                        // is added at this point.
                        UserOrderBasketHeader basket = CreateOrderToBasketHeader(billing_Address.Id, shipping_Address, user);
                        if (basket == null)
                        {
                            dbContextTransaction.Rollback();
                            return new UserOrderHistoryHeaderDetail();
                        }

                        // Add product items to basket
                        AddItemsToBasketHeader(basket, user, orderPlacementRequestLineItems.ToList(), orderPlacementReply);
                        // Quantities to supply and warehouses are only updated when
                        // AddItemsToBasketHeader left at least one basket line.
                        if (basket.UserOrderBasketLines.Any())
                            UpdateQtyToSupplyAndWareHouse(basket, userOrderBasketLineRepository, wareHouseRepository);

                        // Main lines are those with OrderSubLineNo 0, ordered by OrderLineNo.
                        // Every other line is a sub line, ordered by its sub-line number. Both
                        // lists feed the totals below.
                        var orderLines = basket.UserOrderBasketLines.Where(uobl => uobl.OrderSubLineNo == 0).OrderBy(uobl => uobl.OrderLineNo).ToList();
                        var orderSubLines = basket.UserOrderBasketLines.Where(uobl => uobl.OrderSubLineNo != 0).OrderBy(uobl => uobl.OrderSubLineNo).ToList();
                        var basketCalc = CalculateToHistoryHeader(orderLines, orderSubLines);

                        basket.GoodsValue = basketCalc.TotalGoodsValues;
                        basket.VatValue = basketCalc.TotalVatValue;
                        // This total is provisional: goods plus VAT only. It is recomputed after
                        // delivery pricing with the delivery charge and other charges added, and
                        // any voucher is cleared.
                        basket.TotalValue = basketCalc.TotalGoodsValues + basketCalc.TotalVatValue;
                        basket.TotalWeight = basketCalc.TotalWeight;
                        basket.TotalVolume = basketCalc.TotalVolume;
                        basket.VoucherId = null;

                        #region Delivery Service 

                        string requestService = "";
                        AllService selectedDeliveryService = null;
                        // The delivery service is taken from the first request line item only;
                        // services on later lines are not read. An empty line-item array makes
                        // FirstOrDefault return null, and reading DeliveryService then throws into
                        // the catch.
                        if (!string.IsNullOrEmpty(orderPlacementRequestLineItems.ToList().FirstOrDefault().DeliveryService))
                        {
                            requestService = orderPlacementRequestLineItems.ToList().FirstOrDefault().DeliveryService;
                            // A service matches when its ServiceCode equals the requested code
                            // after trimming and lower-casing both sides. Services with an empty
                            // CarrierServiceCode or ServiceCode are never matched. For example, a
                            // requested "std " matches a stored " STD".
                            selectedDeliveryService = allServiceRepository.Query.Where(s => 
                            !string.IsNullOrEmpty(s.CarrierServiceCode) 
                            && !string.IsNullOrEmpty(s.ServiceCode)
                            && s.ServiceCode.ToLower().Trim() == requestService.ToLower().Trim()).FirstOrDefault();

                            // The error is recorded, but processing continues. Whether the order
                            // is saved is decided by the message-type check at the end.
                            if (selectedDeliveryService == null)
                            {
                                orderPlacementReply.OrderPlacementReplyHeader
                                    .WithHeaderError(OrderPlacementErrorCode.DeliveryServiceNotExist(purchaseOrderNumber));
                                BuildEmptyLineItem(orderPlacementRequestLineItems, orderPlacementReply);
                            }
                        }
                        else
                        {
                            orderPlacementReply.OrderPlacementReplyHeader
                                .WithHeaderError(OrderPlacementErrorCode.DeliveryServiceNotExist(purchaseOrderNumber));
                            BuildEmptyLineItem(orderPlacementRequestLineItems, orderPlacementReply);
                        }

                        #endregion delivery service

                        #region Delivery charges calculations

                        var deliverySurCharge = 0.0M;
                        var availableShippingRates = new List<LorviViaShippingRate>();

                        // The lookup below reads Country, UserPostCode, UserAdd1 and DeliveryCode
                        // from basket.DeliveryAddress. A basket without one therefore gets an
                        // address derived from the basket first.
                        if (basket.DeliveryAddress == null)
                        {
                            basket.DeliveryAddress = GetShippingFromAddress(basket);
                        }

                        // The services are checked against the user's delivery address, outside
                        // telesales. The shipping VAT rate (kept in deliverySurCharge) and the
                        // available shipping rates are filled in through the ref arguments.
                        var carriers = GetDeliveryServices(
                            basket,
                            basket.DeliveryAddress.Country,
                            basket.DeliveryAddress.UserPostCode,
                            eCommerceControl,
                            chkUserDeliveryAddress: true,
                            shippingVatRate: ref deliverySurCharge,
                            accountRepository: accountRepository,
                            currencyRatesRepository: currencyRatesRepository,
                            userOrderBasketLineRepository: userOrderBasketLineRepository,
                            deliveryChargeRepository: deliveryChargeRepository,
                            carrierAssignmentRuleRepository: carrierAssignmentRuleRepository,
                            postCodeGroupLineRepository: postCodeGroupLineRepository,
                            userOrderBasketHeaderRepository: userOrderBasketHeaderRepository,
                            packagingGroupRepository: packagingGroupRepository,
                            telesales: false,
                            deliveryServiceAddress: basket.DeliveryAddress,
                            avalaraDeliveryAddress: null,
                            shipToAddressLine1: basket.DeliveryAddress.UserAdd1,
                            deliveryCode: basket.DeliveryAddress.DeliveryCode,
                            LorviViaShippingRates: ref availableShippingRates,
                            isEstimateDeliveryOptions: false,
                            isCalApiRate: true);

                        // The model starts with the goods VAT returned by the carrier lookup. This
                        // value later becomes the basket's VatValue.
                        var model = new BasketLines
                        {
                            TotalVatValue = carriers.GoodsVat,
                        };

                        // With no carriers, an error is recorded and the code continues.
                        // availableDeliveryCharges is then empty, so no delivery charge can be
                        // selected below.
                        if (!carriers.deliveryServices.Any())
                        {
                            orderPlacementReply.OrderPlacementReplyHeader
                                .WithHeaderError(OrderPlacementErrorCode.DeliveryServiceNotExist(purchaseOrderNumber));
                            BuildEmptyLineItem(orderPlacementRequestLineItems, orderPlacementReply);
                        }


                        // For each offered service, the text before the first comma of its value
                        // is kept as a delivery-charge id. A value such as "17,x" yields "17", and
                        // a value with no comma is kept whole.
                        var availableDeliveryCharges = carriers.deliveryServices
                            .Select(s => s.Value.ToString().Split(',').FirstOrDefault()).ToArray();

                        DeliveryCharges selectedDeliveryCharge = null;
                        if (selectedDeliveryService != null)
                        {
                            // The chosen charge must be both attached to the requested service and
                            // offered for this address. The first such charge, compared by the
                            // text of its Id, is used.
                            selectedDeliveryCharge = selectedDeliveryService.DeliveryCharges.Where(s => availableDeliveryCharges.Any(k => k.ToString() == s.Id.ToString())).FirstOrDefault();
                        }

                        // A matched charge id goes onto the model. When none matches, the basket's
                        // own DeliveryChargeId is cleared instead.
                        if (selectedDeliveryCharge != null)
                        {
                            model.DeliveryChargeId = selectedDeliveryCharge.Id;
                        }
                        else
                            basket.DeliveryChargeId = null;

                        // The same shipping VAT rate, available rates and delivery address as in the
                        // carrier lookup are passed here, so the charge matches what was offered.
                        AssignDeliveryChargeValues(
                            model,
                            user,
                            basket,
                            carriers,
                            basket.DeliveryAddress.Country,
                            basket.DeliveryAddress.UserPostCode,
                            deliverySurCharge,
                            userOrderBasketLineRepository: userOrderBasketLineRepository,
                            currencyRatesRepository: currencyRatesRepository,
                            deliveryChargeRepository: deliveryChargeRepository,
                            postCodeGroupLineRepository: postCodeGroupLineRepository,
                            carrierAssignmentRuleRepository: carrierAssignmentRuleRepository,
                            userAddressRepository: userAddressRepository,
                            userOrderBasketHeaderRepository: userOrderBasketHeaderRepository,
                            LorviViaShippingRates: availableShippingRates,
                            deliveryCode: basket.DeliveryAddress.DeliveryCode,
                            basketPage: true);

                        // The valid holiday delivery dates are set on the calendar and are also
                        // passed separately to the date calculation.
                        var deliveryDateCalendar = new DeliveryDateCalendar();
                        var availableHolidayDeliveryDates = AddValidHolidayDeliveryDates();

                        deliveryDateCalendar.HolidayDates = availableHolidayDeliveryDates;

                        // Delivery dates are only calculated once a delivery service id has been
                        // set on the model by the steps above. The basket and calendar are passed
                        // by ref, so the helper can replace either of them.
                        if (model.DeliveryServiceId != null)
                        {
                            var checkoutDetails = new CheckOutDetails();

                            DeliveryDateCalculate(user, ref basket, eCommerceControl,
                                basket.DeliveryAddress.PostCode, basket.DeliveryAddress, basket.DeliveryAddress.Country,
                                model, ref deliveryDateCalendar, availableHolidayDeliveryDates, checkoutDetails);

                            // An order over the weight limit records a date error that carries the
                            // calendar's own message, and the line items are returned zeroed.
                            if (deliveryDateCalendar.ExceedsLimitWeight)
                            {
                                orderPlacementReply.OrderPlacementReplyHeader
                                    .WithHeaderError(OrderPlacementErrorCode.DeliveryDateInvalid(purchaseOrderNumber,deliveryDateCalendar.ExceedsLimitWeightMessage));
                                BuildEmptyLineItem(orderPlacementRequestLineItems, orderPlacementReply);
                            }
                        }

                        // The basket's VAT is overwritten with the model's VAT, which started as
                        // the carrier lookup's goods VAT and may have been changed by the
                        // delivery-charge and date steps.
                        basket.VatValue = model.TotalVatValue;
                        basket.DeliveryAddress.Service = null;
                        // The final total is goods + VAT + delivery charge + charge goods + charge
                        // VAT, rounded to two places with decimal's default midpoint-to-even rule.
                        // For example, 100.004 + 20.001 + 5 + 0 + 0 = 125.005, which rounds to
                        // 125.00.
                        basket.TotalValue = Math.Round((decimal)basket.GoodsValue + (decimal)basket.VatValue + (decimal)basket.DeliveryCharge +
                                     (decimal)basket.ChargeGoodsAmount + (decimal)basket.ChargeVatAmount, 2);

                        #endregion delivery charges calculations

                        // The order is saved only when some earlier step has set a message type
                        // and that type is not "E". An empty message type rolls back just as an
                        // error does.
                        if (!string.IsNullOrEmpty(orderPlacementReply.OrderPlacementReplyHeader.MessageType) && orderPlacementReply.OrderPlacementReplyHeader.MessageType != "E")
                        {
                            // Basket changes are written before CreateUserOrderHistory runs. After
                            // that the basket is deleted, all inside the same transaction.
                            userOrderBasketHeaderRepository.SaveChanges();

                            UserOrderHistoryHeaderDetail orderHistory = CreateUserOrderHistory(basket, user.Account);
                            DeleteBasket(basket);

                            //Sales Order Export to B1
                            ExportSalesOrderToB1(orderHistory, serviceConfigurationRepository, dataExchangeRepository);

                            dbContextTransaction.Commit();
                            return orderHistory;
                        }

                        // Reached when the header's message type is empty or "E". The basket,
                        // history and any other writes are discarded.
                        dbContextTransaction.Rollback();
                        return new UserOrderHistoryHeaderDetail();

                    }
                    catch (Exception ex)
                    {
                        // Any exception from the steps above, including those from the helper
                        // calls, ends up here. It is reported as an internal error that carries
                        // the exception.
                        orderPlacementReply.OrderPlacementReplyHeader
                            .WithHeaderError(OrderPlacementErrorCode.InternalError(purchaseOrderNumber, ex));

                        BuildEmptyLineItem(orderPlacementRequestLineItems, orderPlacementReply);

                        // The rollback comes after the reply has been filled, so the caller still
                        // receives the error and the zeroed line items.
                        dbContextTransaction.Rollback();

                        return new UserOrderHistoryHeaderDetail();
                    }
                }
            }
        }
        /// <summary>
        /// Answers each request line item with a reply line whose prices, taxes, charges, confirmed
        /// quantity and estimated date are all zero. Only the material and requested quantity are
        /// echoed from the request. Each line's status copies the header's current code, text and
        /// type, so the header error must be set before this is called, as every caller in
        /// CreateOrder does.
        /// </summary>
        private static void BuildEmptyLineItem(OrderPlacementRequestLineItem[] orderPlacementRequestLineItem, OrderPlacementReply orderPlacementReply)
        {
            // A null array makes ToList throw ArgumentNullException. An empty array adds no reply
            // lines.
            List<OrderPlacementRequestLineItem> orderPlacementRequestLineItemList = orderPlacementRequestLineItem.ToList();
            foreach (var i in orderPlacementRequestLineItemList)
            {

                // Several branches in CreateOrder can each call this after recording an error.
                // Each call adds one reply line per request line item.
                orderPlacementReply.OrderPlacementReplyLineItems.WithOrderPlacementReplyLineItem(new OrderPlacementReplyLineItem
                {
                    LineItemNumber = "0",
                    CustomerLineItemNumber = 0,
                    Material = new Material
                    {
                        MaterialQualifier = i.Material.MaterialQualifier,
                        Text = i.Material.Text
                    },
                    MaterialDescription = "",
                    QuantityRequested = i.Quantity,
                    ConfirmationSchedule = new ConfirmationSchedule
                    {
                        ConfirmedQuantity = 0.00M,
                        EstimatedDate = new EstimatedDate
                        {
                            Day = "00",
                            Month = "00",
                            Year = 0
                        }
                    },
                    MonetaryAmounts = new MonetaryAmounts
                    {
                        MonetaryAmount = new List<MonetaryAmount>()
                            {
                                new MonetaryAmount
                                    {
                                        // Both LineNetPrice and UnitNetPrice are reported as 0.00
                                        // with two decimals, and so are the VAT amount and the "C"
                                        // charge below.
                                        Amount = 0.00M,
                                        NumberOfDecimal = 2,
                                        Qualifier ="LineNetPrice"
                                    },
                                    new MonetaryAmount
                                    {
                                        Amount = 0.00M,
                                        NumberOfDecimal = 2,
                                        Qualifier ="UnitNetPrice"
                                    }
                          }
                    },
                    Taxes = new Taxes
                    {
                        InvTax = new InvTax
                        {
                            Qualifier = "VAT",
                            Value = new Value
                            {
                                Amount = 0.00M,
                                NumberOfDecimal = 2,
                            }
                        }
                    },
                    AllowanceAndCharges = new AllowanceAndCharges
                    {
                        AllowanceAndCharge = new AllowanceAndCharge
                        {
                            AllowanceAndChargeText = "",
                            Qualifier = "C",
                            Value = new Value
                            {
                                Amount = 0.00M,
                                NumberOfDecimal = 2,
                            }
                        }
                    },
                    LineStatus = new LineStatus
                    {
                        ErrorCode = orderPlacementReply.OrderPlacementReplyHeader.MessageCode,
                        ErrorText = orderPlacementReply.OrderPlacementReplyHeader.MessageText,
                        ErrorType = orderPlacementReply.OrderPlacementReplyHeader.MessageType
                    }
                });
            }

        }
        /// <summary>
        /// Builds the outgoing message around orderPlacementReply from the fields of the current
        /// Request. It fills the reply header and a transport envelope that answers the request's
        /// envelope.
        /// </summary>
        private Models.OrderPlacementReply.TradeplaceMessage GetInitialResponse(OrderPlacementReply orderPlacementReply)
        {

            // Header fields are filled only when the reply and its header exist. The envelope is
            // built either way, and the reply is wrapped even when it is null.
            if (orderPlacementReply != null && orderPlacementReply.OrderPlacementReplyHeader != null)
            {
                // SalesDocumentNumber starts at 0. The purchase order number and reference are
                // echoed from the request header.
                orderPlacementReply.OrderPlacementReplyHeader.SalesDocumentNumber = 0;
                orderPlacementReply.OrderPlacementReplyHeader.PurchaseOrderNumber
                    = Request.BusinessMessage.OrderPlacementRequest.OrderPlacementRequestHeader.PurchaseOrderNumber;

                orderPlacementReply.OrderPlacementReplyHeader.PurchaseOrderReference =
                    Request.BusinessMessage.OrderPlacementRequest.OrderPlacementRequestHeader.PurchaseOrderReference;

                // The processing date is local time, with each part read from DateTime.Now
                // separately and padded to two digits. For example, month 7 becomes "07", while
                // the year stays a number.
                orderPlacementReply.OrderPlacementReplyHeader.OrderProcessingDate = new OrderProcessingDate
                {
                    Day = DateTime.Now.Day.ToString("00"),
                    Hour = DateTime.Now.Hour.ToString("00"),
                    Minute = DateTime.Now.Minute.ToString("00"),
                    Second = DateTime.Now.Second.ToString("00"),
                    Month = DateTime.Now.Month.ToString("00"),
                    Year = DateTime.Now.Year,
                };
                orderPlacementReply.OrderPlacementReplyHeader.Currency
                    = Request.BusinessMessage.OrderPlacementRequest.OrderPlacementRequestHeader.Currency;

                // The requested delivery date is copied part by part from the request header. A
                // request without a RequestedDeliveryDate throws at this point.
                orderPlacementReply.OrderPlacementReplyHeader.RequestedDeliveryDate
                    = new RequestedDeliveryDate
                    {
                        Day = Request.BusinessMessage.OrderPlacementRequest.OrderPlacementRequestHeader.RequestedDeliveryDate.Day,
                        Month = Request.BusinessMessage.OrderPlacementRequest.OrderPlacementRequestHeader.RequestedDeliveryDate.Month,
                        Year = Request.BusinessMessage.OrderPlacementRequest.OrderPlacementRequestHeader.RequestedDeliveryDate.Year,
                    };
            }

            // When the request has no transport envelope, an empty envelope is returned.
            TransportEnvelope transportEnvelope = new TransportEnvelope();
            if (Request.TransportEnvelope != null)
            {
                // The reply's DocumentClassification takes the request's
                // ReplyDocumentClassification. Version, transport id, count and ReplyTo are copied
                // unchanged.
                transportEnvelope.DocumentClassification = Request.TransportEnvelope.ReplyDocumentClassification;
                transportEnvelope.TradeplaceMessageVersion = Request.TransportEnvelope.TradeplaceMessageVersion;
                transportEnvelope.TradeplaceTransportVersion = Request.TransportEnvelope.TradeplaceTransportVersion;
                transportEnvelope.UniqueTransportID = Request.TransportEnvelope.UniqueTransportID;
                transportEnvelope.TransportCount = Request.TransportEnvelope.TransportCount;
                transportEnvelope.ReplyTo = Request.TransportEnvelope.ReplyTo;

                if (Request.TransportEnvelope.Routing != null)
                {
                    // Routing is reversed for the reply. A request routed From A To B yields a
                    // reply From B To A, with B also set as the Forwarder.
                    transportEnvelope.Routing = new Routing
                    {
                        To = Request.TransportEnvelope.Routing.From,
                        From = Request.TransportEnvelope.Routing.To,
                        Forwarder = Request.TransportEnvelope.Routing.To,
                    };
                }

                // The request's creation date parts are padded to two digits in the same way as
                // the processing date; for example, hour 9 becomes "09".
                if (Request.TransportEnvelope.CreationDate != null)
                {
                    transportEnvelope.CreationDate = new CreationDate
                    {
                        Day = Request.TransportEnvelope.CreationDate.Day.ToString("00"),
                        Hour = Request.TransportEnvelope.CreationDate.Hour.ToString("00"),
                        Minute = Request.TransportEnvelope.CreationDate.Minute.ToString("00"),
                        Second = Request.TransportEnvelope.CreationDate.Second.ToString("00"),
                        Month = Request.TransportEnvelope.CreationDate.Month.ToString("00"),
                        Year = Request.TransportEnvelope.CreationDate.Year,
                    };
                }
            }

            // The message takes ProductionMode from the request and the namespace from Constants,
            // and carries the reply inside its BusinessMessage.
            return new Models.OrderPlacementReply.TradeplaceMessage
            {
                ProductionMode = Request.ProductionMode,
                Xmlns = Constants.NameSpace,
                TransportEnvelope = transportEnvelope,
                BusinessMessage = new BusinessMessage { OrderPlacementReply = orderPlacementReply }
            };
        }

    }
}
