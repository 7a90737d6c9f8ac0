/*
 * Works out an order basket's VAT and delivery charge, and writes the resulting totals onto the
 * basket header and the basket-lines model. AssignDeliveryChargeValues drives the work: it picks
 * one delivery option from the offered list and passes its comma-separated ids to
 * CalculateDeliveryCharge. It then calls GetTotalVatValueForItems, which sums VAT line by line and
 * runs each total through DeliveryCountryVatCalculation. Shipping VAT and a discount VAT deduction
 * are applied last, before the header and model totals are rounded. AddDeliveryService builds
 * options in the "deliveryChargeId,postCodeGroupLineId,carrierAssignmentRuleId" form that the
 * selection code splits, and OrderConfiguration.IsSupplyQuantity switches most figures between
 * ordered quantity and quantity to supply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using NORDEMEX.Common.Domain;
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.ShippingApi;
using NORDEMEX.eCommerce.ShippingApi.Models;
using NORDEMEX.TradePlace.REST.API.Models.OrderPlacement;
using PurchaseOrderModel = NORDEMEX.TradePlace.REST.API.Models.OrderPlacement.PurchaseOrderModel;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.TradePlace.REST.API;
using NORDEMEX.TradePlace.REST.API.Models;
using NORDEMEX.eCommerce.Repositories.EntityFramework;

namespace NORDEMEX.TradePlace.REST.API.Helpers
{
    public partial class OrderPlacementHelper : BaseHelper
    {
        /// <summary>
        /// Sums goods and VAT over the basket lines into a local BasketLines object, applies the
        /// country rules once to each VAT total, and returns only the rounded VAT and payment VAT.
        /// An empty list returns both as zero.
        /// </summary>
        private PurchaseOrderModel.OrderVatCalculation GetTotalVatValueForItems(IList<UserOrderBasketLine> userOrderBasketLines, User user, Country country)
        {
            var OrderVatCal = new PurchaseOrderModel.OrderVatCalculation();
            // These hold the current line's figures and are reset for each line, so a line whose
            // tax code matches no VatCodes entry adds no VAT.
            decimal VatAmount = 0, PaymentVatAmount = 0, VatValue = 0;

            PurchaseOrderModel.BasketLines basketLinesObjet = new PurchaseOrderModel.BasketLines();
            if (userOrderBasketLines.Any())
            {
                foreach (var item in userOrderBasketLines)
                {
                    VatAmount = 0; PaymentVatAmount = 0; VatValue = 0;
                    // Linear scan over the VAT codes; if several codes share the product's tax
                    // code id, the last match sets the rate.
                    foreach (var vatCode in VatCodes)
                    {
                        if (vatCode.Id == item.ProductDetail.ProductDetailTaxCodeLookupId)
                        {
                            VatValue = vatCode.Rate;

                            // VAT base is price times ordered quantity, with a missing price or
                            // quantity counted as zero.
                            VatAmount = item.Price.GetValueOrDefault() * item.Quantity.GetValueOrDefault(0);

                            // In supply mode a second base uses the quantity to supply instead, so
                            // payment VAT follows what is actually shipped.
                            if (OrderConfiguration.IsSupplyQuantity)
                                PaymentVatAmount = item.Price.GetValueOrDefault() * (item.QtyToSupply.HasValue ? item.QtyToSupply.Value : 0);
                        }
                    }

                    // Goods value is added for every line, whether or not a VAT code matched.
                    basketLinesObjet.TotalGoodsValues = basketLinesObjet.TotalGoodsValues + (item.Quantity.GetValueOrDefault(0) * item.Price.GetValueOrDefault(0));

                    if (OrderConfiguration.IsSupplyQuantity)
                    {
                        basketLinesObjet.PaymentGoodsValue = basketLinesObjet.PaymentGoodsValue + ((item.QtyToSupply.HasValue ? item.QtyToSupply.Value : 0) * (item.Price.HasValue ? item.Price.Value : 0));
                        // Example: price 10.00, QtyToSupply 3, rate 20 gives a base of 30.00 and
                        // payment VAT of 30.00 * 20 / 100 = 6.00.
                        decimal PaymentCalculatedVatAmount = ((PaymentVatAmount) * (VatValue)) / 100;
                        basketLinesObjet.PaymentVatValue = basketLinesObjet.PaymentVatValue + PaymentCalculatedVatAmount;
                        // PaymentValue is recomputed on every pass, so after the loop it holds the
                        // last running sum of goods plus VAT.
                        basketLinesObjet.PaymentValue = basketLinesObjet.PaymentGoodsValue + basketLinesObjet.PaymentVatValue;
                    }


                    // Example: price 12.50, quantity 4, rate 20 gives 50.00 * 20 / 100 = 10.00 VAT
                    // for the line.
                    decimal CalculatedVatAmount = ((VatAmount) * (VatValue)) / 100;

                    // When ApplyAvalaraTax is on, line VAT is not summed here and the total stays
                    // at zero.
                    if (AvalaraConfiguration.ApplyAvalaraTax)
                        basketLinesObjet.TotalVatValue = 0.00m;
                    else
                        basketLinesObjet.TotalVatValue = basketLinesObjet.TotalVatValue + CalculatedVatAmount;

                    basketLinesObjet.TotalOrderValue = basketLinesObjet.TotalGoodsValues + basketLinesObjet.TotalVatValue;

                    // Counts basket lines, not units ordered.
                    basketLinesObjet.NoOfItemsInBasket = basketLinesObjet.NoOfItemsInBasket + 1;

                }
                // The country rules are applied once to the order's VAT, so an account's fixed VAT
                // amount is charged once, not once per line.
                if (OrderConfiguration.IsSupplyQuantity)
                    basketLinesObjet.PaymentVatValue = DeliveryCountryVatCalculation(user, country, basketLinesObjet.PaymentVatValue);
                // Skipped when ApplyAvalaraTax is on, so the zero VAT total is not replaced by an
                // account's fixed amount.
                if (!AvalaraConfiguration.ApplyAvalaraTax)
                    basketLinesObjet.TotalVatValue = DeliveryCountryVatCalculation(user, country, basketLinesObjet.TotalVatValue);
            }
            if (basketLinesObjet != null)
            {
                // Half-way values round away from zero, for example 10.125 becomes 10.13.
                basketLinesObjet.TotalVatValue = Math.Round(basketLinesObjet.TotalVatValue, 2, MidpointRounding.AwayFromZero);
                basketLinesObjet.TotalOrderValue = Math.Round(basketLinesObjet.TotalOrderValue, 2, MidpointRounding.AwayFromZero);
                OrderVatCal.VatValue = basketLinesObjet.TotalVatValue;
                OrderVatCal.PaymentVatValue = Math.Round(basketLinesObjet.PaymentVatValue, 2, MidpointRounding.AwayFromZero);
                basketLinesObjet.PaymentGoodsValue = Math.Round(basketLinesObjet.PaymentGoodsValue, 2, MidpointRounding.AwayFromZero);
            }
            return OrderVatCal;
        }
        /// <summary>
        /// Decides which VAT an order bears from the delivery country's TaxType and the user's
        /// type. TaxType "E" gives zero and "H" keeps the computed amount. For any other TaxType, a
        /// "R" user gets the amount only if the country applies VAT to retail customers. Other
        /// users get the account's VatAmount text in place of the computed figure.
        /// </summary>
        private decimal DeliveryCountryVatCalculation(User user, Country Country, decimal VatAmount)
        {
            if (Country.TaxType == "E")
                return 0;
            else if (Country.TaxType == "H")
                return VatAmount;
            else
            {
                if (user.UserTypeFlag == "R")
                {
                    if (Country.ApplyVatToRetailCustomers)
                        return VatAmount;
                    else
                        return 0;
                }
                else
                {
                    // Both conditions are needed: the country must use VAT registration numbers
                    // and the account must hold a VatAmount string.
                    if (Country.VatRegistrationNumberInUse && !string.IsNullOrEmpty(user.Account.VatAmount))
                    {
                        // The parsed account value replaces the computed VAT rather than adding to
                        // it; for example, "15.00" returns 15 whatever the basket's VAT was. If
                        // parsing fails, TryParse leaves VatAmount at zero.
                        decimal.TryParse(user.Account.VatAmount, out VatAmount);
                        return VatAmount;
                    }
                    else
                        return 0;
                }
            }
        }
        /// <summary>
        /// Chooses the delivery option, prices it, recomputes basket VAT and sets header and model
        /// totals. The basket header is changed in place, and the goods value it already holds is
        /// taken as given. The free-delivery test inside CalculateDeliveryCharge reads
        /// deliveryModel.OrderVatCalculation as it was on entry, because the fresh VAT figure is
        /// only stored on the model after the charge is set.
        /// </summary>
        private void AssignDeliveryChargeValues(PurchaseOrderModel.BasketLines basketlines, User user, UserOrderBasketHeader basketHeader, PurchaseOrderModel.DeliveryChargesModel deliveryModel, Country Country, string postCode,
        decimal ShippingVatRate, IUserOrderBasketLineRepository userOrderBasketLineRepository, ICurrencyRatesRepository currencyRatesRepository, IDeliveryChargeRepository deliveryChargeRepository, IPostCodeGroupLineRepository postCodeGroupLineRepository,
        ICarrierAssignmentRuleRepository carrierAssignmentRuleRepository, IUserAddressRepository userAddressRepository, IUserOrderBasketHeaderRepository userOrderBasketHeaderRepository,
        List<LorviViaShippingRate> LorviViaShippingRates, string deliveryCode, bool basketPage = true)
        {
            IList<SelectListItem> deliveryServices = deliveryModel.deliveryServices;
            // Only top-level lines (OrderSubLineNo 0) are read, in line-number order; these same
            // lines feed both the delivery charge and the VAT totals.
            var userOrderBasketLines = userOrderBasketLineRepository.Query.Where(uobl => uobl.UserOrderBasketHeader.Id == basketHeader.Id && uobl.OrderSubLineNo == 0).OrderBy(uobl => uobl.OrderLineNo).ToList();

            if (deliveryModel.deliveryServices.Any())
            {
                // Each option's Value splits into three parts: delivery charge id, postcode group
                // line id and carrier assignment rule id.
                string[] DeliveryServiceIds = null;

                if (basketPage)
                {
                    // On the basket page, a previously saved delivery charge id is matched against
                    // the first part of each option's Value; if nothing matches, the first option
                    // is used.
                    if (basketlines.DeliveryChargeId > 0)
                    {
                        SelectListItem selectedfteredDeliveryService = deliveryServices
                        .Where(s => s.Value.ToString().Split(',').ToArray().Any() && s.Value.ToString().Split(',').FirstOrDefault().ToString() == basketlines.DeliveryChargeId.ToString()).FirstOrDefault();

                        if (selectedfteredDeliveryService != null)
                        {
                            basketlines.DeliveryServiceId = selectedfteredDeliveryService.Value;
                            DeliveryServiceIds = selectedfteredDeliveryService.Value.ToString().Split(",".ToCharArray());
                        }
                        else
                        {
                            basketlines.DeliveryServiceId = deliveryServices.First().Value;
                            DeliveryServiceIds = deliveryServices.First().Value.ToString().Split(",".ToCharArray());
                        }
                    }
                    else
                    {
                        // With no saved choice, the model's default delivery id is matched the
                        // same way, with the first option as fallback.
                        if (deliveryModel.DefaultDeliveryId > 0)
                        {
                            SelectListItem selectedDefaultDeliveryId = deliveryServices.Where(x => x.Value.Split(",".ToCharArray()).First() == deliveryModel.DefaultDeliveryId.ToString()).FirstOrDefault();
                            if (selectedDefaultDeliveryId != null)
                            {
                                basketlines.DeliveryServiceId = selectedDefaultDeliveryId.Value;
                                DeliveryServiceIds = selectedDefaultDeliveryId.Value.Split(",".ToCharArray());
                            }
                            else
                            {
                                basketlines.DeliveryServiceId = deliveryServices.First().Value;
                                DeliveryServiceIds = deliveryServices.First().Value.ToString().Split(",".ToCharArray());
                            }
                        }
                        else
                        {
                            basketlines.DeliveryServiceId = deliveryServices.First().Value;
                            DeliveryServiceIds = deliveryServices.First().Value.ToString().Split(",".ToCharArray());
                        }
                    }
                }
                else if (basketlines.DeliveryServiceId != null)
                {
                    // Off the basket page, the stored full Value must equal an offered option
                    // exactly to be kept.
                    var isServiceActive = deliveryServices.Where(s => s.Value == basketlines.DeliveryServiceId).Count();
                    if (isServiceActive > 0)
                    {
                        DeliveryServiceIds = basketlines.DeliveryServiceId.ToString().Split(",".ToCharArray());
                        // A kept Value with fewer than three parts is replaced by the first
                        // option, because CalculateDeliveryCharge reads three ids.
                        if (DeliveryServiceIds.Count() < 3)
                        {
                            basketlines.DeliveryServiceId = deliveryServices.First().Value;
                            DeliveryServiceIds = deliveryServices.First().Value.ToString().Split(",".ToCharArray());
                        }
                    }
                    else
                    {
                        basketlines.DeliveryServiceId = deliveryServices.First().Value;
                        DeliveryServiceIds = deliveryServices.First().Value.ToString().Split(",".ToCharArray());
                    }
                }
                else
                {
                    // With no stored service, the first option is taken.
                    basketlines.DeliveryServiceId = deliveryServices.First().Value;
                    DeliveryServiceIds = deliveryServices.First().Value.ToString().Split(",".ToCharArray());
                }


                // The charge is computed in the user's currency from the three chosen ids.
                basketHeader.DeliveryCharge = CalculateDeliveryCharge(user, DeliveryServiceIds, basketHeader, userOrderBasketLines, Country, deliveryModel.OrderVatCalculation, currencyRatesRepository, deliveryChargeRepository, postCodeGroupLineRepository, carrierAssignmentRuleRepository, LorviViaShippingRates, deliveryCode);

                // Shipping charge mirrors the delivery charge on the header.
                basketHeader.ShippingCharge = basketHeader.DeliveryCharge;

                basketlines.DeliveryCharge = basketHeader.DeliveryCharge.Value;

                // The header keeps only the delivery charge id, the first part of the Value;
                // Convert.ToInt32 throws if that part is not numeric.
                basketHeader.DeliveryChargeId = Convert.ToInt32(DeliveryServiceIds[0]);

                basketHeader.DeliveryCharges = deliveryChargeRepository.Query.Where(x => x.Id == basketHeader.DeliveryChargeId).FirstOrDefault();
            }
            else
            {
                // With no delivery options the order carries no delivery charge at all.
                basketHeader.DeliveryChargeId = null;
                basketHeader.DeliveryCharge = 0;
                basketHeader.ShippingCharge = 0;
                basketlines.DeliveryCharge = 0;

                if (deliveryModel.userDeliveryAddressError)
                    deliveryModel = deliveryModel.WithErrorMessage("Unable to calculate Delivery charge for this order address, please add new address or contact administrator.");

                // For an "Other" delivery code the header's delivery address is repointed at a
                // mapped address: normally the billing one, or an active ShipTo address when
                // MultipleShipTo is on.
                if (basketHeader.DeliveryAddress.DeliveryCode == "Other")
                {
                    UserAddress billingAddressDetail, shippingAddressDetail, deliveryAddressDetail;
                    MapShippingAddress(basketHeader, out billingAddressDetail, out shippingAddressDetail, out deliveryAddressDetail, userAddressRepository, userOrderBasketHeaderRepository);
                    //To avoid updating the wrong shipping address
                    var multipleShipTo = ShippingSettingsConfiguration.MultipleShipTo;
                    if (multipleShipTo)
                    {
                        if ((deliveryAddressDetail.DeliveryCode == "ShipTo") && (deliveryAddressDetail.ShipToAddressActive == true))
                            billingAddressDetail = deliveryAddressDetail;
                    }

                    basketHeader.DeliveryAddressId = billingAddressDetail.Id;
                }

            }

            // VAT is recalculated from the same top-level lines after the delivery choice, and it
            // replaces the model's previous VAT figures.
            PurchaseOrderModel.OrderVatCalculation OrderVatCalculation = GetTotalVatValueForItems(userOrderBasketLines, user, Country);
            deliveryModel.WithErrorMessage(OrderVatCalculation.ErrorMessage);

            deliveryModel.OrderVatCalculation = OrderVatCalculation;
            basketlines.TotalVatValue = OrderVatCalculation.VatValue;
            basketlines.PaymentVatValue = OrderVatCalculation.PaymentVatValue;
            decimal DiscountVatCalcs = 0.00m, vatValue = 0.00m;
            // The VAT used to decide on shipping VAT is payment VAT in supply mode and total VAT
            // otherwise.
            if (OrderConfiguration.IsSupplyQuantity)
                vatValue = basketlines.PaymentVatValue;
            else
                vatValue = basketlines.TotalVatValue;
            // GoodsValue must have a value here; reading .Value on a null throws.
            basketlines.TotalGoodsValues = basketHeader.GoodsValue.Value;
            // Shipping VAT is added only when a shipping rate exists and the goods already bear
            // VAT, so an order zero-rated by country rules gets no shipping VAT.
            if (ShippingVatRate > 0.0m && vatValue > 0)
            {
                // A voucher with a positive discount whose promotion offers free shipping zeroes
                // every delivery charge before shipping VAT is worked out, so the shipping VAT
                // becomes zero too.
                if (!string.IsNullOrEmpty(basketHeader.VoucherId.ToString()) && basketHeader.VoucherId > 0 && basketHeader.DiscountAmnt > 0.00m)
                {
                    if ((basketHeader.PromotionVoucher != null) && (basketHeader.PromotionVoucher.PromotionHeader != null) &&
                        (basketHeader.PromotionVoucher.PromotionHeader.FreeShippingPromotion == "Y"))
                    {
                        basketHeader.DeliveryCharge = 0;
                        basketHeader.ShippingCharge = 0;
                        basketlines.DeliveryCharge = 0.00m;
                    }
                }

                // Example: delivery charge 8.00 at a shipping rate of 20 gives 8.00 * 20 / 100 =
                // 1.60 of shipping VAT.
                decimal calcShippingVatValue = basketHeader.DeliveryCharge.Value * ShippingVatRate / 100;

                if (OrderConfiguration.IsSupplyQuantity)
                {
                    basketlines.PaymentVatValue += calcShippingVatValue;
                    // Math.Round with two places and no mode rounds half to even, so 2.345 becomes
                    // 2.34, unlike the away-from-zero rounding used for line VAT.
                    basketHeader.PaymentVat = Math.Round(basketlines.PaymentVatValue, 2);
                }
                else
                {
                    basketlines.TotalVatValue += calcShippingVatValue;
                    basketHeader.VatValue = Math.Round(basketlines.TotalVatValue, 2);
                }

                // The discount is taken as carrying VAT at the shipping rate; the check reads the
                // header's VatValue, which only the non-supply branch above updates.
                if ((basketHeader.DiscountAmnt != 0.00m) && (basketHeader.DiscountVatRate != 0.00m)
                    && (basketHeader.VatValue != null) && (basketHeader.VatValue > 0.00m) && (ShippingVatRate > 0.00m))
                {
                    // Example: a discount of 5.00 at a rate of 20 removes 5.00 * 20 / 100 = 1.00
                    // of VAT.
                    DiscountVatCalcs = (basketHeader.DiscountAmnt) * (ShippingVatRate) / 100;

                    if (OrderConfiguration.IsSupplyQuantity)
                        basketlines.PaymentVatValue = basketlines.PaymentVatValue - (DiscountVatCalcs);
                    else
                    {
                        basketlines.TotalVatValue = basketlines.TotalVatValue - (DiscountVatCalcs);
                        basketHeader.VatValue = Math.Round(basketlines.TotalVatValue, 2);
                    }
                }
            }
            // In supply mode the delivery charge is counted in the payment value, while the total
            // value is goods plus VAT only.
            if (OrderConfiguration.IsSupplyQuantity)
            {
                basketHeader.PaymentValue = Math.Round(basketlines.PaymentGoodsValue + basketlines.PaymentVatValue + basketHeader.DeliveryCharge.Value, 2);
                basketlines.PaymentValue = Math.Round(basketlines.PaymentGoodsValue + basketlines.PaymentVatValue + basketHeader.DeliveryCharge.Value, 2);
                basketHeader.TotalValue = Math.Round(basketlines.TotalGoodsValues + basketlines.TotalVatValue, 2);
                basketlines.TotalOrderValue = Math.Round(basketlines.TotalGoodsValues + basketlines.TotalVatValue, 2);
            }
            else
            {
                // Otherwise the total includes delivery; for example, goods 100.00, VAT 20.00 and
                // delivery 8.00 give 128.00.
                basketHeader.TotalValue = Math.Round(basketlines.TotalGoodsValues + basketlines.TotalVatValue + basketHeader.DeliveryCharge.Value, 2);
                basketlines.TotalOrderValue = Math.Round(basketlines.TotalGoodsValues + basketlines.TotalVatValue + basketHeader.DeliveryCharge.Value, 2);
            }

            // The offered options are handed back on the model so the same list can be shown
            // again.
            basketlines.DeliveryCharges = deliveryServices;
        }
        /// <summary>
        /// Prices one delivery option from its ids: zero if the basket or user has free delivery,
        /// otherwise the configured charge plus surcharges converted at the user's latest exchange
        /// rate. A matching entry in LorviViaShippingRates then overrides either result.
        /// </summary>
        private decimal CalculateDeliveryCharge(User user, string[] DeliveryServiceIds, UserOrderBasketHeader basketHeader, List<UserOrderBasketLine> userOrderBasketLines, Country country, PurchaseOrderModel.OrderVatCalculation orderVatCalculation,
        ICurrencyRatesRepository currencyRatesRepository, IDeliveryChargeRepository deliveryChargeRepository, IPostCodeGroupLineRepository postCodeGroupLineRepository, ICarrierAssignmentRuleRepository carrierAssignmentRuleRepository, List<LorviViaShippingRate> LorviViaShippingRates, string deliveryCode)
        {
            decimal deliveryCharge = 0.00m;
            DeliveryCharges deliveryChargesEntity = null;

            // Either flag set to "Y" skips all pricing below, but a LorviViaShippingRates match at
            // the end can still set a charge.
            if (basketHeader.FreeShipping == "Y" || basketHeader.User.FreeDeliveryFlag == "Y")
            {
                deliveryCharge = 0.00m;
            }
            else
            {
                decimal exchangeRate = 0.0m;
                DateTime toDay = System.DateTime.Now.Date;

                // Takes the newest rate dated strictly before today for the user's currency; when
                // none is found, the rate is 1, so amounts stay as configured.
                var currency = currencyRatesRepository.Query.Where(s => s.CurrencyId == user.CurrencyId && s.RateDate < toDay).OrderByDescending(s => s.RateDate).FirstOrDefault();

                if (currency != null)
                    exchangeRate = currency.ExchangeRate;
                else
                    exchangeRate = 1.0m;


                // The ids array needs at least three numeric parts; fewer parts throw an index
                // error and non-numeric parts throw a format error.
                var DeliveryChargeId = Convert.ToInt32(DeliveryServiceIds[0]);
                var PostCodeGroupLineId = Convert.ToInt32(DeliveryServiceIds[1]);
                var CarrierId = Convert.ToInt32(DeliveryServiceIds[2]);

                deliveryChargesEntity = deliveryChargeRepository.Query.Where(x => x.Id == DeliveryChargeId).SingleOrDefault();
                var postcodeLine = postCodeGroupLineRepository.Query.Where(x => x.Id == PostCodeGroupLineId).FirstOrDefault();

                // The selected delivery charge must exist, because its Services settings are read
                // without a null check.
                if (deliveryChargesEntity.Services.AllowFreeDelivery)
                {
                    decimal orderTotalvalue = 0.00m;


                    if (OrderConfiguration.IsSupplyQuantity)
                        orderTotalvalue = CalculateCompareValue(Convert.ToDecimal(basketHeader.PaymentGoods), orderVatCalculation.PaymentVatValue);
                    else
                        orderTotalvalue = CalculateCompareValue(Convert.ToDecimal(basketHeader.GoodsValue), orderVatCalculation.VatValue);

                    // The charge applies only while the order total from CalculateCompareValue is
                    // below the qualifying value; reaching it makes delivery free.
                    if (deliveryChargesEntity.Services.FreeDeliveryQualifyingValue > orderTotalvalue)
                    {
                        PurchaseOrderModel.DeliveryChargeSurcharge deliveryChargePostCodeSurcharge = DeliveryChargeByAddressType(deliveryCode, deliveryChargesEntity, postcodeLine.PostCodeGroup, country);
                        // A positive per-user shipping charge caps the base charge when it is
                        // lower; surcharges are not capped.
                        if ((basketHeader.User.ShippingCharge > 0) && (basketHeader.User.ShippingCharge < deliveryChargePostCodeSurcharge.DeliveryCharge))
                            deliveryChargePostCodeSurcharge.DeliveryCharge = Convert.ToDecimal(basketHeader.User.ShippingCharge);

                        // Each component is converted separately; for example, a charge of 5.00, a
                        // postcode surcharge of 2.00 and a country surcharge of 1.00 at rate 1.2
                        // give 6.00 + 2.40 + 1.20 = 9.60.
                        deliveryCharge = Math.Round((deliveryChargePostCodeSurcharge.DeliveryCharge * exchangeRate) + (deliveryChargePostCodeSurcharge.PostCodeSurcharge * exchangeRate) + (Convert.ToDecimal(deliveryChargePostCodeSurcharge.CountrySurcharge) * exchangeRate), 2);
                    }
                    else
                    {
                        deliveryCharge = 0.00M;
                    }
                }
                else
                {
                    PurchaseOrderModel.DeliveryChargeSurcharge deliveryChargePostCodeSurcharge = DeliveryChargeByAddressType(deliveryCode, deliveryChargesEntity, postcodeLine.PostCodeGroup, country);
                    if ((basketHeader.User.ShippingCharge > 0) && (basketHeader.User.ShippingCharge < deliveryChargePostCodeSurcharge.DeliveryCharge))
                        deliveryChargePostCodeSurcharge.DeliveryCharge = Convert.ToDecimal(basketHeader.User.ShippingCharge);

                    deliveryCharge = Math.Round((deliveryChargePostCodeSurcharge.DeliveryCharge * exchangeRate) + (deliveryChargePostCodeSurcharge.PostCodeSurcharge * exchangeRate) + (Convert.ToDecimal(deliveryChargePostCodeSurcharge.CountrySurcharge) * exchangeRate), 2);

                }
            }

            // The override key is rebuilt from exactly three parts so it matches the "a,b,c" Value
            // format; an array with any other count skips the lookup.
            if (DeliveryServiceIds.Count() == 3)
            {
                var deliveryServiceId = DeliveryServiceIds[0] + "," + DeliveryServiceIds[1] + "," + DeliveryServiceIds[2];
                LorviViaShippingRate LorviViaShippingRate = LorviViaShippingRates.Where(x => x.DeliveryServiceId == deliveryServiceId).FirstOrDefault();
                // A matching rate replaces the computed or free charge and is rounded half away
                // from zero.
                if (LorviViaShippingRate != null)
                    deliveryCharge = Math.Round(Convert.ToDecimal(LorviViaShippingRate.RateValue), 2, MidpointRounding.AwayFromZero);
            }

            return deliveryCharge;
        }
        /// <summary>
        /// Adds a delivery option when the service's stock setting suits the basket, and records
        /// the matching shipping rate through AddApiShippingRate. postCodeFound is passed by value,
        /// so the result is true when an option was added and the caller's input otherwise.
        /// </summary>
        private bool AddDeliveryService(IList<SelectListItem> deliveryServices, bool outofstockProduct, bool postCodeFound, IList<LorviViaShippingRate> LorviViaShippingRates,
            CarrierAssignmentRule carrierAssignmentRule, PostCodeGroupLine postcodeLine, DeliveryCharges deliveryCharge, string carrierName, string serviceDesc,
            string currSymbol, string deliveryCode, bool isFreeDelivery = true, decimal apiRateValue = 0.00m)
        {
            if (outofstockProduct == true)
            {
                //if deliveryCharge OutofStock Option is both   or Out  of Stock then apply
                if ((deliveryCharge.Services.OutofStock == "O") || (deliveryCharge.Services.OutofStock == "B"))
                {
                    postCodeFound = true;
                    // The option's Value uses the id order that CalculateDeliveryCharge splits and
                    // reads back.
                    deliveryServices.Add(new SelectListItem
                    {
                        Value = deliveryCharge.Id + "," + postcodeLine.Id + "," + carrierAssignmentRule.Id,
                        Text = carrierName + " (" + serviceDesc + (isFreeDelivery ? " " + freeDeliveryContent : " " + currSymbol + string.Format("{0:F2}", apiRateValue)) + ")"
                    });
                    // The same arguments are passed on so the recorded rate matches the option
                    // just added.
                    AddApiShippingRate(LorviViaShippingRates, carrierAssignmentRule, postcodeLine, deliveryCharge, carrierName, serviceDesc, isFreeDelivery, deliveryCode, apiRateValue, currSymbol);
                }
            }
            else
            {
                //if deliveryCharge InStock Option is Both (B) or In Stock (I) then apply
                if ((deliveryCharge.Services.OutofStock == "I") || (deliveryCharge.Services.OutofStock == "B"))
                {
                    postCodeFound = true;
                    // This branch builds the same Value and label as the out-of-stock branch; only
                    // the stock test differs.
                    deliveryServices.Add(new SelectListItem
                    {
                        Value = deliveryCharge.Id + "," + postcodeLine.Id + "," + carrierAssignmentRule.Id,
                        Text = carrierName + " (" + serviceDesc + (isFreeDelivery ? " " + freeDeliveryContent : " " + currSymbol + string.Format("{0:F2}", apiRateValue)) + ")"

                    });
                    AddApiShippingRate(LorviViaShippingRates, carrierAssignmentRule, postcodeLine, deliveryCharge, carrierName, serviceDesc, isFreeDelivery, deliveryCode, apiRateValue, currSymbol);
                }
            }

            // Returning the flag lets the caller track whether any option was added across
            // repeated calls.
            return postCodeFound;
        }

    }
}
