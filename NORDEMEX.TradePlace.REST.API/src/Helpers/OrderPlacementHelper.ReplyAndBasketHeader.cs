/*
 * Builds the reply to an incoming order placement from a saved order history header, creates and
 * saves a new basket header from the request and the user's payment profile, and fills each basket
 * line's supply quantity and warehouse from free stock. The methods share the helper's state: the
 * parsed Request, repositories, order configuration, warehouse calculation settings and ERP and
 * stock settings. The mapping method calls GetOrderTypeName for the header code. The basket-level
 * stock update fetches stock once and hands that list to the per-line overload for every line.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.TradePlace.REST.API.Models.OrderPlacementReply;
using NORDEMEX.TradePlace.REST.API.Models.OrderPlacementRequest;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services;
using Order = NORDEMEX.eCommerce.Domain.Entities.UserOrderBasketHeader;
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain;

namespace NORDEMEX.TradePlace.REST.API.Helpers
{
    public partial class OrderPlacementHelper : BaseHelper
    {
        #region Private Methods
        /// <summary>
        /// Requires OrderType, OrderDate and DeliveryDate on the history header to have values,
        /// since .Value throws InvalidOperationException on null, and needs user.Currency to be
        /// set. It fills the reply header and then appends one reply line per history line.
        /// </summary>
        private void MapOrderPlacementHeaderAndLines(Models.OrderPlacementReply.TradeplaceMessage response, List<OrderPlacementRequestLineItem> orderPlacementRequestLineItem, UserOrderHistoryHeaderDetail historyHeader, User user)
        {
            response.BusinessMessage.OrderPlacementReply.OrderPlacementReplyHeader.OrderType = GetOrderTypeName(historyHeader.OrderType.Value);
            response.BusinessMessage.OrderPlacementReply.OrderPlacementReplyHeader.PurchaseOrderNumber = historyHeader.Id;
            response.BusinessMessage.OrderPlacementReply.OrderPlacementReplyHeader.PurchaseOrderReference = historyHeader.OrderReference;
            // Date parts other than the year become two-digit strings, so 5 March at 09:07:03
            // gives "03", "05", "09", "07" and "03".
            response.BusinessMessage.OrderPlacementReply.OrderPlacementReplyHeader.OrderProcessingDate = new OrderProcessingDate
            {
                Year = historyHeader.OrderDate.Value.Year,
                Month = historyHeader.OrderDate.Value.Month.ToString("00"),
                Day = historyHeader.OrderDate.Value.Day.ToString("00"),
                Hour = historyHeader.OrderDate.Value.Hour.ToString("00"),
                Minute = historyHeader.OrderDate.Value.Minute.ToString("00"),
                Second = historyHeader.OrderDate.Value.Second.ToString("00")
            };
            response.BusinessMessage.OrderPlacementReply.OrderPlacementReplyHeader.Currency = user.Currency.ISOCurrencyCode;
            // Unlike the processing date, the requested delivery date keeps month and day as plain
            // numbers without zero padding.
            response.BusinessMessage.OrderPlacementReply.OrderPlacementReplyHeader.RequestedDeliveryDate = new RequestedDeliveryDate
            {
                Year = historyHeader.DeliveryDate.Value.Year,
                Month = historyHeader.DeliveryDate.Value.Month,
                Day = historyHeader.DeliveryDate.Value.Day
            };

            foreach (UserOrderHistoryLineDetail userOrderHistoryLine in historyHeader.UserOrderHistoryLines)
            {
                // Finds the request line that named this product: trimmed, lower-cased material
                // text is compared with the product code or the GTIN, the first match wins, and
                // the result is null when none matches.
                var product = orderPlacementRequestLineItem.Where(x => !string.IsNullOrEmpty(x.Material.Text) && (x.Material.Text.Trim().ToLower() == userOrderHistoryLine.ProductDetail.ProductDetailCode.Trim().ToLower() || x.Material.Text.Trim().ToLower() == userOrderHistoryLine.ProductDetail.GtinNumber.Trim().ToLower())).FirstOrDefault();

                // When a request line matched, its qualifier is echoed and the text is the GTIN
                // for "EAN" or the product code otherwise, so the reply uses the same kind of
                // identifier the requester sent. Without a match, qualifier and text are null and
                // QuantityRequested takes its default.
                OrderPlacementReplyLineItem orderLine = new OrderPlacementReplyLineItem
                {
                    LineItemNumber = userOrderHistoryLine.ProductDetail.Id.ToString(),
                    CustomerLineItemNumber = userOrderHistoryLine.ProductDetail.Id,
                    Material = new Material
                    {
                        MaterialQualifier = product != null ? product.Material.MaterialQualifier : null,
                        Text = product != null ? product.Material.MaterialQualifier == "EAN" ? userOrderHistoryLine.ProductDetail.GtinNumber : userOrderHistoryLine.ProductDetail.ProductDetailCode : null
                    },
                    MaterialDescription = userOrderHistoryLine.ProductDetail.ProductDetailDescription,
                    QuantityRequested = product != null ? product.Quantity : default,
                    ConfirmationSchedule = new ConfirmationSchedule
                    {
                        ConfirmedQuantity = userOrderHistoryLine.Quantity ?? 0.00M,
                        EstimatedDate = new EstimatedDate
                        {
                            Year = historyHeader.DeliveryDate.Value.Year,
                            Month = historyHeader.DeliveryDate.Value.Month.ToString("00"),
                            Day = historyHeader.DeliveryDate.Value.Day.ToString("00")
                        }
                    },
                    MonetaryAmounts = new MonetaryAmounts
                    {
                        MonetaryAmount = new List<MonetaryAmount>
                        {
                            new MonetaryAmount
                            {
                                // LineNetPrice is the line's unit price times its quantity, while
                                // the VAT amount below takes the header VatValue, so every line
                                // carries the same order-level VAT figure.
                                Qualifier = "LineNetPrice",
                                Amount = Math.Round((userOrderHistoryLine.Price ?? 0.00M) * (userOrderHistoryLine.Quantity ?? 0.00M), 2),
                                NumberOfDecimal = 2
                            },
                            new MonetaryAmount
                            {
                                Qualifier = "UnitNetPrice",
                                Amount = userOrderHistoryLine.Price ?? 0.00M,
                                NumberOfDecimal = 2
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
                                Amount = historyHeader.VatValue ?? 0.00M,
                                NumberOfDecimal = 2
                            }
                        }
                    }
                };

                // Lines are appended in the order of the history header's lines.
                response.BusinessMessage.OrderPlacementReply.OrderPlacementReplyLineItems.WithOrderPlacementReplyLineItem(orderLine);
            }
        }
        /// <summary>
        /// Translates the order type into its short reply code; any value without a case, such as
        /// OrderType.Orders, falls back to "TD", the same as TradeOrders.
        /// </summary>
        private string GetOrderTypeName(OrderType orderType)
        {
            switch (orderType)
            {
                case OrderType.TradeOrders:
                    return "TD";
                case OrderType.MyPlaceHandheldOrder:
                    return "HD";
                case OrderType.BackOfficeOrder:
                    return "BO";
                case OrderType.ExtendedShareBasket:
                    return "XD";
                case OrderType.StandingOrderDefinition:
                    return "SOD";
                case OrderType.StandingOrderWeb:
                    return "SOW";
                case OrderType.StandingOrderCall:
                    return "SOC";
                case OrderType.PurchaseOrder:
                    return "PO";
                case OrderType.ConsignmentOrder:
                    return "CO";
                case OrderType.MakeOrBuiltToOrder:
                    return "MTO";
                default:
                    return "TD";
            }
        }
        /// <summary>
        /// Builds a new basket header from the user and the request header, saves it at once and
        /// returns the saved entity. Money totals, VAT and charges all start at zero, and the
        /// header is created editable with status "I".
        /// </summary>
        private Order CreateOrderToBasketHeader(int BillAddressId, UserAddress deliveryAddress, User user)
        {
            Order userOrderBasketHeader = new Order();

            // Stays 0 when the user's payment profile has no lines.
            int PaymentMethodId = 0;
            var query = paymentProfileBOLineRepository.Query.Where(x => x.PaymentProfileBOID == user.PaymentProfileBOID);
            if (query.Any())
            {
                // A line flagged "Y" as default wins; otherwise the first profile line's payment
                // method is used.
                var useAsDefault = query.Where(x => x.DefaultPaymentMethod == "Y").FirstOrDefault();
                if(useAsDefault != null)
                    PaymentMethodId = Convert.ToInt32(useAsDefault.PaymentMethodID);
                else
                    PaymentMethodId = Convert.ToInt32(query.FirstOrDefault().PaymentMethodID);

            }

            userOrderBasketHeader.User = user;
            userOrderBasketHeader.EnteredByUser = user;
            var dt = Request.BusinessMessage.OrderPlacementRequest.OrderPlacementRequestHeader.PurchaseOrderDate;
            // Only year, month and day of the purchase order date are kept, so the stored order
            // date always falls at midnight.
            DateTime dateForOrder = new DateTime(dt.Year, dt.Month, dt.Day);
            userOrderBasketHeader.OrderDate = dateForOrder;
            // The delivery date is the current local time, not a date taken from the request.
            userOrderBasketHeader.DeliveryDate = DateTime.Now;
            // A zero or negative id leaves the header's bill address at its default.
            if (BillAddressId > 0)
                userOrderBasketHeader.BillAddressId = BillAddressId;
            // If the delivery address is set up update the object
            if (deliveryAddress != null && deliveryAddress.Id > 0)
            {
                userOrderBasketHeader.DeliveryAddress = deliveryAddress;
            }
            userOrderBasketHeader.OrderReference = Request.BusinessMessage.OrderPlacementRequest.OrderPlacementRequestHeader.PurchaseOrderReference;
            userOrderBasketHeader.ShippingCharge = 0;
            userOrderBasketHeader.DeliveryCharge = 0;
            userOrderBasketHeader.DeliveryInstructions = "";
            userOrderBasketHeader.DateTimeStamp = DateTime.Now;
            userOrderBasketHeader.DeliveryContactName = Request.BusinessMessage.OrderPlacementRequest.OrderPlacementRequestHeader.PurchaseOrderName;
            userOrderBasketHeader.DeliveryName = Request.BusinessMessage.OrderPlacementRequest.OrderPlacementRequestHeader.PurchaseOrderName;
            userOrderBasketHeader.DeliveryTelephoneNumber = Request.BusinessMessage.OrderPlacementRequest.OrderPlacementRequestHeader.ShipToParty.Party.PhoneNumber;
            // This replaces the empty string set earlier, so the stored instructions are whatever
            // the request carried.
            userOrderBasketHeader.DeliveryInstructions = Request.BusinessMessage.OrderPlacementRequest.OrderPlacementRequestHeader.DeliveryInstructions;
            userOrderBasketHeader.PaymentMethod = PaymentMethodId;
            userOrderBasketHeader.ShippingCharge = 0;
            userOrderBasketHeader.DeliveryCharge = 0;
            userOrderBasketHeader.ShippingMethod = 0;
            userOrderBasketHeader.GoodsValue = 0;
            userOrderBasketHeader.VatValue = 0;
            userOrderBasketHeader.TotalValue = 0;
            userOrderBasketHeader.CanEdit = true;
            userOrderBasketHeader.FreeShipping = "N";
            userOrderBasketHeader.DiscountText = string.Empty;
            userOrderBasketHeader.DiscountVatRate = 0;
            userOrderBasketHeader.OrderStatus = "I";
            userOrderBasketHeader.OrderType = OrderType.TradeOrders;
            userOrderBasketHeader.EnteredBy = user.Id;
            // The series id is drawn for OrderType.Orders, while the header itself is stored as
            // TradeOrders.
            userOrderBasketHeader.SeriesId = GetSeriesId(OrderType.Orders);

            // Add followed by SaveChanges persists the header before it is returned.
            userOrderBasketHeaderRepository.Add(userOrderBasketHeader);
            userOrderBasketHeaderRepository.SaveChanges();


            return userOrderBasketHeader;
        }

        /// <summary>
        /// Gets free stock for every product in the basket in one call, using the company warehouse
        /// code and "en". The lines are updated and saved once through the line repository only
        /// when supply quantity, live stock display or warehouse calculation is enabled; the stock
        /// call runs either way.
        /// </summary>
        public void UpdateQtyToSupplyAndWareHouse(UserOrderBasketHeader userOrderBasketHeader, IUserOrderBasketLineRepository userOrderBasketLineRepository, IWareHouseRepository wareHouseRepository)
        {
            List<UserOrderBasketLine> userOrderBasketLines = userOrderBasketHeader.UserOrderBasketLines.ToList();
            List<StockDetail> stockDetails = new List<StockDetail>();
            var productDetails = userOrderBasketLines.Select(s => s.ProductDetail).ToList();
            // The helper's shared ERP credentials, stock settings, control data, user and custom
            // stock labels feed this lookup, which receives an empty language description list.
            stockDetails = StockHelper.GetFreeStockByString(ERPCredentials, stockSettings, eCommerceControl, productDetails, user, customStockLabels, new List<LanguageDescription>(), "en", false, companyDetail.WarehouseCode, 0);
            if (OrderConfiguration.IsSupplyQuantity || OrderConfiguration.DisplayLiveStock || orderWarehouseCalculation.InUse)
            {
                userOrderBasketLines.ForEach(item =>
                {
                    UpdateQtyToSupplyAndWareHouse(item, wareHouseRepository, stockDetails);
                });
                userOrderBasketLineRepository.SaveChanges();
            }
        }
        /// <summary>
        /// Per-line update working from a stock list that was already fetched. QtyToSupply is reset
        /// first, so a line whose product has no stock entry ends with 0.
        /// </summary>
        public void UpdateQtyToSupplyAndWareHouse(UserOrderBasketLine userOrderBasketLine, IWareHouseRepository wareHouseRepository, List<StockDetail> stockDetails)
        {
            userOrderBasketLine.QtyToSupply = 0;
            // Matches the stock entry by trimmed, lower-cased product code; the first match is
            // used.
            StockDetail stockDetail = stockDetails.Where(x => !string.IsNullOrEmpty(x.ProductCode) && x.ProductCode.Trim().ToLower() == userOrderBasketLine.ProductDetail.ProductDetailCode.ToLower().Trim()).FirstOrDefault();
            if (stockDetail != null)
            {
                if (OrderConfiguration.IsSupplyQuantity || OrderConfiguration.DisplayLiveStock || orderWarehouseCalculation.InUse)
                {
                    // Negative stock leaves QtyToSupply at 0. Otherwise it becomes the smaller of
                    // stock and ordered quantity: stock 5 with quantity 8 gives 5, stock 10 with
                    // quantity 8 gives 8, and equal values give the stock figure.
                    if ((OrderConfiguration.IsSupplyQuantity || OrderConfiguration.DisplayLiveStock || orderWarehouseCalculation.InUse) && stockDetail.StockQuantity >= 0)
                    {
                        if (stockDetail.StockQuantity > userOrderBasketLine.Quantity)
                            userOrderBasketLine.QtyToSupply = userOrderBasketLine.Quantity;
                        else
                            userOrderBasketLine.QtyToSupply = stockDetail.StockQuantity;
                    }
                    if (orderWarehouseCalculation.InUse)
                    {
                        // Stock of zero or less sends the line to the configured default warehouse
                        // when that id is positive. Otherwise the stock entry's warehouse code is
                        // looked up case-insensitively and trimmed, and when no warehouse matches,
                        // WareHouseId is left unchanged.
                        if (stockDetail.StockQuantity <= 0 && orderWarehouseCalculation.DefaultWareHouseIdWhenNoStock > 0)
                            userOrderBasketLine.WareHouseId = orderWarehouseCalculation.DefaultWareHouseIdWhenNoStock;
                        else if (!string.IsNullOrEmpty(stockDetail.WareHouseCode))
                        {
                            var wareHouse = wareHouseRepository.Query.Where(s => s.WareHouseCode.ToUpper().Trim() == stockDetail.WareHouseCode.ToUpper().Trim()).FirstOrDefault();
                            if (wareHouse != null)
                                userOrderBasketLine.WareHouseId = wareHouse.Id;
                        }
                    }

                }
            }
        }
        #endregion
    }
}
