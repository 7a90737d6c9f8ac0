/*
 * Works out delivery days and delivery pricing for an order basket. CalculateDeliveryDay merges
 * per-weekday availability with caller-held "Y"/"N" flags, taking availability from the delivery
 * area when the carrier uses its own transport and from the service otherwise.
 * DisplayDeliveryDaysInCalender moves a start date past weekdays whose flag is "N"; both methods
 * use the same Sunday-first flag convention. CheckCalculationType picks the charge band for a
 * service by subtotal, weight, volume or both, and DeliveryChargeByAddressType picks the charge
 * and surcharges that match the address kind. GetDeliveryServices gathers the VAT rate, exchange
 * rate and company details, hands them to GetCarrierAssignmentRuleAndPostCode, then filters the
 * services by basket products and sets error messages when none remain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Repositories;
using System.Data.SqlTypes;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.TradePlace.REST.API.Models.OrderPlacement;
using PurchaseOrderModel = NORDEMEX.TradePlace.REST.API.Models.OrderPlacement.PurchaseOrderModel;

namespace NORDEMEX.TradePlace.REST.API.Helpers
{
    public partial class OrderPlacementHelper : BaseHelper
    {        

        /// <summary>
        /// Returns firstAvailableDeliveryDate unchanged unless the basket's delivery date is unset
        /// or in the past. In that case it steps forward one day at a time until it reaches a
        /// weekday whose flag is not exactly "N"; any other value, including null or lower-case
        /// "n", counts as deliverable. Example: start on a Saturday with Saturday "N", Sunday "N"
        /// and Monday "Y", and it returns the following Monday. Callers must allow at least one
        /// weekday, because the loop only exits on a day whose flag is not "N".
        /// </summary>
        private static DateTime DisplayDeliveryDaysInCalender(UserOrderBasketHeader basketHeader, DateTime firstAvailableDeliveryDate, string deliverSunFlag, string deliverMonFlag, string deliverTueFlag, string deliverWedFlag, string deliverThurFlag, string deliverFriFlag, string deliverSatFlag)
        {
            // SqlDateTime.MinValue marks an unset date. DateTime.Today is midnight, so a stored
            // delivery date of today at any time is kept, while yesterday's date triggers
            // recalculation.
            if ((basketHeader.DeliveryDate == SqlDateTime.MinValue.Value) || (basketHeader.DeliveryDate < DateTime.Today))
            {
                while (true)
                {
                    // The cast gives 0 for Sunday through 6 for Saturday, which matches the order
                    // of the seven flag checks below.
                    var dayOfWeek = (int)firstAvailableDeliveryDate.DayOfWeek;

                    if ((dayOfWeek == 0) && (deliverSunFlag == "N"))
                    {
                        firstAvailableDeliveryDate = firstAvailableDeliveryDate.AddDays(1);
                        dayOfWeek = (int)firstAvailableDeliveryDate.DayOfWeek;
                        continue;
                    }

                    if ((dayOfWeek == 1) && (deliverMonFlag == "N"))
                    {
                        firstAvailableDeliveryDate = firstAvailableDeliveryDate.AddDays(1);
                        dayOfWeek = (int)firstAvailableDeliveryDate.DayOfWeek;
                        continue;
                    }

                    if ((dayOfWeek == 2) && (deliverTueFlag == "N"))
                    {
                        firstAvailableDeliveryDate = firstAvailableDeliveryDate.AddDays(1);
                        dayOfWeek = (int)firstAvailableDeliveryDate.DayOfWeek;
                        continue;
                    }

                    if ((dayOfWeek == 3) && (deliverWedFlag == "N"))
                    {
                        firstAvailableDeliveryDate = firstAvailableDeliveryDate.AddDays(1);
                        dayOfWeek = (int)firstAvailableDeliveryDate.DayOfWeek;
                        continue;
                    }

                    if ((dayOfWeek == 4) && (deliverThurFlag == "N"))
                    {
                        firstAvailableDeliveryDate = firstAvailableDeliveryDate.AddDays(1);
                        dayOfWeek = (int)firstAvailableDeliveryDate.DayOfWeek;
                        continue;
                    }

                    if ((dayOfWeek == 5) && (deliverFriFlag == "N"))
                    {
                        firstAvailableDeliveryDate = firstAvailableDeliveryDate.AddDays(1);
                        dayOfWeek = (int)firstAvailableDeliveryDate.DayOfWeek;
                        continue;
                    }

                    // This is reached only when no earlier check matched. The loop exits unless
                    // the day is a Saturday whose flag is "N", so a weekday that reaches this line
                    // had a deliverable flag.
                    if ((dayOfWeek != 6) || !(deliverSatFlag == "N"))
                    {
                        break;
                    }
                    firstAvailableDeliveryDate = firstAvailableDeliveryDate.AddDays(1);
                    dayOfWeek = (int)firstAvailableDeliveryDate.DayOfWeek;
                    continue;
                }
            }
            return firstAvailableDeliveryDate;
        }

        /// <summary>
        /// For each day from Sunday to Saturday, it appends "Y" and keeps the flag "Y" only when
        /// the source allows that day and the incoming flag is exactly "Y". Otherwise it appends
        /// "N" and forces the flag to "N". Flags can therefore only narrow, so calling this again
        /// with another charge intersects the availability. deliveryDays is appended to, not reset:
        /// an empty start yields seven characters. Example: the area allows Monday to Friday and
        /// all incoming flags are "Y", which gives "NYYYYYN".
        /// </summary>
        private static void CalculateDeliveryDay(DeliveryCharges DeliveryCharges, AllAreas DeliveryAreas, ref string deliveryDays,
             ref string deliverSunFlag, ref string deliverMonFlag, ref string deliverTueFlag, ref string deliverWedFlag,
             ref string deliverThurFlag, ref string deliverFriFlag, ref string deliverSatFlag)
        {
            // A carrier using its own transport takes day availability from the delivery area, so
            // Carrier must be non-null here. Other carriers use the flags of the charge's
            // Services, which must be non-null in the else branch.
            if (DeliveryCharges.Carrier.IsCarrierOwnTransport)
            {
                if (DeliveryAreas.DeliverSunFlag && deliverSunFlag == "Y")
                {
                    deliveryDays = deliveryDays + "Y";
                    deliverSunFlag = "Y";
                }
                else
                {
                    deliveryDays = deliveryDays + "N";
                    deliverSunFlag = "N";
                }

                if (DeliveryAreas.DeliverMonFlag && deliverMonFlag == "Y")
                {
                    deliveryDays = deliveryDays + "Y";
                    deliverMonFlag = "Y";
                }
                else
                {
                    deliveryDays = deliveryDays + "N";
                    deliverMonFlag = "N";
                }

                if (DeliveryAreas.DeliverTueFlag && deliverTueFlag == "Y")
                {
                    deliveryDays = deliveryDays + "Y";
                    deliverTueFlag = "Y";
                }
                else
                {
                    deliveryDays = deliveryDays + "N";
                    deliverTueFlag = "N";
                }

                if (DeliveryAreas.DeliverWedFlag && deliverWedFlag == "Y")
                {
                    deliveryDays = deliveryDays + "Y";
                    deliverWedFlag = "Y";
                }
                else
                {
                    deliveryDays = deliveryDays + "N";
                    deliverWedFlag = "N";
                }

                if (DeliveryAreas.DeliverThurFlag && deliverThurFlag == "Y")
                {
                    deliveryDays = deliveryDays + "Y";
                    deliverThurFlag = "Y";
                }
                else
                {
                    deliveryDays = deliveryDays + "N";
                    deliverThurFlag = "N";
                }

                if (DeliveryAreas.DeliverFriFlag && deliverFriFlag == "Y")
                {
                    deliveryDays = deliveryDays + "Y";
                    deliverFriFlag = "Y";
                }
                else
                {
                    deliveryDays = deliveryDays + "N";
                    deliverFriFlag = "N";
                }

                if (DeliveryAreas.DeliverSatFlag && deliverSatFlag == "Y")
                {
                    deliveryDays = deliveryDays + "Y";
                    deliverSatFlag = "Y";
                }
                else
                {
                    deliveryDays = deliveryDays + "N";
                    deliverSatFlag = "N";
                }
            }
            else
            {
                if (DeliveryCharges.Services.DeliverSunFlag && deliverSunFlag == "Y")
                {
                    deliveryDays = deliveryDays + "Y";
                    deliverSunFlag = "Y";
                }
                else
                {
                    deliveryDays = deliveryDays + "N";
                    deliverSunFlag = "N";
                }

                if (DeliveryCharges.Services.DeliverMonFlag && deliverMonFlag == "Y")
                {
                    deliveryDays = deliveryDays + "Y";
                    deliverMonFlag = "Y";
                }
                else
                {
                    deliveryDays = deliveryDays + "N";
                    deliverMonFlag = "N";
                }

                if (DeliveryCharges.Services.DeliverTueFlag && deliverTueFlag == "Y")
                {
                    deliveryDays = deliveryDays + "Y";
                    deliverTueFlag = "Y";
                }
                else
                {
                    deliveryDays = deliveryDays + "N";
                    deliverTueFlag = "N";
                }

                if (DeliveryCharges.Services.DeliverWedFlag && deliverWedFlag == "Y")
                {
                    deliveryDays = deliveryDays + "Y";
                    deliverWedFlag = "Y";
                }
                else
                {
                    deliveryDays = deliveryDays + "N";
                    deliverWedFlag = "N";
                }

                if (DeliveryCharges.Services.DeliverThurFlag && deliverThurFlag == "Y")
                {
                    deliveryDays = deliveryDays + "Y";
                    deliverThurFlag = "Y";
                }
                else
                {
                    deliveryDays = deliveryDays + "N";
                    deliverThurFlag = "N";
                }

                if (DeliveryCharges.Services.DeliverFriFlag && deliverFriFlag == "Y")
                {
                    deliveryDays = deliveryDays + "Y";
                    deliverFriFlag = "Y";
                }
                else
                {
                    deliveryDays = deliveryDays + "N";
                    deliverFriFlag = "N";
                }

                if (DeliveryCharges.Services.DeliverSatFlag && deliverSatFlag == "Y")
                {
                    deliveryDays = deliveryDays + "Y";
                    deliverSatFlag = "Y";
                }
                else
                {
                    deliveryDays = deliveryDays + "N";
                    deliverSatFlag = "N";
                }
            }
        }

        /// <summary>
        /// The calculation type is read from the first charge for ServiceId. Each type then picks
        /// the band with the largest lower bound that does not exceed the basket's measure. Example
        /// for type 1: bands starting at 0, 50 and 100 with a subtotal of 75 select the 50 band.
        /// The incoming deliveryCharge is overwritten on every path, so its value on entry never
        /// affects the result. The result is null when no band qualifies or the type is not 1 to 4.
        /// </summary>
        private static DeliveryCharges CheckCalculationType(UserOrderBasketHeader basketHeader, List<DeliveryCharges> deliveryChargeService, decimal subTotal, int ServiceId, DeliveryCharges deliveryCharge)
        {
            // FirstOrDefault on an int gives 0 when no charge has this ServiceId, and 0 falls to
            // the default case, which returns null.
            int CalucationType = deliveryChargeService.Where(x => x.ServiceId == ServiceId).Select(x => x.Services.CalculationType).FirstOrDefault();

            switch (CalucationType)
            {
                case 1:

                    deliveryCharge = deliveryChargeService.Where(x => x.ServiceId == ServiceId && x.FromValue <= subTotal).OrderByDescending(x => x.FromValue).FirstOrDefault();
                    break;

                case 2:

                    // Weight and volume come from the basket header totals, so those totals must
                    // be current before this is called.
                    deliveryCharge = deliveryChargeService.Where(x => x.ServiceId == ServiceId && x.FromWeight <= basketHeader.TotalWeight).OrderByDescending(x => x.FromWeight).FirstOrDefault();
                    break;

                case 3:

                    deliveryCharge = deliveryChargeService.Where(x => x.ServiceId == ServiceId && x.FromVolume <= basketHeader.TotalVolume).OrderByDescending(x => x.FromVolume).FirstOrDefault();
                    break;

                case 4:

                    // Both thresholds must be met. The highest volume band wins, and weight only
                    // breaks ties between equal FromVolume values. Example: bands (volume 10,
                    // weight 5) and (volume 10, weight 20) with a basket weight of 25 select the
                    // second band.
                    deliveryCharge = deliveryChargeService.Where(x => x.ServiceId == ServiceId && x.FromVolume <= basketHeader.TotalVolume && x.FromWeight <= basketHeader.TotalWeight).OrderByDescending(x => x.FromVolume).ThenByDescending(x => x.FromWeight).FirstOrDefault();
                    break;

                default:
                    deliveryCharge = null;
                    break;
            }
            return deliveryCharge;
        }

        /// <summary>
        /// Returns a model with default values when any argument is null or the code matches no
        /// case. Codes are compared case-sensitively, and each pair of aliases maps to one address
        /// kind. Within each case, the charge, country surcharge and postcode surcharge all come
        /// from that same kind.
        /// </summary>
        private static PurchaseOrderModel.DeliveryChargeSurcharge DeliveryChargeByAddressType(string deliveryCode = null, DeliveryCharges deliveryCharges = null,
    AllPostCodeGroup postCodeGroup = null, Country deliveryCountry = null)
        {
            var model = new PurchaseOrderModel.DeliveryChargeSurcharge();
            if (deliveryCode != null && deliveryCharges != null && postCodeGroup != null && deliveryCountry != null)
            {
                switch (deliveryCode)
                {
                    case "BillingAddress":
                    case "Default":
                        model.DeliveryCharge = deliveryCharges.BillToDeliveryCharge;
                        model.CountrySurcharge = deliveryCountry.BillToSurcharge;
                        model.PostCodeSurcharge = postCodeGroup.BillToSurcharge;
                        break;
                    case "ShipTo":
                    case "ShippingAddress":
                        model.DeliveryCharge = deliveryCharges.ShipToDeliveryCharge;
                        model.CountrySurcharge = deliveryCountry.ShipToSurcharge;
                        model.PostCodeSurcharge = postCodeGroup.ShipToSurcharge;
                        break;
                    case "Other":
                    case "Alternative":
                        model.DeliveryCharge = deliveryCharges.AlternativeDeliveryCharge;
                        model.CountrySurcharge = deliveryCountry.AlternativeSurcharge;
                        model.PostCodeSurcharge = postCodeGroup.AlternativeSurcharge;
                        break;
                    case "Collection":
                        model.DeliveryCharge = deliveryCharges.CollectionAddressDeliveryCharge;
                        model.CountrySurcharge = deliveryCountry.CollectionAddressSurcharge;
                        model.PostCodeSurcharge = postCodeGroup.CollectionAddressSurcharge;
                        break;
                }
            }
            return model;
        }

        /// <summary>
        /// shippingVatRate and LorviViaShippingRates are passed by ref, so the caller receives the
        /// chosen VAT rate and any rates collected by the carrier lookup. The returned model
        /// carries the service list, VAT figures and any error message with its status.
        /// </summary>
        private PurchaseOrderModel.DeliveryChargesModel GetDeliveryServices(UserOrderBasketHeader basketHeader, Country country,
            string postCode, ECommerceControl eCommerceControl, bool chkUserDeliveryAddress, ref decimal shippingVatRate, IAccountRepository accountRepository, ICurrencyRatesRepository currencyRatesRepository, IUserOrderBasketLineRepository userOrderBasketLineRepository, IDeliveryChargeRepository deliveryChargeRepository,
            ICarrierAssignmentRuleRepository carrierAssignmentRuleRepository, IPostCodeGroupLineRepository postCodeGroupLineRepository, IUserOrderBasketHeaderRepository userOrderBasketHeaderRepository,
            IPackagingGroupRepository packagingGroupRepository, bool telesales, UserAddress deliveryServiceAddress, PurchaseOrderModel.AvalaraDeliveryAddress avalaraDeliveryAddress,
            string shipToAddressLine1, string deliveryCode, ref List<NORDEMEX.eCommerce.ShippingApi.Models.LorviViaShippingRate> LorviViaShippingRates, bool isEstimateDeliveryOptions = false, bool isCalApiRate = true)
        {
            var deliveryCharges = new PurchaseOrderModel.DeliveryChargesModel();
            IList<System.Web.Mvc.SelectListItem> DeliveryServices = new List<System.Web.Mvc.SelectListItem>();

            // chkVatExemptCountry is always true here, and it is passed on unchanged.
            bool chkVatExemptCountry = true;
            decimal vatRate = 0;
            decimal vatRateService = 0;

            // The description is trimmed and compared case-sensitively with "Standard". If no code
            // matches, vatRate stays 0.
            ApiVatCode VatRateStd = VatCodes.Where(s => !string.IsNullOrEmpty(s.Description) && s.Description.Trim() == "Standard").FirstOrDefault();
            if (VatRateStd != null) vatRate = VatRateStd.Rate;

            var user = basketHeader.User;
            // Only top-level lines (OrderSubLineNo 0), ordered by line number, go into the VAT
            // calculation. The product check later uses the full basketHeader.UserOrderBasketLines
            // collection instead.
            var UserOrderBasketLines = userOrderBasketLineRepository.Query.Where(uobl => uobl.UserOrderBasketHeader.Id == basketHeader.Id && uobl.OrderSubLineNo == 0).OrderBy(uobl => uobl.OrderLineNo).ToList();

            PurchaseOrderModel.OrderVatCalculation orderVatCalculation = GetTotalVatValueForItems(UserOrderBasketLines, user, country);

            // When IsSupplyQuantity is off, the goods VAT total decides whether delivery carries
            // VAT; when it is on, the payment VAT total decides. A zero total makes the rate 0.
            if (orderVatCalculation.VatValue == decimal.Zero && !OrderConfiguration.IsSupplyQuantity)
            {
                vatRate = 0;
            }
            else if (orderVatCalculation.PaymentVatValue == decimal.Zero && OrderConfiguration.IsSupplyQuantity)
            {
                vatRate = 0;
            }

            // Single throws unless exactly one AR Customer account matches the user's account id.
            Account account = accountRepository.Query.Single(d => d.Type == "AR Customer" && d.Id == user.Account.Id);

            decimal ExRate = 0;
            var toDay = DateTime.Now.Date;
            // Only rates dated strictly before today count, so a rate entered for today is
            // ignored. The latest earlier rate wins, and 1 is used when none exists.
            CurrencyRate currencyRate = currencyRatesRepository.Query.Where(s => s.CurrencyId == user.CurrencyId && s.RateDate < toDay).OrderByDescending(s => s.RateDate).FirstOrDefault();
            if (currencyRate != null)
                ExRate = currencyRate.ExchangeRate;
            else
                ExRate = 1;

            // The rate is copied to the service rate and to the ref output before the lookup. The
            // lookup receives the already-adjusted rate, so a basket with zero VAT prices delivery
            // at 0%.
            vatRateService = vatRate;
            shippingVatRate = vatRateService;

            NORDEMEX.eCommerce.Domain.Entities.CompanyDetail CompanyDetail = GetCompanyDetail();

            // Builds the delivery services from carrier assignment rules and postcode groups,
            // using the VAT rate, exchange rate and company details gathered above.
            deliveryCharges = GetCarrierAssignmentRuleAndPostCode(basketHeader, country, postCode, vatRateService, orderVatCalculation, ExRate, chkVatExemptCountry, chkUserDeliveryAddress,
                    deliveryChargeRepository, carrierAssignmentRuleRepository, postCodeGroupLineRepository, systemConfigurationRepository, userOrderBasketHeaderRepository, packagingGroupRepository, telesales, deliveryServiceAddress, CompanyDetail, shipToAddressLine1, deliveryCode, ref LorviViaShippingRates, isEstimateDeliveryOptions, isCalApiRate);

            // The VAT calculation's error message and result are attached whether or not any
            // delivery service was found.
            deliveryCharges.WithErrorMessage(orderVatCalculation.ErrorMessage);
            deliveryCharges.OrderVatCalculation = orderVatCalculation;

            // When goods VAT is non-zero, in either configuration, the ref output is set to
            // vatRate again after the lookup.
            if (!OrderConfiguration.IsSupplyQuantity && orderVatCalculation.VatValue != decimal.Zero)
            { 
                shippingVatRate = vatRate;
            }
            else if (OrderConfiguration.IsSupplyQuantity && orderVatCalculation.VatValue != decimal.Zero)
            { 
               
                shippingVatRate = vatRate;

            }

            // Both goods VAT totals are stored, so callers can use whichever one matches the
            // IsSupplyQuantity setting.
            deliveryCharges.GoodsVat = orderVatCalculation.VatValue;
            deliveryCharges.PaymentGoodsVat = orderVatCalculation.PaymentVatValue;
            

            // There are two separate failures. Here no service at all matched the country, area
            // and postcode; below, services existed but the basket's products removed every one of
            // them.
            if (!deliveryCharges.deliveryServices.Any())
            {
                deliveryCharges.WithErrorMessage("Your country area postcode not found in our system for this order, please update order or please goto My Account and change your postcode, if you have choose alternate address please enter valid postcode.");
                deliveryCharges.MessageStatus = MessageStatus.Error;
            }
            else
            {
                // The list is replaced with the result of CheckDeliveryServicesProduct over the
                // basket's lines. If that result is empty, the error message tells the user to
                // remove the products that can't be shipped to this area.
                deliveryCharges.deliveryServices = CheckDeliveryServicesProduct(basketHeader.UserOrderBasketLines.ToList(), deliveryCharges.deliveryServices);
                if (!deliveryCharges.deliveryServices.Any())
                {
                    deliveryCharges.WithErrorMessage("Sorry we cannot ship ‘Products (Invalid Products)’ to this area, please check our Delivery Terms. Please remove these items from your basket and proceed to checkout. If you are still having problems please contact our customer services.");
                    deliveryCharges.MessageStatus = MessageStatus.Error;
                }
            }
            return deliveryCharges;
        }
    }
}
