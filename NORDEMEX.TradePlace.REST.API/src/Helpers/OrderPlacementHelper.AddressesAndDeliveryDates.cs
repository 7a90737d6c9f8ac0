/*
 * Resolves the ship-to, bill-to and ship-from addresses for an order built from an incoming order
 * placement request, and works out its first available delivery date. UserShippingAddress matches
 * the request's ship-to party against the user's stored addresses and inserts a new address when
 * none matches. MapShippingAddress resolves the basket's default, bill and delivery addresses, and
 * writes any fallback ids back to the basket header. AddValidHolidayDeliveryDates turns the
 * configured holiday list into normalized date strings, which DeliveryDateCalculate uses together
 * with carrier, service, area and weekday rules to fill the delivery calendar and flag
 * weight-limit breaches on the checkout details. The methods share the injected repositories,
 * Request, eCommerceControl and ShippingWarehouseCalculation.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Integration.Services;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.TradePlace.REST.API.Models.OrderPlacement;
using PurchaseOrderModel = NORDEMEX.TradePlace.REST.API.Models.OrderPlacement.PurchaseOrderModel;
using NORDEMEX.TradePlace.REST.API.Models.OrderPlacementRequest;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;

namespace NORDEMEX.TradePlace.REST.API.Helpers
{
    public partial class OrderPlacementHelper : BaseHelper
    {
        /// <summary>
        /// Get User Shipping Address From Trade Place Order
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        private UserAddress UserShippingAddress(User user)
        {
            // The ship-to data comes from the request header. A stored address matches when it is
            // not the "Default" one, its UserAdd1 is non-empty and appears inside the request
            // street (trimmed, lower-cased), and its post code equals the request post code after
            // the same normalizing. For example, a stored "12 high street" matches the request
            // street "12 High Street, Unit 4". The first match is used.
            var shippingAddress = Request.BusinessMessage.OrderPlacementRequest.OrderPlacementRequestHeader;
            //Shipping Address - Party
            if (shippingAddress.ShipToParty != null && shippingAddress.ShipToParty.Party != null)
            {
                //Check Address Exist in TP
                var userShippingAddress = userAddressRepository.Query.Where(a => a.User.Id == user.Id && a.DeliveryCode != "Default" 
                                            && (!String.IsNullOrEmpty(a.UserAdd1) && !String.IsNullOrEmpty(shippingAddress.ShipToParty.Party.Street) && shippingAddress.ShipToParty.Party.Street.ToLower().Trim().Contains(a.UserAdd1.ToLower().Trim()))
                                            && a.UserPostCode != null && a.UserPostCode.ToLower().Trim() == shippingAddress.ShipToParty.Party.PostalCode.ToLower().Trim())
                                        .FirstOrDefault();
                //Saving new UserAddress (when user doesn't have this address)
                if (userShippingAddress == null)
                {
                    // A new address is built only when no stored address matched, so repeated
                    // requests with the same street and post code reuse one row.
                    var userAddress = new UserAddress();
                    int countryId = 0;
                    Country country = new Country();
                    // The country lookup depends on the street being present, not on the country
                    // code; with an empty street the control record's country is used instead.
                    if (!string.IsNullOrEmpty(shippingAddress.ShipToParty.Party.Street))
                    {
                        // The request CountryCode is compared with ISOCountryCode3, with both
                        // sides trimmed and upper-cased.
                        country = countryRepository.Query.Where(s => s.ISOCountryCode3.Trim().ToUpper() == shippingAddress.ShipToParty.Party.CountryCode.ToString().Trim().ToUpper()).FirstOrDefault();
                        if (country != null)
                        {
                            countryId = country.Id;
                            userAddress.Country = country;
                        }
                    }
                    else
                    {
                        countryId = eCommerceControl.Country.Id;
                        country = countryRepository.Query.Where(c => c.Id == countryId).FirstOrDefault();
                        userAddress.Country = country;
                    }

                    // countryId is still 0 when the ISO lookup found no country, so this falls
                    // back to the control record's country and replaces any Country set above.
                    if (!(countryId > 0))
                    {
                        countryId = eCommerceControl.Country.Id;
                        country = countryRepository.Query.Where(c => c.Id == countryId).FirstOrDefault();
                        userAddress.Country = country;
                    }

                    userAddress.CountryId = countryId;

                    // The delivery-day row is resolved from post code prefixes, from longest to
                    // shortest, and falls back to the "Unknown" row.
                    var postCodeDelDay = new PostCodeDelDay();

                    if (!String.IsNullOrEmpty(shippingAddress.ShipToParty.Party.PostalCode))
                    {
                        // For "AB12 3CD" the lookups try "AB12", then "AB1", then "AB". Each
                        // prefix must occur at most once in the table, because SingleOrDefault
                        // throws on duplicates.
                        postCodeDelDay = postCodeDelDayRepository.Query.SingleOrDefault(p => p.PostCode == shippingAddress.ShipToParty.Party.PostalCode.Substring(0, 4));

                        if (postCodeDelDay == null)
                            postCodeDelDay = postCodeDelDayRepository.Query.SingleOrDefault(p => p.PostCode == shippingAddress.ShipToParty.Party.PostalCode.Substring(0, 3));

                        if (postCodeDelDay == null)
                            postCodeDelDay = postCodeDelDayRepository.Query.SingleOrDefault(p => p.PostCode == shippingAddress.ShipToParty.Party.PostalCode.Substring(0, 2));
                    }

                    // The Id test also catches the placeholder from new PostCodeDelDay() that is
                    // kept when PostalCode is empty, since that object has no database-assigned
                    // Id.
                    if (postCodeDelDay == null || postCodeDelDay.Id <= 0)
                        postCodeDelDay = postCodeDelDayRepository.Query.SingleOrDefault(p => p.PostCode == "Unknown");

                    int postCodeId = postCodeDelDay.Id;

                    userAddress.PostCodeId = postCodeId;
                    userAddress.DateTimeStamp = DateTime.Now;
                    // "Other" marks addresses created from requests. The match query above
                    // excludes only "Default", so these rows are found again later.
                    userAddress.DeliveryCode = "Other";
                    userAddress.UserId = user.Id;
                    userAddress.UserAdd1 = shippingAddress.ShipToParty.Party.Street;
                    userAddress.UserCounty = shippingAddress.ShipToParty.Party.District;
                    userAddress.UserPostCode = shippingAddress.ShipToParty.Party.PostalCode;
                    userAddress.UserTown = shippingAddress.ShipToParty.Party.City;
                    // "N" keeps this address from being chosen as the default ship-to, which
                    // MapShippingAddress looks up by DefaultShipTo "Y".
                    userAddress.DefaultShipTo = "N";
                    userAddress.ShipToTelephone = shippingAddress.ShipToParty.Party.PhoneNumber;
                    userAddress.ShipToMobileNo = shippingAddress.ShipToParty.Party.MobilePhoneNumber;

                    // The address is saved at once so that it gets an Id and the next request with
                    // the same address finds it.
                    userAddressRepository.Add(userAddress);
                    userAddressRepository.SaveChanges();
                    userShippingAddress = userAddress;
                }
                // Returns either the matched stored address or the newly saved one.
                return userShippingAddress;
            }
            // Null when the request carries no ship-to party.
            return null;
        }

        /// <summary>
        /// Get ware house address
        /// </summary>
        /// <param name="userOrderBasketHeader"></param>
        /// <returns></returns>
        private UserAddress GetShippingWareHouseAddress(UserOrderBasketHeader userOrderBasketHeader)
        {
            // Chooses the warehouse that the order ships from, based on the warehouses assigned to
            // the basket lines.
            WareHouse wareHouse = null;
            // Lines without a WareHouseId are ignored.
            var wareHouseLines = userOrderBasketHeader.UserOrderBasketLines.Where<UserOrderBasketLine>(s => s.WareHouseId.HasValue);
            // Counts the distinct warehouse ids. Lines with ids 3, 3 and 5 give two, so the
            // default warehouse is used. Lines with ids 3 and 3 give one, so the first line's
            // warehouse is used.
            if (wareHouseLines.ToList().GroupBy(i => i.WareHouseId).Select(g => g.Key).Count() > 1)
                wareHouse = ShippingWarehouseCalculation.DefaultWareHouseWhenMultiple;
            else if (wareHouseLines.Any())
                wareHouse = wareHouseLines.FirstOrDefault().WareHouse;
            // Also covers a basket where no line has a warehouse.
            if (wareHouse == null)
                wareHouse = ShippingWarehouseCalculation.DefaultWareHouseWhenMultiple;
            // Copies the warehouse's address fields into a UserAddress that is not saved, so
            // callers can treat it like any other address.
            if (wareHouse != null)
            {
                return new UserAddress
                {
                    UserAdd1 = wareHouse.Address1,
                    UserAdd2 = wareHouse.Address2,
                    UserAdd3 = wareHouse.Address3,
                    Country = wareHouse.Country,
                    CountryId = wareHouse.CountryId,
                    UserPostCode = wareHouse.PostCode,
                    UserTown = wareHouse.Town,
                    UserCounty = wareHouse.County
                };
            }

            // An empty address is returned when not even a default warehouse is configured.
            return new UserAddress();
        }

        /// <summary>
        /// Get shipping from address
        /// </summary>
        /// <param name="userOrderBasketHeader"></param>
        /// <returns></returns>
        private UserAddress GetShippingFromAddress(UserOrderBasketHeader userOrderBasketHeader)
        {
            // Warehouse-based shipping replaces the company address as the origin only while
            // ShippingWarehouseCalculation.InUse is set.
            if (ShippingWarehouseCalculation.InUse)
               return GetShippingWareHouseAddress(userOrderBasketHeader);
            else
            {
                // Otherwise the company's own address is the ship-from point, copied field by
                // field into a UserAddress that is not saved.
                var companyDetail = GetCompanyDetail(companyDetailRepository);
                return new UserAddress
                {
                    UserAdd1 = companyDetail.CompanyAddress1,
                    UserAdd2 = companyDetail.CompanyAddress2,
                    UserAdd3 = companyDetail.CompanyAddress3,
                    Country = companyDetail.Country,
                    CountryId = companyDetail.CountryId,
                    UserPostCode = companyDetail.CompanyPostCode,
                    UserTown = companyDetail.CompanyTown,
                    UserCounty = companyDetail.CompanyCounty
                };
            }
        }
        /// <summary>
        /// Map Bill and shipping address
        /// </summary>
        /// <param name="basketHeader"></param>
        /// <param name="shipToDefault"></param>
        /// <param name="billAddress"></param>
        /// <param name="shipToAddress"></param>
        /// <param name="userAddressRepository"></param>
        /// <param name="userOrderBasketHeaderRepository"></param>
        private void MapShippingAddress(UserOrderBasketHeader basketHeader,
           out UserAddress shipToDefault,
           out UserAddress billAddress,
           out UserAddress shipToAddress,
           IUserAddressRepository userAddressRepository, IUserOrderBasketHeaderRepository userOrderBasketHeaderRepository)
        {
            //shipToDefault
            shipToDefault = userAddressRepository.Query.Where(ua => ua.User.Id == basketHeader.User.Id && ua.DeliveryCode == "ShipTo" && ua.DefaultShipTo == "Y" && ua.ShipToAddressActive == true).FirstOrDefault();
            // If no active default ship-to exists, any active ShipTo address of the user is taken.
            // First throws when the user has none, so at least one active ShipTo address is
            // required.
            if (shipToDefault == null)
            {
                shipToDefault = userAddressRepository.Query.Where(ua => ua.User.Id == basketHeader.User.Id && ua.DeliveryCode == "ShipTo" && ua.ShipToAddressActive == true).First();
            }
            //billAddress
            billAddress = userAddressRepository.Query.SingleOrDefault(ua => ua.User.Id == basketHeader.User.Id && ua.Id == basketHeader.BillAddressId);
            // The bill address must belong to the basket's user and match BillAddressId. Otherwise
            // the user's "Default" address is used, which must exist because First is called.
            if (billAddress == null)
            {
                var billAddrNew = userAddressRepository.Query.Where(ua => ua.User.Id == basketHeader.User.Id && ua.DeliveryCode == "Default").First();
                // The fallback id is stored on the basket so that later lookups hit directly.
                basketHeader.BillAddressId = billAddrNew.Id;
                billAddress = billAddrNew;
            // Persists the corrected BillAddressId through the basket repository.
            userOrderBasketHeaderRepository.SaveChanges();
            }
            //shipToAddress
            shipToAddress = userAddressRepository.Query.SingleOrDefault(ua => ua.Id == basketHeader.DeliveryAddressId);
            // Unlike the bill address, this lookup is by id only and is not restricted to the
            // basket's user.
            if (shipToAddress == null)
            {
                // Uses the same fallback order as shipToDefault: first the active default ShipTo,
                // then any active ShipTo.
                var shipToAddrNew = userAddressRepository.Query.Where(ua => ua.User.Id == basketHeader.User.Id && ua.DeliveryCode == "ShipTo" && ua.DefaultShipTo == "Y" && ua.ShipToAddressActive == true).FirstOrDefault();
                if (shipToAddrNew == null)
                {
                    shipToAddrNew = userAddressRepository.Query.Where(ua => ua.User.Id == basketHeader.User.Id && ua.DeliveryCode == "ShipTo" && ua.ShipToAddressActive == true).First();
                }
                // The chosen delivery address id is written back to the basket and saved, so the
                // basket and the out value agree.
                basketHeader.DeliveryAddressId = shipToAddrNew.Id;
                shipToAddress = shipToAddrNew;
                userOrderBasketHeaderRepository.SaveChanges();
            }
        }

        /// <summary>
        /// Create new Delivery date with holidays
        /// </summary>
        /// <returns></returns>
        private List<string> AddValidHolidayDeliveryDates()
               {
            // Returns the holiday dates as "yyyy-MM-dd" strings, compared later by
            // DeliveryDateCalculate.
            var deliveryHolidayDates = new List<string>();
            // Holidays are read from the first row of the weekend/holiday settings, the same row
            // whose weekday flags DeliveryDateCalculate reads.
            var advancedPostCodeSetting = deliveryWeekendHolidayRepository.Query.FirstOrDefault();
            if (advancedPostCodeSetting != null && !string.IsNullOrEmpty(advancedPostCodeSetting.HolidayDate))
            {
                // HolidayDate is a comma-separated list; empty entries are dropped.
                var dates = advancedPostCodeSetting.HolidayDate.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                dates.ToList().ForEach(
                        x =>
                        {
                            DateTime date;
                            // Entries that DateTime.TryParse cannot read, using the current
                            // culture, are skipped silently; valid ones are cut to their date and
                            // re-formatted, so every kept string has one format.
                            if (DateTime.TryParse(x, out date))
                                deliveryHolidayDates.Add(date.Date.ToString("yyyy-MM-dd"));
                        });
                    }
            return deliveryHolidayDates;
                }

        /// <summary>
        /// Delivery date calculate
        /// </summary>
        /// <param name="user"></param>
        /// <param name="basketHeader"></param>
        /// <param name="eCommerceControl"></param>
        /// <param name="postCodeDelDay"></param>
        /// <param name="deliveryAddress"></param>
        /// <param name="deliveryCountry"></param>
        /// <param name="basketlines"></param>
        /// <param name="purchaseOrder"></param>
        /// <param name="deliveryDateCalendar"></param>
        /// <param name="deliveryHolidaysDate"></param>
        private void DeliveryDateCalculate(User user, ref UserOrderBasketHeader basketHeader, ECommerceControl eCommerceControl, PostCodeDelDay postCodeDelDay, UserAddress deliveryAddress, Country deliveryCountry, PurchaseOrderModel.BasketLines basketlines, ref PurchaseOrderModel.DeliveryDateCalendar deliveryDateCalendar, List<string> deliveryHolidaysDate, NORDEMEX.TradePlace.REST.API.Models.OrderPlacement.PurchaseOrderModel.CheckOutDetails checkOutDetails)
        {
            // Nothing is calculated, and the calendar and checkout details are left untouched,
            // when the line has no DeliveryServiceId.
            if (!String.IsNullOrEmpty(basketlines.DeliveryServiceId))
            {
                // The value must hold at least three comma-separated integers: the delivery charge
                // id, the post code group line id and the carrier assignment rule id, e.g.
                // "7,12,3". Convert.ToInt32 throws on any non-numeric part.
                string[] deliveryServiceId = basketlines.DeliveryServiceId.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                int deliveryChargeId = Convert.ToInt32(deliveryServiceId[0]);
                int postCodeGroupLineId = Convert.ToInt32(deliveryServiceId[1]);
                int carrierAssignmentRuleId = Convert.ToInt32(deliveryServiceId[2]);
                // The group line must exist exactly once (Single) and the carrier rule at least
                // once (First), or these calls throw.
                DeliveryCharges deliveryCharge = deliveryChargeRepository.Query.SingleOrDefault(x => x.Id == deliveryChargeId);
                PostCodeGroupLine postCodeGroupLine = postCodeGroupLineRepository.Query.Single(x => x.Id == postCodeGroupLineId);
                CarrierAssignmentRule carrierAssignmentRule = carrierAssignmentRuleRepository.Query.First(x => x.Id == carrierAssignmentRuleId);

                // Up to three service codes in this configuration row enable carrier delivery
                // instructions at checkout.
                var carrierDeliveryInstructionID = systemConfigurationRepository.Query.Where(s => s.SystemConfigType == "CarrierDeliveryInstructions"
                                                && s.MainCategory == "Checkout Settings"
                                                && s.SubCategory == "Delivery"
                                                ).FirstOrDefault();
                
                // Each non-empty column is compared with the charge's service code,
                // case-insensitively and trimmed. Any match sets the flag to true; it is never set
                // back to false here.
                if (carrierDeliveryInstructionID != null)
                {
                    if (!String.IsNullOrEmpty(carrierDeliveryInstructionID.SystemConfigColumn1))
                    {
                        if (carrierDeliveryInstructionID.SystemConfigColumn1.Trim().ToLower() == deliveryCharge.Services.ServiceCode.Trim().ToLower())
                            checkOutDetails.CarrierDeliveryInstructions = true;
                    }
                    if (!String.IsNullOrEmpty(carrierDeliveryInstructionID.SystemConfigColumn2))
                    {
                        if (carrierDeliveryInstructionID.SystemConfigColumn2.Trim().ToLower() == deliveryCharge.Services.ServiceCode.Trim().ToLower())
                            checkOutDetails.CarrierDeliveryInstructions = true;
                    }
                    if (!String.IsNullOrEmpty(carrierDeliveryInstructionID.SystemConfigColumn3))
                    {
                        if (carrierDeliveryInstructionID.SystemConfigColumn3.Trim().ToLower() == deliveryCharge.Services.ServiceCode.Trim().ToLower())
                            checkOutDetails.CarrierDeliveryInstructions = true;
                    }
                }

                var exceedsWeightLimit = false;
                var valueCheckExceedWeight = false;
                var areaWeightExceed = false;
                // If any basket product has ProductDetailStockAvailableFlag "N", the service lead
                // time is added to the date below.
                var areaRestriction = basketHeader.UserOrderBasketLines.Any(x => x.ProductDetail.ProductDetailStockAvailableFlag == "N");
                var deliveryArea = new AllAreas();
                // The delivery area comes from the post code group, unless the carrier uses its
                // own transport and the delivery address has an area of its own.
                deliveryArea = postCodeGroupLine.PostCodeGroup.Area;
                if (deliveryCharge.Carrier.IsCarrierOwnTransport == true)
                {
                    if (deliveryAddress.Area != null)
                        deliveryArea = deliveryAddress.Area;
                }

                // Starts from now with no extra days; the steps below add days to this base.
                int noDays = 0;
                DateTime firstAvailableDeliveryDate = DateTime.Now;
                string deliveryDays = "";
                // Every weekday starts as deliverable. The weekend/holiday settings can turn days
                // off, and CalculateDeliveryDay may change them further.
                string deliverSunFlag = "Y";
                string deliverMonFlag = "Y";
                string deliverTueFlag = "Y";
                string deliverWedFlag = "Y";
                string deliverThurFlag = "Y";
                string deliverFriFlag = "Y";
                string deliverSatFlag = "Y";

                var deliveryWeekendHoliday = deliveryWeekendHolidayRepository.Query.FirstOrDefault();
                if (deliveryWeekendHoliday != null)
                {
                    if (!deliveryWeekendHoliday.SunFlag)
                        deliverSunFlag = "N";
                    if (!deliveryWeekendHoliday.MonFlag)
                        deliverMonFlag = "N";
                    if (!deliveryWeekendHoliday.TueFlag)
                        deliverTueFlag = "N";
                    if (!deliveryWeekendHoliday.WedFlag)
                        deliverWedFlag = "N";
                    if (!deliveryWeekendHoliday.ThuFlag)
                        deliverThurFlag = "N";
                    if (!deliveryWeekendHoliday.FriFlag)
                        deliverFriFlag = "N";
                    if (!deliveryWeekendHoliday.SatFlag)
                        deliverSatFlag = "N";
                }
                // When BOSystemId matches the value compared here, none of the day additions are
                // made and CalculateDeliveryDay is not called, so the date starts at now and
                // deliveryDays stays empty.
                bool isAstuteEnabled = ERPCredentials.BOSystemId.ToLowerInvariant() == "astute" ? true : false;
                if (!isAstuteEnabled)
                {
                    // Example: country extra 2 days, now 15:00, carrier despatch cut-off 14:00
                    // (passed, +1), group line extra 1 day, no stock restriction, service cut-off
                    // 16:00 (not passed). The result is now plus 4 days.
                    noDays += deliveryCountry.ExtraNoOfDaysRequiredForDelivery;
                    firstAvailableDeliveryDate = DateTime.Now.AddDays(noDays);
                    if (carrierAssignmentRule.Carrier.CutOffDespatchTime < DateTime.Now.TimeOfDay)
                        firstAvailableDeliveryDate = firstAvailableDeliveryDate.AddDays(1);
                    firstAvailableDeliveryDate = firstAvailableDeliveryDate.AddDays(postCodeGroupLine.NoExtraDaysRequiredForDelivery);
                    if (areaRestriction)
                        firstAvailableDeliveryDate = firstAvailableDeliveryDate.AddDays(deliveryCharge.Services.LeadTime);
                    if (deliveryCharge.Services.CutOffTime < DateTime.Now.TimeOfDay)
                        firstAvailableDeliveryDate = firstAvailableDeliveryDate.AddDays(1);
                    // The flags and deliveryDays are passed by ref, so the values used below are
                    // whatever CalculateDeliveryDay leaves in them.
                    CalculateDeliveryDay(deliveryCharge, deliveryArea,
                                        ref deliveryDays, ref deliverSunFlag,
                                        ref deliverMonFlag, ref deliverTueFlag,
                                        ref deliverWedFlag, ref deliverThurFlag,
                                        ref deliverFriFlag, ref deliverSatFlag);
                }
                // The calendar adjustment runs before the weekend rule; the holiday loop below
                // repeats both in the same order.
                firstAvailableDeliveryDate = DisplayDeliveryDaysInCalender(basketHeader, firstAvailableDeliveryDate, deliverSunFlag, deliverMonFlag, deliverTueFlag, deliverWedFlag, deliverThurFlag, deliverFriFlag, deliverSatFlag);
                firstAvailableDeliveryDate = CheckDayOfWeek(basketHeader, firstAvailableDeliveryDate, deliverSunFlag, deliverMonFlag, deliverTueFlag, deliverWedFlag, deliverThurFlag, deliverFriFlag, deliverSatFlag);

                /*Delivery Holiday Date filter*/              
                if (deliveryHolidaysDate.Any())
                {
                    // Loop until the date lands on no holiday. Each hit moves one day, re-applies
                    // the weekday flags and the weekend rule, then rescans the whole list, because
                    // a shifted date can fall on another holiday. The loop ends on the first date
                    // that is no holiday; the weekday rules were applied to it already.
                    while (true)
                    {
                        bool holidayFound = false;
                        foreach (var date in deliveryHolidaysDate)
                        {
                            // The normalized strings parse back with Convert.ToDateTime, and only
                            // the date parts are compared.
                            if (Convert.ToDateTime(date).Date == firstAvailableDeliveryDate.Date)
                            {
                                firstAvailableDeliveryDate = firstAvailableDeliveryDate.AddDays(1);
                                firstAvailableDeliveryDate = DisplayDeliveryDaysInCalender(basketHeader, firstAvailableDeliveryDate, deliverSunFlag, deliverMonFlag, deliverTueFlag, deliverWedFlag, deliverThurFlag, deliverFriFlag, deliverSatFlag);
                                firstAvailableDeliveryDate = CheckDayOfWeek(basketHeader, firstAvailableDeliveryDate, deliverSunFlag, deliverMonFlag, deliverTueFlag, deliverWedFlag, deliverThurFlag, deliverFriFlag, deliverSatFlag);
                                holidayFound = true;
                                // Leaving the foreach restarts the scan over the full list for the
                                // shifted date.
                                break;
                            }
                        }
                        if (!holidayFound)
                            break;
                    }
                }

                // This holds the value from CalculateDeliveryDay, or "" when that call was
                // skipped.
                deliveryDateCalendar.DeliveryDays = deliveryDays;
                // Reset first, so only a breach found below sets it.
                deliveryDateCalendar.ExceedsLimitWeight = false;

                // A limit of 0 means the country has no maximum. TotalWeight must have a value
                // whenever a limit is set.
                if (deliveryCountry.MaximumOrderWeight == 0)
                    exceedsWeightLimit = false;
                else
                {
                    // The comparison is strict, so an order exactly at the limit passes.
                    if (deliveryCountry.MaximumOrderWeight < basketHeader.TotalWeight.Value)
                    {
                        exceedsWeightLimit = true;
                        var errorMessage = "Country " + deliveryCountry.CountryName + " maximum order weight limit is" + deliveryCountry.MaximumOrderWeight.ToString() + " " + eCommerceControl.WeightUnit + ", your order weight " + basketHeader.TotalWeight.ToString() + " " + eCommerceControl.WeightUnit + ", please remove some item or cancel order.";
                        deliveryDateCalendar.ExceedsLimitWeightMessage = errorMessage;
                    }
                }
                // The post code group's maximum works the same way, with 0 meaning no limit.
                if (postCodeGroupLine.PostCodeGroup.MaximumOrderWeight == 0)
                    valueCheckExceedWeight = false;
                else
                {
                    if (postCodeGroupLine.PostCodeGroup.MaximumOrderWeight < basketHeader.TotalWeight.Value)
                    {
                        valueCheckExceedWeight = true;
                        var errorMessage = "Area " + deliveryArea.Description + " maximum order weight limit is " + postCodeGroupLine.PostCodeGroup.MaximumOrderWeight.ToString() + " " + eCommerceControl.WeightUnit + ", your order weight " + basketHeader.TotalWeight.ToString() + " " + eCommerceControl.WeightUnit + ", please remove some item or cancel order.";
                        // Each failing check overwrites the message, so when several fail, the one
                        // shown is from the last in the order country, group, carrier rule.
                        deliveryDateCalendar.ExceedsLimitWeightMessage = errorMessage;
                    }
                }

                // From and To both 0 means no weight band. Otherwise the weight must lie in the
                // inclusive range; with 10 to 50, a weight of 50 passes and 60 fails.
                if (carrierAssignmentRule.FromWeight == 0 && carrierAssignmentRule.ToWeight == 0)
                    areaWeightExceed = false;
                else
                {
                    if (carrierAssignmentRule.FromWeight > basketHeader.TotalWeight.Value || carrierAssignmentRule.ToWeight < basketHeader.TotalWeight.Value)
                    {
                        areaWeightExceed = true;
                        var errorMessage = "Area Area " + deliveryArea.Description + " order weight limit is (" + carrierAssignmentRule.FromWeight.ToString() + " " + eCommerceControl.WeightUnit + " to " + carrierAssignmentRule.ToWeight.ToString() + " " + eCommerceControl.WeightUnit + ", your order weight " + basketHeader.TotalWeight.ToString() + " " + eCommerceControl.WeightUnit + ", please add or delete some item or cancel order.";
                        deliveryDateCalendar.ExceedsLimitWeightMessage = errorMessage;
                    }
                }

                // Any one breach marks the order invalid; IsValidOrder is never set to true here.
                if (areaWeightExceed || exceedsWeightLimit || valueCheckExceedWeight)
                {
                    deliveryDateCalendar.ExceedsLimitWeight = true;
                    checkOutDetails.IsValidOrder = false;
                }

                // A stored delivery date equal to SqlDateTime.MinValue (1753-01-01) counts as not
                // chosen and is replaced by the computed first date. A null DeliveryDate is
                // treated the same way.
                deliveryDateCalendar.DeliveryDate = (!basketHeader.DeliveryDate.HasValue || basketHeader.DeliveryDate == SqlDateTime.MinValue.Value) ? firstAvailableDeliveryDate : basketHeader.DeliveryDate.GetValueOrDefault();
                // A date already stored on the basket is kept; otherwise the computed first date
                // is offered.
                deliveryDateCalendar.FirstAvailableDeliveryDate = firstAvailableDeliveryDate;
            }
        }

        /// <summary>
        /// Applies the weekend-ordering rule to a candidate delivery date: when today is Friday,
        /// Saturday or Sunday and the candidate is a Monday, the date moves to Tuesday and is
        /// passed through DisplayDeliveryDaysInCalender again, whose result is returned. On an
        /// order placed on Saturday, a Monday candidate becomes Tuesday before the calendar
        /// adjustment. The adjusted result is not checked against the Monday rule a second time.
        /// Any other day or candidate is returned unchanged.
        /// </summary>
        private static DateTime CheckDayOfWeek(UserOrderBasketHeader basketHeader, DateTime firstAvailableDeliveryDate, string deliverSunFlag, string deliverMonFlag, string deliverTueFlag, string deliverWedFlag, string deliverThurFlag, string deliverFriFlag, string deliverSatFlag)
        {
            if ((DateTime.Now.DayOfWeek == DayOfWeek.Friday || DateTime.Now.DayOfWeek == DayOfWeek.Saturday || DateTime.Now.DayOfWeek == DayOfWeek.Sunday)
                && firstAvailableDeliveryDate.DayOfWeek == DayOfWeek.Monday)
            {
                firstAvailableDeliveryDate = firstAvailableDeliveryDate.AddDays(1);
                firstAvailableDeliveryDate = DisplayDeliveryDaysInCalender(basketHeader, firstAvailableDeliveryDate, deliverSunFlag, deliverMonFlag, deliverTueFlag, deliverWedFlag, deliverThurFlag, deliverFriFlag, deliverSatFlag);
            }
            return firstAvailableDeliveryDate;
        }
    }
}
