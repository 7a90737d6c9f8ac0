/*
 * Turns a raw back-office price and promotion row into the figures a shop page shows: price-list
 * price, sales price, discount, VAT and percent off RRP. Public calls go through
 * GetSalesPriceAndPromotions to CallGetSalesPrice, which applies special-price rules first and
 * promotion rules after them. GetAllSalesPrices copies those results into a smaller object.
 * Quantity breaks come from a second repository. Both repositories share one DbContext held in
 * static state for the AppDomain's lifetime. A missing user or a null repository result produces
 * zeroed objects instead of null.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using System;
using System.Runtime.Caching;


namespace NORDEMEX.Web
{
    public static class PricingHelper
    {
        private static GetSalePriceAndPromotionsRepository getSalePriceAndPromotionRepository;
        static GetPriceAndQtyBreaksRepository getPriceAndQtyBreaksRepository;
        static ObjectCache cache;
        static Object locker;

        /// <summary>
        /// A single DbContext is shared by both repositories and by every caller that goes through
        /// this static class, the integration jobs outside a web request among them.
        /// </summary>
        static PricingHelper()
        {
            // The static constructor runs once, before any member of the class is first used.
            locker = new object();
            cache = MemoryCache.Default;
            var dbContext = new NORDEMEXDbContext();
            getSalePriceAndPromotionRepository = new GetSalePriceAndPromotionsRepository(dbContext);
            getPriceAndQtyBreaksRepository = new GetPriceAndQtyBreaksRepository(dbContext);
        }

        #region public methods

        /// <summary>
        /// Returns a GetSalePriceAndPromotions object from the Back Office containing Price and Promotion info
        /// </summary>
        /// <param name="callType">Type of data being requested i.e. Promotion, Price, or PricePromotion</param>
        /// <param name="user">Current User</param>
        /// <param name="backOfficeProductCode">Product Code</param>
        /// <param name="warehouseCode">Warehouse Code</param>
        /// <param name="quantityOrdered">Quantity Ordered</param>
        /// <param name="unitOfMeasurementId">Unit Of Measurement Id</param>
        /// <param name="uniqueSessionId">Current User Session Id</param>
        /// <param name="priceListId">PriceListId for when doing B2B</param>
        /// <returns>GetAllSalesPrices containing up to 3 sets of Prices i.e. Sales Price with or without Promotion</returns>
        /// 
        public static GetAllSalesPrices GetAllSalesPrices(string callType, User user, string backOfficeProductCode, string warehouseCode, decimal quantityOrdered, int unitOfMeasurementId, string uniqueSessionId, string BOSystemId, int priceListId = 0)
        {
            // clearPromotionResult keeps its default of true here. DefaultWebPrice and the raw
            // back-office flags are not copied into the returned object.
            var result = GetSalesPriceAndPromotions(callType, user, backOfficeProductCode, warehouseCode, quantityOrdered, unitOfMeasurementId, uniqueSessionId, BOSystemId, priceListId);

            return new GetAllSalesPrices
            {
                DiscountAmount = result.DiscountAmount,
                DiscountPercentage = result.DiscountPercentage,
                InitialPriceExVat = result.InitialPriceExVat,
                InitialPriceIncVat = result.InitialPriceIncVat,
                PriceListPriceExVat = result.PriceListPriceExVat,
                PriceListPriceIncVat = result.PriceListPriceIncVat,
                SalesPriceExVat = result.SalesPriceExVat,
                SalesPriceIncVat = result.SalesPriceIncVat,
                VatAmount = result.VatAmount,
                VatPercentage = result.VatPercentage,
                RRPIncVat = result.RRPIncVat,
                HasPricePromotion = result.HasPricePromotion,
                PORPercentage = result.PORPercentage,
                PricePromotionLineId = result.PricePromotionLineId
            };
        }


        public static GetSalePriceAndPromotions GetSalesPriceAndPromotions(string callType, User user, string backOfficeProductCode, string warehouseCode, decimal quantityOrdered, int unitOfMeasurementId, string uniqueSessionId, string BOSystemId, int priceListId = 0, bool clearPromotionResult = true)
        {
            // Returns zeros with HasPricePromotion "N" before any repository call.
            // CallGetSalesPrice reads user.Id, so a null user must stop here.
            if (user == null)
                return new GetSalePriceAndPromotions
                {
                    InitialPriceExVat = 0,
                    InitialPriceIncVat = 0,
                    PriceListPriceExVat = 0,
                    PriceListPriceIncVat = 0,
                    SalesPriceExVat = 0,
                    SalesPriceIncVat = 0,
                    DefaultWebPrice = 0,
                    DiscountPercentage = 0,
                    DiscountAmount = 0,
                    VatPercentage = 0,
                    VatAmount = 0,
                    RRPIncVat = 0,
                    HasPricePromotion = "N",
                    PORPercentage = 0
                };

            var result = CallGetSalesPrice(callType, user, backOfficeProductCode, warehouseCode, quantityOrdered, unitOfMeasurementId, uniqueSessionId, BOSystemId, priceListId, clearPromotionResult);
            return result;
        }


        /// <summary>
        /// Calls NORDEMEX.eCommerce.Repositories.EntityFramework.GetSalePriceAndPromotionsRepository.GetSalePriceAndPromomotions and returns result.
        /// </summary>
        /// <param name="callType">Type of data being requested i.e. Promotion, Price, or PricePromotion</param>
        /// <param name="user">Current User</param>
        /// <param name="productCode">Product Code</param>
        /// <param name="warehouseCode">Warehouse Code</param>
        /// <param name="quantityOrdered">Quantity Ordered</param>
        /// <param name="unitOfMeasurementId">Unit Of Measurement Id</param>
        /// <param name="uniqueSessionId">Current User Session Id</param>
        /// <param name="priceListId">PriceListId for when doing B2B</param>
        /// <param name="clearPromotionResult">Set to false when viewed on Product page to retain row number after each promotion</param>
        /// <returns></returns>
        private static GetSalePriceAndPromotions CallGetSalesPrice(string callType, User user, string productCode, string warehouseCode, decimal quantityOrdered, int unitOfMeasurementId, string uniqueSessionId, string BOSystemId, int priceListId = 0, bool clearPromotionResult = true)
        {
            // These defaults are what a field keeps when no rule below sets it.
            decimal initialPriceExVat = 0;
            decimal initialPriceIncVat = 0;
            decimal priceListPriceExVat = 0;
            decimal priceListPriceIncVat = 0;
            decimal salesPriceExVat = 0;
            decimal salesPriceIncVat = 0;
            decimal discountPercentage = 0;
            decimal discountAmount = 0;
            decimal vatPercentage = 0;
            decimal vatAmount = 0;
            string hasPricePromotion = "N";

            // The same repository instance and DbContext serve every caller of this static class.
            var result = getSalePriceAndPromotionRepository.GetSalePriceAndPromomotions(user.Id, uniqueSessionId, callType, productCode, warehouseCode, quantityOrdered, unitOfMeasurementId, BOSystemId, priceListId, clearPromotionResult);
            
            // A null row yields all-zero prices and HasPricePromotion "N".
            if (result == null)
                return new GetSalePriceAndPromotions
                {
                    InitialPriceExVat = 0,
                    InitialPriceIncVat = 0,
                    PriceListPriceExVat = 0,
                    PriceListPriceIncVat = 0,
                    SalesPriceExVat = 0,
                    DefaultWebPrice = 0,
                    SalesPriceIncVat = 0,
                    DiscountPercentage = 0,
                    DiscountAmount = 0,
                    VatPercentage = 0,
                    VatAmount = 0,
                    RRPIncVat = 0,
                    HasPricePromotion = hasPricePromotion,
                    PORPercentage = 0
                };

            // VAT is rounded to 2 places. For InitialPriceExVat 10.00 at 20%, vatAmount is 2.00
            // and every IncVat price starts at 12.00.
            vatAmount = Math.Round(result.InitialPriceExVat * (result.VatPercentage / 100), 2);
            var porPercentage = 0m;
            // priceExVat is the base for a "D" special discount. The "B" rule below replaces it
            // with NewPrice.
            var priceExVat = result.InitialPriceExVat;
            var rrpIncVat = result.RRPIncVat;
            // Holds the repository's VAT rate unchanged so every later recalculation uses the same
            // percentage.
            var vatPercentageReset = result.VatPercentage;

            // Initial, price-list and sales prices all start at the initial price. The rules below
            // then move the price-list and sales prices away from it.
            initialPriceExVat = result.InitialPriceExVat;
            initialPriceIncVat = result.InitialPriceExVat + vatAmount;
            priceListPriceExVat = result.InitialPriceExVat;
            priceListPriceIncVat = result.InitialPriceExVat + vatAmount;
            salesPriceExVat = result.InitialPriceExVat;
            salesPriceIncVat = result.InitialPriceExVat + vatAmount;
            vatPercentage = result.VatPercentage;




            // A "B" special price whose ProductGroup is not null and is not one of the two listed
            // codes sets the price-list price to NewPrice. The null check comes before Trim. For
            // NewPrice 8.00 at 20%, VAT is 1.60 and the price including VAT is 9.60.
            if ((result.SpecialPriceFound == "B") && (result.ProductGroup != null) && (result.ProductGroup.Trim() != "F867") && (result.ProductGroup.Trim() != "F866"))
            {
                priceListPriceExVat = result.NewPrice;
                vatAmount = Math.Round(priceListPriceExVat * (vatPercentage / 100), 2);
                priceListPriceIncVat = priceListPriceExVat + vatAmount;
                priceExVat = priceListPriceExVat;
            }

            // PriceType is trimmed without a null check, so it must be set whenever
            // SpecialPriceFound is "Y". At most one of the D, P and V/S branches matches.
            if (result.SpecialPriceFound == "Y")
            {
                // For "D", NewPrice is a percentage taken off priceExVat, and it changes only the
                // price-list price. For 10.00 and 15, the discount is 1.50, the price list is 8.50
                // and VAT is 1.70, giving 10.20.
                if (result.PriceType.Trim() == "D")
                {
                    discountPercentage = result.NewPrice;

                    if (discountPercentage > 0)
                    {
                        discountAmount = Math.Round(priceExVat * (discountPercentage / 100), 2);
                        priceListPriceExVat = priceExVat - Math.Round(priceExVat * (discountPercentage / 100), 2);
                    }
                    else
                    {
                        discountAmount = 0;
                        priceListPriceExVat = priceExVat;

                    }
                    vatAmount = Math.Round(priceListPriceExVat * (vatPercentageReset / 100), 2);
                    priceListPriceIncVat = priceListPriceExVat + vatAmount;
                }
                // For "P", NewPrice is a price, and a non-zero AddValue is a percentage taken off
                // it. For NewPrice 20.00 and AddValue 10, the discount is 2.00, sales is 18.00 and
                // VAT is 3.60, giving 21.60. With AddValue 0, discountPercentage is still 0 here,
                // so sales equals NewPrice.
                if (result.PriceType.Trim() == "P")
                {
                    if (result.AddValue != 0)
                    {
                        discountPercentage = result.AddValue;
                        discountAmount = Math.Round(result.NewPrice * (discountPercentage / 100), 2);
                    }

                    if (discountPercentage > 0)
                        salesPriceExVat = result.NewPrice - Math.Round(result.NewPrice * (discountPercentage / 100), 2);
                    else
                        salesPriceExVat = result.NewPrice;

                    vatAmount = Math.Round(salesPriceExVat * (vatPercentageReset / 100), 2);
                    salesPriceIncVat = salesPriceExVat + vatAmount;

                }
                // For "V" or "S", NewPrice becomes the sales price ex VAT directly.
                if (result.PriceType.Trim() == "V" || result.PriceType.Trim() == "S")
                {
                    salesPriceExVat = result.NewPrice;
                    vatAmount = Math.Round(salesPriceExVat * (vatPercentageReset / 100), 2);
                    salesPriceIncVat = salesPriceExVat + vatAmount;
                }

            }

            // Promotions run after special prices, so they replace or build on the sales price
            // already set. PromotionPriceFound is trimmed unconditionally, so it must not be null.
            if (result.PromotionPriceFound.Trim() == "Y")
            {
                // An offer of type "P" replaces the sales price with PromoPrice outright.
                if ((result.PricePromotionOfferType.Trim() == "P"))
                {
                    salesPriceExVat = result.PromoPrice;
                    vatAmount = Math.Round(salesPriceExVat * (vatPercentageReset / 100), 2);
                    salesPriceIncVat = salesPriceExVat + vatAmount;
                    hasPricePromotion = "Y";
                }
                // For "D", PromoDiscount is a percentage of the current sales price and replaces
                // any earlier discountPercentage. For sales 18.00 and 10, the discount is 1.80,
                // sales becomes 16.20 and VAT is 3.24, giving 19.44.
                if ((result.PricePromotionOfferType.Trim() == "D"))
                {
                    discountPercentage = result.PromoDiscount;

                    if (discountPercentage > 0)
                    {
                        discountAmount = Math.Round(salesPriceExVat * (discountPercentage / 100), 2);
                        salesPriceExVat -= Math.Round(salesPriceExVat * (discountPercentage / 100), 2);
                    }
                    else
                        discountAmount = 0;

                    vatAmount = Math.Round(salesPriceExVat * (vatPercentageReset / 100), 2);
                    salesPriceIncVat = salesPriceExVat + vatAmount;
                    hasPricePromotion = "Y";
                }

                // For "V", PromoDiscount is a fixed amount taken off the sales price. The
                // percentage is computed from the gap before that subtraction, and only when sales
                // is positive and below the price list. For price list 10.00 and sales 8.00, it is
                // 20.00.
                if ((result.PricePromotionOfferType.Trim() == "V"))
                {
                    discountAmount = result.PromoDiscount;

                    if ((salesPriceExVat > 0) && (priceListPriceExVat > salesPriceExVat))
                        discountPercentage = Math.Round(((priceListPriceExVat - salesPriceExVat) / priceListPriceExVat) * 100, 2);

                    salesPriceExVat -= discountAmount;

                    vatAmount = Math.Round(salesPriceExVat * (vatPercentageReset / 100), 2);
                    salesPriceIncVat = salesPriceExVat + vatAmount;
                    hasPricePromotion = "Y";
                }
            }

            // Skipped when RRP is zero, which avoids dividing by zero. The result is rounded to a
            // whole number using Math.Round's default to-even rounding. For RRP 15.00 and sales
            // including VAT 12.00, it is 20, and it is negative when sales is above RRP.
            if ((rrpIncVat > 0))
            {
                var porDiff = Math.Round(rrpIncVat - salesPriceIncVat, 2);
                porPercentage = Math.Round((porDiff / rrpIncVat) * 100);
            }


            // The repository's own object is overwritten and returned, so fields not set here keep
            // their raw values. VatAmount holds whichever VAT figure was computed last.
            result.InitialPriceExVat = initialPriceExVat;
            result.InitialPriceIncVat = initialPriceIncVat;
            result.PriceListPriceExVat = priceListPriceExVat;
            result.PriceListPriceIncVat = priceListPriceIncVat;
            result.SalesPriceExVat = salesPriceExVat;
            result.SalesPriceIncVat = salesPriceIncVat;
            result.DiscountPercentage = discountPercentage;
            result.DiscountAmount = discountAmount;
            result.VatPercentage = vatPercentage;
            result.VatAmount = vatAmount;
            result.RRPIncVat = rrpIncVat;
            result.HasPricePromotion = hasPricePromotion;
            result.PORPercentage = porPercentage;
            return result;
        }

        /// <summary>
        /// Returns a GetPriceAndQtyBreaks object from the Back Office containing QtyBreak and Pricing Info
        /// </summary>
        /// <param name="sessionId">Current User Session Id</param>
        /// <param name="customerLedger">Customer Ledger</param>
        /// <param name="customerAccount">Customer Account</param>
        /// <param name="productCode">Product Code</param>
        /// <param name="warehouseCode">Warehouse Code</param>
        /// <returns>GetPriceAndQtyBreaks containing Pricing Info</returns>
        /// 



        public static GetPriceAndQtyBreaks GetPriceAndQtyBreaks(string sessionId, string customerLedger, string customerAccount, string productCode, string warehouseCode)
        {
            // A null result becomes zeroed breaks with empty found flags. Any other result is
            // returned unchanged.
            var result = getPriceAndQtyBreaksRepository.GetPriceAndQtyBreaks(sessionId, customerLedger, customerAccount, productCode, warehouseCode);

            if (result == null)
                return new GetPriceAndQtyBreaks
                {
                    BreakPrice1 = 0,
                    BreakPrice2 = 0,
                    BreakPrice3 = 0,
                    BreakQty1 = 0,
                    BreakQty2 = 0,
                    BreakQty3 = 0,
                    SavePercentage1 = 0,
                    SavePercentage2 = 0,
                    SavePercentage3 = 0,
                    PromotionPriceFound = "",
                    SpecialPriceFound = ""
                };
            else
                return result;
        }
        #endregion
        #region private methods
        /// <summary>
        /// Builds a unique key for caching based on the parameters
        /// </summary>
        /// <param name="parms">Paramters to used in generating key</param>
        /// <returns></returns>
        private static string BuildKey(params object[] parms)
        {
            return string.Join("|", parms)
             // Keys CANNOT have spaces!
             .Replace(" ", "");
        }

        /// <summary>
        /// Method to return if a products prices exist or not
        /// </summary>
        /// <returns>Returns bool, that is true if product has no price</returns>
        public static bool IsZeroPrice(GetSalePriceAndPromotions productPrice, ProductDetail product)
        {
            // A product counts as priced when both sales prices are positive, or when there is a
            // promotion and both price-list prices are positive, or when DefaultWebPrice is
            // positive. Only otherwise does this return true.
            if ((productPrice.SalesPriceExVat > 0 && productPrice.SalesPriceIncVat > 0) || (productPrice.HasPricePromotion == "Y" && productPrice.PriceListPriceExVat > 0 && productPrice.PriceListPriceIncVat > 0) || productPrice.DefaultWebPrice > 0)
                return false;
            else
                return true;
        }
        #endregion
    }

}
