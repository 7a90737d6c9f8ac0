/*
 * Works out which carrier delivery services a basket may use and what each one costs, as part of
 * the order placement helper. The entry method picks the carrier assignment rules for the
 * destination country and keeps those whose postcode groups contain the delivery postcode. For
 * each such rule it narrows the country's delivery charges to the rule's carrier, the customer's
 * address service and the basket's stock state, and then prices what remains. Pricing takes one
 * charge per service, adds surcharges, converts by exchange rate, applies free delivery, the
 * per-user cap and VAT, and passes each option to AddDeliveryService. The option list and a
 * running flag are threaded by ref through all rules, so options from earlier rules come first.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.ShippingApi.Models;
using NORDEMEX.TradePlace.REST.API.Models;
using NORDEMEX.TradePlace.REST.API.Models.OrderPlacement;
using PurchaseOrderModel = NORDEMEX.TradePlace.REST.API.Models.OrderPlacement.PurchaseOrderModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Mvc;

namespace NORDEMEX.TradePlace.REST.API.Helpers
{
    public partial class OrderPlacementHelper : BaseHelper
    {
        /// <summary>
        /// Builds the delivery options for a basket: rules matching the destination country are
        /// tried in CriteriaSearchOrderNo order, and each rule must also match the postcode before
        /// its carrier's charges are priced. The LorviViaShippingRates list passed in is
        /// returned on the model as it came in.
        /// </summary>
        private PurchaseOrderModel.DeliveryChargesModel GetCarrierAssignmentRuleAndPostCode(UserOrderBasketHeader basketHeader,
           Country country,
           string postCode,
           decimal shippingvatrateOnShippingCharge,
           PurchaseOrderModel.OrderVatCalculation orderVatCalculation,
           decimal exchangeRate,
           bool? displayDeliveryInstructions,
           bool chkUserDeliveryAddress
           , IDeliveryChargeRepository deliveryChargeRepository,
           ICarrierAssignmentRuleRepository carrierAssignmentRuleRepository,
           IPostCodeGroupLineRepository postCodeGroupLineRepository,
           ISystemConfigurationRepository systemConfigurationRepository,
           IUserOrderBasketHeaderRepository userOrderBasketHeaderRepository,
           IPackagingGroupRepository packagingGroupRepository,
           bool telesales
           , UserAddress deliveryServiceAddress,
            CompanyDetail companyDetail, string shipToAddressLine1, string deliveryCode,
           ref List<LorviViaShippingRate> LorviViaShippingRates, bool isEstimateDeliveryOptions
            
            , bool isCalApiRate = true)
        {
            // This list goes into the model and is also passed by ref into pricing; at the end the
            // model's list is replaced by a de-duplicated copy.
            IList<SelectListItem> availableDeliveryServices = new List<SelectListItem>();
            PurchaseOrderModel.DeliveryChargesModel deliveryChargesViewModel = new PurchaseOrderModel.DeliveryChargesModel
            {
                userDeliveryAddressError = false,
                deliveryServices = availableDeliveryServices,
            };
            string errormessage = string.Empty;
            MessageStatus errorStatus = MessageStatus.None;

            // A single basket line whose stock flag is "N" marks the whole basket as out of stock,
            // which decides which services the stock filter keeps.
            bool outofstockProduct = basketHeader.UserOrderBasketLines.Any(x => x.ProductDetail.ProductDetailStockAvailableFlag == "N");
            // Shared across all rules: UserDeliveryAddressService sets it only when it finds a
            // telesales match, so a value found for an earlier rule carries over to later ones.
            int DefaultDeliveryId = 0;
            // The match is a substring test on the string form of IncludeCountries, so a rule
            // matches wherever the two-letter code appears in it; the sort runs in memory after
            // the first ToList.
            var carrierAssignmentRules = carrierAssignmentRuleRepository.Query
                .Where(x => x.IncludeCountries.ToString().Contains(country.ISOCountryCode2)).ToList().OrderBy(x => x.CriteriaSearchOrderNo).ToList();
            // Lowercasing lets any casing of "collection" match; a collection request keeps only
            // rules whose service list is exactly "Collection".
            if (!string.IsNullOrEmpty(deliveryCode) && deliveryCode.ToLower() == "collection")
                carrierAssignmentRules = carrierAssignmentRules.Where(x => x.AvailableServices == "Collection").ToList();
            else
            {
                carrierAssignmentRules = carrierAssignmentRules.Where(x => x.AvailableServices != "Collection").ToList();
                // This edits AvailableServices on the loaded rule objects themselves, so the later
                // split sees no collection code; for example "Collection,NEXTDAY" becomes
                // "NEXTDAY".
                carrierAssignmentRules.ForEach(item => item.AvailableServices = item.AvailableServices.Replace("Collection,", "").Replace("Collection", ""));
            }
            // A flag rather than an amount: it goes into each pricing call as postCodeFound and
            // takes back its result, so it carries across rules.
            var deliveryCharge = false;
            var currSymbol = "$";
            // Pricing calls fill this list, but it is not put on the returned model.
            IList<LorviViaShippingRate> LorviViaShippingRatesEcomDB = new List<LorviViaShippingRate>();
            if (!string.IsNullOrEmpty(postCode))
                postCode = postCode.Trim();

            foreach (var carrierAssignmentRule in carrierAssignmentRules.ToList())
            {
                // The country's charges are re-read for every rule, because the list is narrowed
                // to one carrier and to the address service below, and each rule has to start from
                // the full set.
                var GetDeliveryCharges = deliveryChargeRepository.Query.Where(x => x.Country.ISOCountryCode2 == country.ISOCountryCode2.ToString().Trim()).ToList();
                // A rule with no postcode groups is skipped and adds no services.
                if (!string.IsNullOrEmpty(carrierAssignmentRule.IncludePostCodeGroups))
                {
                    // A null postcode is looked up as an empty string.
                    var postcodeLine = postCodeGroupLineRepository.GetPostCodeLine(postCode != null ? postCode : "", !string.IsNullOrEmpty(carrierAssignmentRule.IncludePostCodeGroups) ? carrierAssignmentRule.IncludePostCodeGroups.Trim() : "");
                    // The lookup counts as a match when either its line id or its group id is
                    // positive.
                    if (postcodeLine.PostCodeGroupId > 0 || postcodeLine.Id > 0)
                    {
                        // The exact line by Id is preferred, falling back to the first line of the
                        // same group; its PostCodeGroup feeds the surcharge in pricing.
                        var postCodeGroupLine = postCodeGroupLineRepository.Query.SingleOrDefault(x => x.Id == postcodeLine.Id)
                            ?? postCodeGroupLineRepository.Query.FirstOrDefault(x => x.PostCodeGroupId == postcodeLine.PostCodeGroupId);
                        GetDeliveryCharges = GetDeliveryCharges.Where(x => x.CarrierId == carrierAssignmentRule.CarrierId).ToList();
                        // Each rule that reaches here overwrites the error flag, so the model
                        // reports the outcome for the last matching rule.
                        if (chkUserDeliveryAddress)
                            deliveryChargesViewModel.userDeliveryAddressError = UserDeliveryAddressService(basketHeader,
                                       displayDeliveryInstructions, ref GetDeliveryCharges, systemConfigurationRepository,
                                       telesales, ref DefaultDeliveryId);

                        deliveryChargesViewModel.DefaultDeliveryId = DefaultDeliveryId;

                        var deliveryCharges = GetAvalilabledeliveryServices(outofstockProduct, carrierAssignmentRule, GetDeliveryCharges, deliveryServiceAddress, telesales, basketHeader.OrderType);
                        decimal compareValue = default(decimal);
                        // IsSupplyQuantity decides whether payment goods and payment VAT or order
                        // goods and VAT are compared.
                        if (OrderConfiguration.IsSupplyQuantity)
                        {
                            compareValue = CalculateCompareValue(Convert.ToDecimal(basketHeader.PaymentGoods), orderVatCalculation.PaymentVatValue);
                        }
                        else
                        {
                            compareValue = CalculateCompareValue(Convert.ToDecimal(basketHeader.GoodsValue), orderVatCalculation.VatValue);
                        }
                        // Pricing runs only when the carrier, address and stock filters leave at
                        // least one charge.
                        if (deliveryCharges.Any())
                        {
                            deliveryCharge = GetDeliveryChargeAndCalculationType(basketHeader, shippingvatrateOnShippingCharge,
                                orderVatCalculation, ref availableDeliveryServices, outofstockProduct, deliveryCharge,
                                currSymbol, ref LorviViaShippingRatesEcomDB, exchangeRate, carrierAssignmentRule, postcodeLine,
                                postCodeGroupLine, deliveryCharges, compareValue, country, companyDetail, ref errormessage,
                                ref errorStatus, userOrderBasketHeaderRepository, packagingGroupRepository, postCode,
                                country.ISOCountryCode2, shipToAddressLine1, deliveryCode);
                        }
                    }
                }
            }
            // Grouping by Value keeps the first item for each value, so when a service repeats,
            // the option from the rule with the lower CriteriaSearchOrderNo wins.
            deliveryChargesViewModel.deliveryServices = availableDeliveryServices.GroupBy(x => x.Value).Select(z => z.FirstOrDefault()).ToList();
            deliveryChargesViewModel.WithErrorMessage(errormessage);
            deliveryChargesViewModel.MessageStatus = errorStatus;
            deliveryChargesViewModel.LorviViaShippingRates = LorviViaShippingRates;
            return deliveryChargesViewModel;
        }
        /// <summary>
        /// Returns the charges for each service code in the rule, filtered by override, address
        /// service and stock state, in the order the codes are listed.
        /// </summary>
        private List<DeliveryCharges> GetAvalilabledeliveryServices(bool outofstockProduct, CarrierAssignmentRule carrierAssignmentRulesItem, List<DeliveryCharges> deliveryCharges, UserAddress userAddress, bool telesale, OrderType? orderType)
        {
            var DeliveryCharges = new List<DeliveryCharges>();
            // Codes are split on commas with no trimming, so each must match ServiceCode exactly,
            // spaces included.
            var availableService = carrierAssignmentRulesItem.AvailableServices.Split(",".ToCharArray()).ToArray();
            foreach (var item in availableService)
            {
                var deliveryChargeItem = deliveryCharges.Where(x => x.Services.ServiceCode == item.ToString());

                // Outside telesales, services marked CustomerOverride are never offered.
                if (!telesale)
                    deliveryChargeItem = deliveryChargeItem.Where(x => x.Services.CustomerOverride == false);

                // An address with a service on a "Both" order keeps only that service; an address
                // with no service and a code other than "Other" drops customer-specific services;
                // the next branch is for an address that has a service; a null address or an
                // "Other" code also drops customer-specific services.
                if (userAddress != null && userAddress.Service != null && orderType == OrderType.Both)
                    deliveryChargeItem = deliveryChargeItem.Where(x => x.ServiceId == userAddress.DeliveryServiceId);
                else if (userAddress != null && userAddress.DeliveryCode != "Other" && userAddress.Service == null)//If delvery code is specified, ignore the option user can select
                    deliveryChargeItem = deliveryChargeItem.Where(x => x.Services.CustomerSpecific == false);
                else if (userAddress != null && userAddress.DeliveryCode != "Other" && userAddress.Service != null)
                {
                    //if Customer  Specific Delivery Options is true then only fetched By User Address DeliveryServyce Id 
                    if (!telesale && ShippingSettingsConfiguration.CustomerSpecificDeliveryOptions)
                    {
                        // This narrowing happens only outside telesales with
                        // CustomerSpecificDeliveryOptions on; otherwise this branch leaves the
                        // charges unfiltered, customer-specific ones included.
                        deliveryChargeItem = deliveryChargeItem.Where(x => x.ServiceId == userAddress.DeliveryServiceId);
                    }
                }
                else
                    deliveryChargeItem = deliveryChargeItem.Where(x => x.Services.CustomerSpecific == false);

                if (deliveryChargeItem.Any())
                {
                    foreach (var deliveryService in deliveryChargeItem)
                    {
                        // Services marked "I" or "B" are always kept, and "O" only when the basket
                        // is out of stock; for example, an in-stock basket drops an "O" service
                        // but keeps an "I" one.
                        if (outofstockProduct && (deliveryService.Services.OutofStock == "O" || deliveryService.Services.OutofStock == "B"))
                            DeliveryCharges.Add(deliveryService);
                        else if ((deliveryService.Services.OutofStock == "I" || deliveryService.Services.OutofStock == "B"))
                            DeliveryCharges.Add(deliveryService);
                    }
                }
            }
            // A code listed twice in the rule adds its charges twice; pricing later groups them by
            // ServiceId.
            return DeliveryCharges;
        }
        /// <summary>
        /// Narrows the charges, through the ref list, to the delivery address's service or to the
        /// alternative-address service, and returns true when that leaves nothing. Nothing is
        /// filtered unless displayDeliveryInstructions is true.
        /// </summary>
        private bool UserDeliveryAddressService(UserOrderBasketHeader basketHeader
            , bool? displayDeliveryInstructions, ref List<DeliveryCharges> deliveryCharges
            , ISystemConfigurationRepository systemConfigurationRepository
            , bool teleSales, ref int DefaultDeliveryId)
        {
            var userDeliveryAddressError = false;
            // A null DeliveryServiceId turns into an empty string here, so only an address with a
            // positive service id takes this branch.
            if (!string.IsNullOrEmpty(basketHeader.DeliveryAddress.DeliveryServiceId.ToString()) && basketHeader.DeliveryAddress.DeliveryServiceId > 0
                   && displayDeliveryInstructions == true)
            {
                var deliveryServiceId = basketHeader.DeliveryAddress.DeliveryServiceId.Value;
                if (teleSales)
                {
                    // DefaultDeliveryId is given the charge row's Id, not the service id.
                    var deliveryCharge = deliveryCharges.Where(x => x.Services.Id == deliveryServiceId).FirstOrDefault();
                    // Telesales keep the address's service plus every service that is not
                    // customer-specific.
                    deliveryCharges = deliveryCharges.Where(x => x.Services.Id == deliveryServiceId || x.Services.CustomerSpecific == false).ToList();
                    if (deliveryCharge != null)
                        DefaultDeliveryId = deliveryCharge.Id;
                }
                else if (ShippingSettingsConfiguration.CustomerSpecificDeliveryOptions)
                {
                    deliveryCharges = deliveryCharges.Where(x => x.Services.Id == deliveryServiceId).ToList();
                }

                // An error is reported only when filtering has left the list empty; the caller
                // still receives the emptied list.
                if (deliveryCharges.Count() <= 0)
                    userDeliveryAddressError = true;
            }
            else if (basketHeader.DeliveryAddress.DeliveryCode == "Other" && displayDeliveryInstructions == true)
            {
                // For an "Other" address the configured alternative-address service is used; a
                // value of 0 or less leaves the list as it is.
                if (AlternativeAddressFeature.AddressServiceId > 0)
                {
                    deliveryCharges = deliveryCharges.Where(x => x.Services.Id == AlternativeAddressFeature.AddressServiceId).ToList();
                    if (deliveryCharges.Count() <= 0)
                        userDeliveryAddressError = true;
                }
            }
            return userDeliveryAddressError;
        }


        /// <summary>
        /// Returns goods alone or goods plus VAT, depending on the configured basis; payment versus
        /// order values are chosen by the caller. For example, goods 100 and VAT 20 give 120 under
        /// "OrderTotalValue" and 100 under "OrderGoodsValue" or an unknown setting.
        /// </summary>
        private decimal CalculateCompareValue(decimal GoodsValue, decimal VatValue)
        {
            decimal compareValue = default(decimal);
            switch (this.ShippingSettingsConfiguration.CalculateDeliveryBasedOn.ToLower())
            {
                case "ordergoodsvalue": compareValue = GoodsValue; break;
                case "paymentgoodsvalue": compareValue = GoodsValue; break;
                case "ordertotalvalue": compareValue = GoodsValue + VatValue; break;
                case "paymenttotalvalue": compareValue = GoodsValue + VatValue; break;
                default: compareValue = GoodsValue; break;

            }
            return compareValue;
        }
        /// <summary>
        /// Prices one option per service id and adds it to deliveryServices through
        /// AddDeliveryService, threading postCodeFound through each call.
        /// </summary>
        private bool GetDeliveryChargeAndCalculationType(UserOrderBasketHeader basketHeader, decimal shippingvatrateOnShippingCharge,
           PurchaseOrderModel.OrderVatCalculation orderVatCalculation, ref IList<SelectListItem> deliveryServices,
            bool outofstockProduct, bool postCodeFound, string currSymbol, ref IList<LorviViaShippingRate> LorviViaShippingRatesEcomDB, decimal exchangeRate,
            CarrierAssignmentRule carrierAssignmentRule, PostCodeGroupLine postcodeLine, PostCodeGroupLine postCodeGroupLine,
            List<DeliveryCharges> deliveryCharges, decimal subTotal, Country country, CompanyDetail companyDetail, ref string errorMessage,
           ref MessageStatus errorStatus, IUserOrderBasketHeaderRepository userOrderBasketHeaderRepository, IPackagingGroupRepository packagingGroupRepository,
            string shipToPostalCode, string shipToCountryCode, string shipToAddressLine1, string deliveryCode)
        {
            var groupitems = deliveryCharges.GroupBy(x => x.ServiceId).ToList();
            foreach (var _item in groupitems)
            {
                int Key = Convert.ToInt32(_item.Key);
                DeliveryCharges deliveryChargesItems = new DeliveryCharges();

                // CheckCalculationType chooses one charge row for this service from the full list
                // using subTotal; a null result skips the service.
                deliveryChargesItems = CheckCalculationType(basketHeader, deliveryCharges, subTotal, Key, deliveryChargesItems);

                if (deliveryChargesItems != null)
                {
                    var carrierName = deliveryChargesItems.Carrier.CarrierName;
                    var serviceDescription = deliveryChargesItems.Services.Description;

                    // The base charge, postcode-group surcharge and country surcharge are added
                    // together before any adjustment.
                    var deliveryChargeResult = DeliveryChargeByAddressType(deliveryCode, deliveryChargesItems, postCodeGroupLine.PostCodeGroup, country);
                    var deliveryCharge = deliveryChargeResult.DeliveryCharge + deliveryChargeResult.PostCodeSurcharge + deliveryChargeResult.CountrySurcharge;

                    // display charge in users local currency  based on user selected exchange rate
                    deliveryCharge = Math.Round(deliveryCharge * exchangeRate, 2);

                    // A user with free delivery makes the charge 0 and also saves FreeShipping =
                    // "Y" on the basket, once for each service priced.
                    if (basketHeader.User.FreeDeliveryFlag == "Y")
                    {
                        deliveryCharge = 0;
                        basketHeader.FreeShipping = "Y";
                        userOrderBasketHeaderRepository.SaveChanges();
                    }
                    // The user's own shipping charge caps the converted amount; for example, a
                    // charge of 15.00 with a cap of 9.99 becomes 9.99.
                    if (basketHeader.User.ShippingCharge > 0 && basketHeader.User.ShippingCharge < deliveryCharge)
                    {
                        deliveryCharge = Convert.ToDecimal(basketHeader.User.ShippingCharge);
                    }
                    // For user type "R" the shipping VAT rate is added as a percentage; for
                    // example, 9.99 at 17.5 gives 11.73825, which rounds to 11.74.
                    if (shippingvatrateOnShippingCharge > 0 && basketHeader.User.UserTypeFlag == "R")
                    {
                        deliveryCharge = (deliveryCharge + ((deliveryCharge * shippingvatrateOnShippingCharge) / 100));
                        deliveryCharge = Math.Round(deliveryCharge, 2, MidpointRounding.AwayFromZero);
                    }

                    // FreeShipping may already be "Y" on the basket from an earlier save, and in
                    // that case every service is offered at 0.
                    if (basketHeader.FreeShipping == "Y")
                    {
                        postCodeFound = AddDeliveryService(deliveryServices, outofstockProduct, postCodeFound, LorviViaShippingRatesEcomDB, carrierAssignmentRule, postcodeLine, deliveryChargesItems, carrierName, serviceDescription, currSymbol, deliveryCode, true, 0);
                    }
                    else if (deliveryChargesItems.Services.AllowFreeDelivery)
                    {
                        decimal _compareValue = 0;
                        if (OrderConfiguration.IsSupplyQuantity)
                        {
                            _compareValue = CalculateCompareValue(Convert.ToDecimal(basketHeader.PaymentGoods), orderVatCalculation.PaymentVatValue);
                        }
                        else
                        {
                            _compareValue = CalculateCompareValue(Convert.ToDecimal(basketHeader.GoodsValue), orderVatCalculation.VatValue);
                        }

                        // The service is free once the order value reaches its threshold; for
                        // example, a qualifying value of 50 and an order value of 60 make it free,
                        // while 40 keeps the computed charge.
                        if (deliveryChargesItems.Services.FreeDeliveryQualifyingValue <= _compareValue)
                        {
                            postCodeFound = AddDeliveryService(deliveryServices, outofstockProduct, postCodeFound, LorviViaShippingRatesEcomDB, carrierAssignmentRule, postcodeLine, deliveryChargesItems, carrierName, serviceDescription, currSymbol, deliveryCode, true, 0);
                        }
                        else
                        {
                            postCodeFound = AddDeliveryService(deliveryServices, outofstockProduct, postCodeFound, LorviViaShippingRatesEcomDB, carrierAssignmentRule, postcodeLine, deliveryChargesItems, carrierName, serviceDescription, currSymbol, deliveryCode, false, deliveryCharge);
                        }
                    }
                    else
                    {

                        postCodeFound = AddDeliveryService(deliveryServices, outofstockProduct, postCodeFound, LorviViaShippingRatesEcomDB, carrierAssignmentRule, postcodeLine, deliveryChargesItems, carrierName, serviceDescription, currSymbol, deliveryCode, false, deliveryCharge);
                    }
                }
            }

            // Returns the value from the last AddDeliveryService call, or the value passed in when
            // no service was priced.
            return postCodeFound;
        }
    }
}
