/*
 * Turns request order lines into saved basket lines, totals basket lines into order-history price
 * details, and supplies small lookups used when placing an order. AddItemsToBasketHeader checks
 * each line in turn, prices it, saves it, and for kit products saves component sub-lines that
 * share the main line's OrderLineNo. CalculateToHistoryHeader later reads those main lines and
 * sub-lines, pairs them by OrderLineNo, and adjusts the VAT total by the delivery country.
 * Repositories, the current user, VAT codes and configuration are shared instance state. Errors
 * are written into the passed reply object rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services.Management;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.ShippingApi.Models;
using NORDEMEX.Web;
using NORDEMEX.TradePlace.REST.API.Models.OrderPlacement.PurchaseOrderModel;
using OrderPlacementRequest = NORDEMEX.TradePlace.REST.API.Models.OrderPlacementRequest;
using OrderPlacementReply = NORDEMEX.TradePlace.REST.API.Models.OrderPlacementReply;
using NORDEMEX.TradePlace.REST.API.Models.OrderPlacementReply;
using NORDEMEX.TradePlace.REST.API.Models.OrderPlacementRequest;
using NORDEMEX.TradePlace.REST.API.Models.OrderPlacement;

namespace NORDEMEX.TradePlace.REST.API.Helpers
{
    public partial class OrderPlacementHelper : BaseHelper
    {
        /// <summary>
        /// Moves items to basket header
        /// </summary>
        /// <param name="basketHeader"></param>
        /// <param name="user"></param>
        /// <param name="orderLines"></param>
        /// <param name="orderPlacementReply"></param>
        private void AddItemsToBasketHeader(UserOrderBasketHeader basketHeader, User user, List<OrderPlacementRequestLineItem> orderLines, OrderPlacementReply.OrderPlacementReply orderPlacementReply)
        {
            #region BasketToOrderHid and Transfer values to Order entities...

            // Stays 0 when the customer has no VisibilityGroup link. SingleOrDefault throws if the
            // customer has more than one such link.
            int customerTypeId = 0;
            var vistype = customerTypeLinkRepository.Query.SingleOrDefault(c => c.CustomerId == user.CustomerLookupId && c.CustomerType.GroupType == "VisibilityGroup");
            if (vistype != null)
                customerTypeId = vistype.CustomerTypeId;

            // A null or empty line list adds nothing and leaves the reply unchanged.
            if (orderLines != null && orderLines.Any())
            {
                // Lines that are null or have no Material are skipped without an error. Every
                // failure below uses break, so the first failing line stops all later lines, while
                // lines already saved stay in the basket.
                foreach (var model in orderLines.Where(s => s != null && s.Material != null))
                {
                    var productdetail = GetProductDetail(model.Material.MaterialQualifier, model.Material.Text);
                    if (productdetail == null || productdetail.ProductGeneric == null)
                    {
                        // A line error is paired with a header-level error so the reply header
                        // shows that a line failed.
                        orderPlacementReply.OrderPlacementReplyLineItems.WithOrderPlacementReplyLineItem(OrderPlacementErrorCode.ProductNotExist(model, model.Material.MaterialQualifier));
                        orderPlacementReply.OrderPlacementReplyHeader.WithHeaderError(OrderPlacementErrorCode.ReplyHeaderLineLevel(0));
                        break;
                    }

                    decimal quantity = 0;
                    // The quantity is parsed from its string form. A failed parse leaves 0, which
                    // the next check rejects as invalid.
                    decimal.TryParse(model.Quantity.ToString(), out quantity);

                    if (quantity <= 0)
                    {
                        orderPlacementReply.OrderPlacementReplyLineItems.WithOrderPlacementReplyLineItem(OrderPlacementErrorCode.InvalidQuantity(model));
                        orderPlacementReply.OrderPlacementReplyHeader.WithHeaderError(OrderPlacementErrorCode.ReplyHeaderLineLevel(0));
                        break;
                    }

                    // For example, with a limit of 500 a quantity of 501 is rejected, while 500 is
                    // accepted.
                    if (quantity > ShippingSettingsConfiguration.MaxOrderQuantityLimit)
                    {
                        orderPlacementReply.OrderPlacementReplyLineItems.WithOrderPlacementReplyLineItem(OrderPlacementErrorCode.MaximumQuantityReached(model,ShippingSettingsConfiguration.MaxOrderQuantityLimit));
                        break;
                    }

                    // When visibility groups are enabled, the product must have a visibility row
                    // for the customer's type. With customerTypeId left at 0, only products with a
                    // type-0 row pass.
                    if (managementBase.GetVisibilityGroup(systemConfigurationRepository))
                    {
                        if (productdetail != null && !productdetail.ProductVisibilitys.Any(pv => pv.CustomerTypeId == customerTypeId))
                        {
                            productdetail = null;
                        }
                    }

                    // Reached only when the visibility filter cleared the product. It is reported
                    // as not existing rather than as hidden.
                    if (productdetail == null)
                    {
                        orderPlacementReply.OrderPlacementReplyLineItems.WithOrderPlacementReplyLineItem(OrderPlacementErrorCode.ProductNotExist(model, model.Material.MaterialQualifier));
                        orderPlacementReply.OrderPlacementReplyHeader.WithHeaderError(OrderPlacementErrorCode.ReplyHeaderLineLevel(0));
                        break;
                    }
                    if (productdetail != null)
                    {
                        var rowCount = 1;

                        if (basketHeader.UserOrderBasketLines.Any())
                        {
                            // The new line number follows the highest existing one, so basket
                            // lines numbered 1, 2 and 4 give 5.
                            rowCount = basketHeader.UserOrderBasketLines.Max(s => s.OrderLineNo).Value + 1;
                        }
                        var basketLine = new UserOrderBasketLine();
                        
                        // The price is looked up for a quantity of 1 at the company warehouse,
                        // with a fresh 25-character random key. The same "L" value is stored below
                        // as the promotion type.
                        var salesPriceExVatModel = PricingHelper.GetAllSalesPrices("L", user, productdetail.ProductDetailCode, companyDetail.WarehouseCode, 1, productdetail.UnitOfMeasurementId, ManagementBase.MakeRandomString(25), ERPCredentials.BOSystemId, 0);
                        basketLine.Price = salesPriceExVatModel.SalesPriceExVat;

                        if (salesPriceExVatModel.PriceListPriceExVat > salesPriceExVatModel.SalesPriceExVat)
                            basketLine.PriceListPrice = salesPriceExVatModel.PriceListPriceExVat;
                        else
                            basketLine.PriceListPrice = salesPriceExVatModel.SalesPriceExVat;
                        basketLine.DiscountPerc = salesPriceExVatModel.DiscountPercentage;
                        if (salesPriceExVatModel.PricePromotionLineId != 0)
                        {
                            basketLine.PromotionLineId = salesPriceExVatModel.PricePromotionLineId;
                            basketLine.PromotionType = "L";
                        }

                        // A zero or negative price means the product cannot be sold to this
                        // account.
                        if (basketLine.Price <= 0)
                        {
                            orderPlacementReply.OrderPlacementReplyLineItems.WithOrderPlacementReplyLineItem(OrderPlacementErrorCode.ProductNotAvailableForSale(model, model.Material.Text, Request.BusinessMessage.OrderPlacementRequest.OrderPlacementRequestHeader.LanguageCode, user.Account.AccountCode));
                            orderPlacementReply.OrderPlacementReplyHeader.WithHeaderError(OrderPlacementErrorCode.ReplyHeaderLineLevel(0));
                            break;
                        }
                        //B2BCP-807 Checking for Expected Price match.
                        if (model.CustomerExpectedPrice != null && model.CustomerExpectedPrice.Amount > 0)
                        {
                            // An expected price is checked only when the request supplies an
                            // amount above zero.
                            decimal expectedPrice = Convert.ToDecimal(model.CustomerExpectedPrice.Amount);
                            //If price not matched then abort the order. Return price mismatch error.
                            if (basketLine.Price > 0 && expectedPrice != basketLine.Price)
                            {
                                // For example, an expected 9.50 against a looked-up 10.00 adds a
                                // mismatch error and stops processing.
                                orderPlacementReply.OrderPlacementReplyLineItems.WithOrderPlacementReplyLineItem(OrderPlacementErrorCode.ExpectedPriceNotMatch(model, model.Material.Text, expectedPrice, basketLine.Price ?? 0));
                                orderPlacementReply.OrderPlacementReplyHeader.WithHeaderError(OrderPlacementErrorCode.ReplyHeaderLineLevel(0));
                                break;
                            }
                            else
                                //B2BCP-807 Price match but there aren't promotional price and price list. So overrite with price match.
                                basketLine.Price = expectedPrice;
                            // Only the matching case reaches here. The line then carries the
                            // expected price with no list markup, discount or promotion, so
                            // DiscountAmnt below becomes 0.
                            basketLine.PriceListPrice = expectedPrice;
                            basketLine.DiscountPerc = 0;
                            basketLine.PromotionLineId = null;
                            basketLine.PromotionType = "";
                        }
                        // Checks the price again after the expected-price override has run.
                        if (basketLine.Price <= 0)
                        {
                            orderPlacementReply.OrderPlacementReplyLineItems.WithOrderPlacementReplyLineItem(OrderPlacementErrorCode.ProductNotAvailableForSale(model, model.Material.Text, Request.BusinessMessage.OrderPlacementRequest.OrderPlacementRequestHeader.LanguageCode, user.Account.AccountCode));
                            orderPlacementReply.OrderPlacementReplyHeader.WithHeaderError(OrderPlacementErrorCode.ReplyHeaderLineLevel(0));
                            break;
                        }
                        if (quantity <= 0 || quantity > ShippingSettingsConfiguration.MaxOrderQuantityLimit)
                        {
                            break;
                        }
                        // This is a per-unit amount, and it is never negative because the list
                        // price was set to at least the price.
                        basketLine.DiscountAmnt = basketLine.PriceListPrice - basketLine.Price.Value;

                        basketLine.UserOrderBasketHeader = basketHeader;
                        // Main lines use sub-line number 0. Kit components below reuse this
                        // OrderLineNo with sub-line numbers from 1.
                        basketLine.OrderLineNo = rowCount;
                        basketLine.OrderSubLineNo = 0;
                        basketLine.ProductDetail = productdetail;
                        basketLine.FinishedProductFlag = basketLine.ProductDetail.ProductType;
                        basketLine.Quantity = quantity;
                        basketLine.DateTimeStamp = DateTime.Now;
                        // A unit of measurement id that is not positive falls back to 1.
                        basketLine.WithQuantityUOM((productdetail.UnitOfMeasurementId > 0 ? productdetail.UnitOfMeasurementId : 1));
                        userOrderBasketLineRepository.Add(basketLine);
                        // Each line is saved at once, which is why lines before a later failure
                        // stay persisted.
                        userOrderBasketLineRepository.SaveChanges();
                        // Product type "K" is a kit. A stored procedure builds its component rows
                        // under a random key, and each component becomes a sub-line.
                        if (basketLine.ProductDetail.ProductType == "K")
                        {
                            string astuteProductCode = basketLine.ProductDetail.ProductBO.ProductBOCode;
                            string bomBuildKey = ManagementBase.MakeRandomString(25);
                            int rtnValue = this.bomBuildRepository.Sp_NORDEMEX_eCommerce_GenerateBom(bomBuildKey,
                                                                                                "ST",
                                                                                                astuteProductCode,
                                                                                                quantity);
                            // Only a return value of 0 adds components; otherwise the kit line
                            // stays without sub-lines.
                            if (rtnValue == 0)
                            {
                                int lineNum = 0;
                                // Selects the rows for this build key that are flagged to add to
                                // the order and belong to this kit code, in sequence order.
                                var bomBuildForWebOrders = this.bomBuildRepository.Query
                                                                   .Where(b => b.ABBUniqueId == bomBuildKey && b.ABBAddToOrder == "Y" &&
                                                                               b.ALAAccountFP == astuteProductCode)
                                                                   .OrderBy(b => b.ABCSequence).ToList();
                                foreach (var bomBuilditem in bomBuildForWebOrders)
                                {
                                    lineNum++;
                                    basketLine = new UserOrderBasketLine();
                                    basketLine.UserOrderBasketHeader = basketHeader;
                                    basketLine.OrderLineNo = rowCount;
                                    basketLine.OrderSubLineNo = lineNum;
                                    // Single throws when no product detail, or more than one, has
                                    // the component's code.
                                    basketLine.ProductDetail =
                                        productDetailRepository.Query.Single(
                                            pd => pd.ProductBO.ProductBOCode == bomBuilditem.ALAAccountComp);
                                    // Components are flagged "C" and priced 0, so order totals
                                    // come only from the main line. A null required quantity
                                    // becomes 0.
                                    basketLine.FinishedProductFlag = "C";
                                    basketLine.Quantity = bomBuilditem.ABBQtyRequired ?? 0;
                                    basketLine.Price = 0;
                                    basketLine.DateTimeStamp = DateTime.Now;
                                    this.userOrderBasketLineRepository.Add(basketLine);
                                    this.userOrderBasketLineRepository.SaveChanges();

                                    // Each build row is deleted after its sub-line is saved, so
                                    // the temporary rows for this key are used up.
                                    this.bomBuildRepository.Delete(bomBuilditem);
                                    this.bomBuildRepository.SaveChanges();

                                }

                            }
                        }                                               
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Gets the history parent order line number
        /// </summary>
        /// <param name="userOrderHistoryLineRepository">OrderHistory line repository reference</param>
        /// <param name="userOrderBasketLineRepository">Basket line repository reference</param>
        /// <param name="orderHistoryId">Order history id</param>
        /// <param name="parentOrderLineId">Parent order line id</param>
        /// <returns>Order history line id as int</returns>
        private int? GetHistoryParentOrderLineNumber(IUserOrderHistoryLineRepository userOrderHistoryLineRepository,
                                                                         IUserOrderBasketLineRepository userOrderBasketLineRepository,
                                                                         int orderHistoryId,
                                                                         int? parentOrderLineId)
        {
            // A missing parent id, or one below 1, means the line has no parent.
            if (!parentOrderLineId.HasValue || parentOrderLineId.Value < 1)
            {
                return null;
            }

            // Maps a basket parent line to its history line by matching OrderLineNo within the
            // given history header. First throws when no such history line exists.
            UserOrderBasketLine parentOrderLine = userOrderBasketLineRepository.Query.FirstOrDefault(l => l.Id == parentOrderLineId.Value);
            UserOrderHistoryLineDetail parentHistoryLine =
                userOrderHistoryLineRepository.Query.First(
                    l => l.UserOrderHistoryHeaderDetail.Id == orderHistoryId && l.OrderLineNo == parentOrderLine.OrderLineNo);

            return parentHistoryLine.Id;

        }

        /// <summary>
        /// Returns the id of the first series set up for the order type, or 0 when none is set up.
        /// </summary>
        private int GetSeriesId(OrderType? orderType)
        {
            int orderTypeId = 0;
            var orderTypeSeries = this.orderSeriesRepository.Query.Where(s => s.OrderType == orderType).FirstOrDefault();

            if (orderTypeSeries != null)
                orderTypeId = orderTypeSeries.Id;

            return orderTypeId;

        }

        /// <summary>
        /// Sums volume, weight, goods, VAT and order totals over the main lines. Sub-lines add only
        /// volume and weight, since their price is 0.
        /// </summary>
        private OrderHistoryPriceDetails CalculateToHistoryHeader(IList<UserOrderBasketLine> userOrderBasketLines, IList<UserOrderBasketLine> userOrderBasketSubLines)
        {
            var priceDetails = new OrderHistoryPriceDetails();
            decimal gross_HD = 0;
            decimal vtRateOrgHd = 0;

            foreach (var userOrderBasketLine in userOrderBasketLines)
            {
                // Reset for every line, so a line with no VAT code, or with a zero rate, adds no
                // VAT.
                gross_HD = 0;
                vtRateOrgHd = 0;
                // Overwritten on every pass, so it ends as the header id of the last line.
                priceDetails.OrderId = userOrderBasketLine.UserOrderBasketHeader.Id;

                priceDetails.TotalVolume += (userOrderBasketLine.ProductDetail.Volume) * (userOrderBasketLine.Quantity ?? 0);
                priceDetails.TotalWeight += (userOrderBasketLine.ProductDetail.Weight) * (userOrderBasketLine.Quantity ?? 0);
                var apiTaxCode = VatCodes.FirstOrDefault(s => s.Id == userOrderBasketLine.ProductDetail.ProductDetailTaxCodeLookupId);

                if (apiTaxCode != null)
                {
                    decimal vatRate = apiTaxCode.Rate;
                    if (vatRate > 0)
                    {
                        vtRateOrgHd = vatRate;
                        // For example, price 10.00 times quantity 3 gives a gross of 30.00.
                        gross_HD = Math.Round((userOrderBasketLine.Price ?? 0) * (userOrderBasketLine.Quantity ?? 0), 2);
                    }
                }
                // The goods total is rounded to 2 decimals after each line is added.
                priceDetails.TotalGoodsValues = Math.Round(priceDetails.TotalGoodsValues + (userOrderBasketLine.Quantity ?? 0) * (userOrderBasketLine.Price ?? 0), 2);

                // With the 30.00 gross above and a rate of 20, the VAT is 6.00. Each line's VAT is
                // rounded away from zero before it is added, so 1.005 becomes 1.01.
                decimal actualVat = gross_HD * vtRateOrgHd / 100;

                priceDetails.TotalVatValue = Math.Round(priceDetails.TotalVatValue + Math.Round(actualVat, 2, MidpointRounding.AwayFromZero), 2);
                // Recomputed on each pass, so after the loop it reflects all lines.
                priceDetails.TotalOrderValue = Math.Round(priceDetails.TotalGoodsValues + priceDetails.TotalVatValue, 2);

                // Sub-lines are tied to their main line by a shared OrderLineNo.
                foreach (UserOrderBasketLine userOrderSubLine in userOrderBasketSubLines.Where(
                    ubs => ubs.OrderLineNo == userOrderBasketLine.OrderLineNo))
                {
                    priceDetails.TotalVolume += (userOrderSubLine.ProductDetail.Volume) * (userOrderSubLine.Quantity ?? 0);
                    priceDetails.TotalWeight += (userOrderSubLine.ProductDetail.Weight) * (userOrderSubLine.Quantity ?? 0);
                }

            }

            var firstBasketLine = userOrderBasketLines.FirstOrDefault();
            if (firstBasketLine != null)
            {
                // The delivery address comes from the first line's header. The country
                // adjustment is applied once to the VAT total.
                var deliveryAddress = firstBasketLine.UserOrderBasketHeader.DeliveryAddressId;
                // A null DeliveryAddressId fails this test, and the VAT total is then kept
                // unadjusted.
                if (deliveryAddress > 0)
                {
                    // The user here is the instance field, not a parameter.
                    priceDetails.TotalVatValue = DeliveryCountryVatCalculationToOrderHistory(user, deliveryAddress.Value, priceDetails.TotalVatValue, userAddressRepository);
                    priceDetails.TotalOrderValue = Math.Round(priceDetails.TotalGoodsValues + priceDetails.TotalVatValue, 2);
                }
            }

            return priceDetails;

        }

        /// <summary>
        /// Delivery country vat calculation to order history
        /// </summary>
        /// <param name="user">User detail as User</param>
        /// <param name="deliveryAddress">Delivery address id</param>
        /// <param name="VatAmount">Total order vat amount</param>
        /// <param name="userAddressRepository">User address repository reference</param>
        /// <returns>Calculated vat amount</returns>
        private decimal DeliveryCountryVatCalculationToOrderHistory(User user, int deliveryAddress, decimal VatAmount, IUserAddressRepository userAddressRepository)
        {
            var userAddress = userAddressRepository.Query
                                                   .Where(s => s.Id == deliveryAddress)
                                                   .FirstOrDefault();

            // A missing address, or an address with no country, gives zero VAT.
            if (userAddress == null)
                return 0;
            if (userAddress.Country == null)
                return 0;
            // Tax type "E" removes VAT. Tax type "H" keeps the computed total rounded. Any other
            // type depends on the user type below.
            if (userAddress.Country.TaxType == "E")
            {
                VatAmount = 0;
            }
            else if (userAddress.Country.TaxType == "H")
            {
                VatAmount = Math.Round(VatAmount, 2, MidpointRounding.AwayFromZero);
            }
            else
            {
                // Retail users ("R") pay VAT only when their delivery country applies VAT to
                // retail customers.
                if (user.UserTypeFlag == "R")
                {
                    if (userAddress.Country.ApplyVatToRetailCustomers)
                        VatAmount = Math.Round(VatAmount, 2, MidpointRounding.AwayFromZero);
                    else
                        VatAmount = 0;
                }
                else
                {
                    // For other users, the computed total is replaced by the value parsed from the
                    // account's VatAmount text. Unparsable text yields 0, and the result is 0 when
                    // the country does not use VAT registration numbers.
                    if (userAddress.Country.VatRegistrationNumberInUse && !string.IsNullOrEmpty(user.Account.VatAmount))
                    {
                        decimal.TryParse(user.Account.VatAmount, out VatAmount);
                        VatAmount = Math.Round(VatAmount, 2, MidpointRounding.AwayFromZero);
                    }
                    else
                        VatAmount = 0;
                }
            }
            return VatAmount;
        }

        /// <summary>
        /// Appends one rate entry. Its DeliveryServiceId joins the charge, postcode line and rule
        /// ids, for example "12,34,56". The description reads like "(Next Day £5.00)", or shows the
        /// free-delivery text instead of a price. RateValue is the passed amount, while RateExVat
        /// comes from GetRate, or is 0 when delivery is free.
        /// </summary>
        private void AddApiShippingRate(IList<LorviViaShippingRate> apiShippingRate, CarrierAssignmentRule carrierAssignmentRule, PostCodeGroupLine postcodeLine, DeliveryCharges deliveryCharge, string carrierName, string serviceDesc, bool isFreeDelivery, string deliveryCode, decimal apiRateValue, string currSymbol)
        {
            //Return API rates                                    
            apiShippingRate.Add(new LorviViaShippingRate()
            {
                DeliveryServiceId = deliveryCharge.Id + "," + postcodeLine.Id + "," + carrierAssignmentRule.Id,
                CarrierName = carrierName,
                ServiceDescription = serviceDesc + ((isFreeDelivery) ? " " + freeDeliveryContent : " "),
                CarrierServiceCode = deliveryCharge.Services.CarrierServiceCode,
                Description = "(" + serviceDesc + ((isFreeDelivery) ? " " + freeDeliveryContent : " " + currSymbol + string.Format("{0:F2}", apiRateValue)) + ")",
                IsFreeDelivery = isFreeDelivery,
                CustomerOverride = deliveryCharge.Services.CustomerOverride,
                RateExVat = isFreeDelivery ? 0 : GetRate(deliveryCharge, deliveryCode),
                RateValue = apiRateValue,
                IsApiService = false
            });

        }

        private static decimal GetRate(DeliveryCharges deliveryCharge, string deliveryCode)
        {
            // A null or empty code is treated as "shipto". Matching ignores case and surrounding
            // spaces.
            deliveryCode = string.IsNullOrEmpty(deliveryCode) ? "shipto" : deliveryCode;
            switch (deliveryCode.ToLower().Trim())
            {
                case "shipto":
                    return deliveryCharge.ShipToDeliveryCharge;
                case "default":
                    // "default" maps to the bill-to charge.
                    return deliveryCharge.BillToDeliveryCharge;
                case "collection":
                    return deliveryCharge.CollectionAddressDeliveryCharge;
                case "other":
                    return deliveryCharge.AlternativeDeliveryCharge;
                default:                    
                    // Any other code gives a rate of 0.
                    return 0;
            }
        }
    }
}
