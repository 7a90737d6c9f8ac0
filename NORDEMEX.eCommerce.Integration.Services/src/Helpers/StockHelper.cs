/*
 * Builds per-product stock figures and display labels from free-stock levels fetched in one batch.
 * GetFreeStockByString joins the products' back-office codes into a comma list and hands off to
 * AstuteGetFreeStockByString, whatever BOSystemId holds. That method calls the enquiry service
 * once, unless orderToOrder is set, and matches each product to a returned level.
 * CalculateStockDetails turns each quantity into a label using the stock settings, the user type
 * and the product flags. GetCustomStockLabelText then maps the quantity onto a configured range
 * label, translated where possible.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Integration.Services.AstuteEnquiryService;

namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    public class StockHelper
    {

        public static List<StockDetail> GetFreeStockByString(ERPCredentials ERPCredentials, StockSettings stockSettings, ECommerceControl eCommerceControl, IList<ProductDetail> productDetails, User user, List<CustomStockLabel> customStockLabels, List<LanguageDescription> languageDescriptions, string languageCode, bool orderToOrder, string boWarehouse, int? fieldSalesUserId = 0)
        {
            if (!productDetails.Any()) return new List<StockDetail>();

            if (!string.IsNullOrEmpty(boWarehouse)) boWarehouse = boWarehouse.Trim();

            // Products without a back-office code are left out of the list, and each code is
            // trimmed, so "A1 " and "B2" become "A1,B2".
            string productCodes = string.Join(",", productDetails.Where(s => s.ProductBO != null && s.ProductBO.ProductBOCode != null).Select(s => s.ProductBO.ProductBOCode.Trim()));

            // Both branches call the same method, so every back-office system id, known or not,
            // takes the Astute route.
            switch (ERPCredentials.BOSystemId.ToLower().Trim()) {
                case "astute":
                    return AstuteGetFreeStockByString(eCommerceControl, stockSettings, productDetails, user, ERPCredentials,
                        customStockLabels, languageDescriptions, languageCode, orderToOrder, boWarehouse, productCodes, fieldSalesUserId);
                default:
                    return AstuteGetFreeStockByString(eCommerceControl, stockSettings, productDetails, user, ERPCredentials,
                        customStockLabels, languageDescriptions, languageCode, orderToOrder, boWarehouse, productCodes, fieldSalesUserId);
            }

        }

        public static List<StockDetail> AstuteGetFreeStockByString(ECommerceControl eCommerceControl, StockSettings stockSettings, IList<ProductDetail> productDetails, User user, ERPCredentials ERPCredentials, List<CustomStockLabel> customStockLabels, List<LanguageDescription> languageDescriptions, string languageCode, bool orderToOrder, string boWarehouse, string productCodes = "", int? fieldSalesUserId = 0)
        {
            // With orderToOrder set the service is never called, so every product falls through to
            // the zero-stock placeholder below.
            var needstockdetail = true;
            if (orderToOrder) needstockdetail = false;

            List<StockDetail> stockDetail = new List<StockDetail>();
            List<GetFreeStockLevel> astuteFreeStockLevels = new List<GetFreeStockLevel>();

            if (needstockdetail) {
                var enquiryService = new EnquiryService();
                var response = enquiryService.GetFreeStockByString(eCommerceControl.NodeKey.ToLowerInvariant(), productCodes, boWarehouse);
                // A null or empty response leaves the list empty, which again gives every product
                // the zero placeholder.
                if (response != null && response.Any()) astuteFreeStockLevels = response.ToList();
            }

            foreach (var productDetail in productDetails)
            {
                NORDEMEX.eCommerce.Integration.Services.AstuteEnquiryService.GetFreeStockLevel fsl = null;
                if (productDetail.ProductBO != null && !string.IsNullOrEmpty(productDetail.ProductBO.ProductBOCode))
                {
                    // Codes match ignoring case and outer spaces; if the service returns an item
                    // code twice, the first entry wins.
                    fsl = astuteFreeStockLevels.Where(s => !string.IsNullOrEmpty(s.ItemCode) &&
                        productDetail.ProductBO.ProductBOCode.ToUpper().Trim() == s.ItemCode.ToUpper().Trim()).FirstOrDefault();
                }

                if (fsl == null)
                {
                    // The placeholder reports zero stock and DateTime.MinValue for all three
                    // dates, so those dates mean no data.
                    fsl = new NORDEMEX.eCommerce.Integration.Services.AstuteEnquiryService.GetFreeStockLevel
                        {
                            FreeStockLevel = 0,
                            ItemCode = productDetail.ProductBO != null ? productDetail.ProductBO.ProductBOCode : productDetail.ProductDetailCode,
                            NextPODate = DateTime.MinValue,
                            NextPODate2 = DateTime.MinValue,
                            EstimatedDeliveryDate = DateTime.MinValue
                        };
                }

                var dStock = CalculateStockDetails(fsl.FreeStockLevel, orderToOrder, productDetail, user, ERPCredentials,
                    stockSettings, customStockLabels, languageDescriptions, languageCode, fieldSalesUserId);

                dStock.NextPODate = fsl.NextPODate;
                dStock.NextPODate2 = fsl.NextPODate2;
                dStock.EstimatedDeliveryDate = fsl.EstimatedDeliveryDate;

                stockDetail.Add(dStock);
            }

            return stockDetail;
        }

        public static StockDetail CalculateStockDetails(decimal dfreestock, bool orderToOrder, ProductDetail productDetail, User user, ERPCredentials ERPCredentials, StockSettings stockSettings, List<CustomStockLabel> customStockLabels, List<LanguageDescription> languageDescriptions, string languageCode, int? fieldSalesUserId = 0)
        {
            // Negative stock is clamped so that it takes the same zero path as an exact zero.
            if (dfreestock < 0) dfreestock = 0;

            var formattedStockLevel = "Call for latest availability";

            StockDetail sDetail = new StockDetail { CustomStockLabel = formattedStockLevel, StockQuantity = dfreestock, ProductId = productDetail.Id, ProductCode = productDetail.ProductDetailCode };

            if (dfreestock == 0)
            {
                // The order-to-order label is set only for an Astute back office; otherwise the
                // zero case keeps the "call for availability" text.
                if (orderToOrder && !string.IsNullOrEmpty(ERPCredentials.BOSystemId) && ERPCredentials.BOSystemId.ToLower().Trim() == "astute")
                {
                    formattedStockLevel = "Ordered to Order";
                }

            }
            else
            {
                formattedStockLevel = "In Stock";
                // With a break of 100, 250 units show as "100+", while 40 units show as "40".
                if (stockSettings.StockLevelQtyBreak > 0 &&
                    dfreestock > stockSettings.StockLevelQtyBreak)
                    formattedStockLevel = stockSettings.StockLevelQtyBreak + "+";
                else
                    formattedStockLevel = dfreestock.ToString();

                if (((user != null && user.UserTypeFlag == "A")
                            || (user != null && user.UserTypeFlag == "C")
                            || (user != null && user.UserTypeFlag == "I")
                            || (user != null && user.UserTypeFlag == "S"))
                            || fieldSalesUserId != null)
                    formattedStockLevel = dfreestock.ToString();

                // The quantity is cut to a whole number before scaling, so 57.9 units count as 57,
                // and the scaled value replaces the real quantity both in the label and in
                // StockQuantity.
                if (stockSettings.StockLevelPercentage > 0)
                {
                    var percentage = stockSettings.StockLevelPercentage;
                    int stockpercentage = System.Convert.ToInt32(((int)dfreestock * percentage) / 100);
                    dfreestock = stockpercentage;
                    formattedStockLevel = dfreestock.ToString();
                }
            }

            sDetail.CustomStockLabel = formattedStockLevel;
            // Kitted products always get a fixed label. Otherwise the configured range label
            // replaces the numeric text, and only the order-to-order label is kept as it is.
            if (productDetail != null && productDetail.ProductType == "K")
                sDetail.CustomStockLabel = "Kitted Product";
            else if (sDetail.CustomStockLabel != "Ordered to Order")
                sDetail.CustomStockLabel = GetCustomStockLabelText(customStockLabels, languageDescriptions, languageCode, dfreestock);

            // A discontinued product with stock left shows its bare whole quantity, overriding the
            // kitted and range labels.
            if (dfreestock > 0 && productDetail.Discontinued == "Y")
                sDetail.CustomStockLabel = Convert.ToInt32(dfreestock) + "";

            sDetail.StockQuantity = dfreestock;
            return sDetail;
        }

        public static string GetCustomStockLabelText(List<CustomStockLabel> customStockLabels, List<LanguageDescription> languageDescriptions, string languageCode, decimal dfreestock)
        {
            string customStockLabelText = string.Empty;

            // Ranges are inclusive at both ends, and the first matching label in list order is
            // used; if no range matches, the result is an empty string.
            var customStockLabel = customStockLabels.Where(item => dfreestock >= item.FromRange && dfreestock <= item.ToRange).FirstOrDefault();
            if (customStockLabel != null)
            {
                customStockLabelText = customStockLabel.Description;
                // A translation is used only when one exists for this label's configuration id and
                // the requested language; otherwise the default description stays.
                var csDesc = languageDescriptions.Where(x => x.LookupType == "SystemConfiguration" && x.EntityId == customStockLabel.SystemConfigId && x.Languages.LanguageISOCode == languageCode).FirstOrDefault();
                if (csDesc != null)
                    customStockLabelText = csDesc.Name;
            }
            return customStockLabelText;
        }
    }
}
