/*
 * Saves a product's links to related products and its three price rows, as part of the ProductSave
 * management class. SaveProductAssociations clears the product's existing associations except type
 * "U" and makes sure a group-mapping configuration row exists for the product's group. It then
 * hands each associated or substitute code to AssociatePrododucts, which creates placeholder
 * catalogue rows for codes not yet known and then adds the link. SaveProductPriceInformation
 * inserts or updates the unit ("1"), recommended retail ("3") and cost ("2") price rows. Both
 * methods report failure by returning false and appending red HTML lines to the msgLog string
 * passed by reference. SaveChanges runs right after each change, so later queries in the same call
 * see the new rows.
 */
using AutoMapper;
using log4net;
using NORDEMEX.Common;
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.CustomFields;
using NORDEMEX.eCommerce.Domain;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Utils;
using System;
using System.Collections.Generic;
using System.Data.Entity.Core;
using System.Data.SqlClient;
using System.Linq;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    public partial class ProductSave : ManagementBase
    {
        /// <summary>
        /// Returns true only when the deletion, the group lookup and every association call finish
        /// without an exception. The deletion is committed before any link is re-added, so a
        /// failure part-way leaves the old links removed and only the ones already re-added in
        /// place.
        /// </summary>
        private bool SaveProductAssociations(CommonClasses.ManagementProductDetail productDetail, IProductAssociationRepository productAssociationRepository, IProductDetailRepository assocationProductDetailRepository, IProductBackOfficeLinkRepository productBackOfficeLinkRepository, IProductGenericRepository productGenericRepository, ISystemConfigurationRepository systemConfigurationRepository, CommonClasses.DefaultProductData defaultProductData, ERPCredentials erpCredentials, ref string msgLog)
        {
            var retBool = false;

            try
            {
                // Every existing association of the main product is deleted except type "U", and
                // that includes "A" and "S". "U" rows survive every save, while the other types
                // are rebuilt from the incoming data below.
                productAssociationRepository.Query.Where(pv => pv.MainProductId == productDetail.Id && pv.AssociationType != "U").ToList().ForEach(productAssociationRepository.Delete);
                productAssociationRepository.SaveChanges();
                // Both values come from the trimmed ProductGroup. A null ProductGroup throws here,
                // lands in the general catch, and the method returns false.
                string groupname = productDetail.ProductGroup.Trim();
                string groupdescription = productDetail.ProductGroup.Trim();
                // Matches the group-mapping row case-insensitively on column 1 against
                // ProductGroup as received. The row found here supplies the Id that
                // AssociatePrododucts gives to any new back-office link.
                SystemConfiguration sysConfigBOGroup = systemConfigurationRepository.Query.FirstOrDefault(s => s.MainCategory == "ERP System Setup" && s.SubCategory == "Group Mapping" && s.SystemConfigType == "Group" && s.SystemConfigColumn1.ToUpper() == productDetail.ProductGroup.ToUpper());

                if (sysConfigBOGroup == null)
                {
                    // No mapping exists for this group yet, so one is created with the trimmed
                    // group name in column 1 and column 2 and empty columns 3 to 5.
                    sysConfigBOGroup = new SystemConfiguration();
                    sysConfigBOGroup.MainCategory = "ERP System Setup";
                    sysConfigBOGroup.SubCategory = "Group Mapping";
                    sysConfigBOGroup.SystemConfigType = "Group";
                    // groupname can only be empty here when ProductGroup is all whitespace, and
                    // column 1 is then stored as "".
                    if (!string.IsNullOrEmpty(groupname))
                        sysConfigBOGroup.SystemConfigColumn1 = groupname.Trim();
                    else
                        sysConfigBOGroup.SystemConfigColumn1 = "";

                    // Column 2 is left unset when the description is empty.
                    if (!string.IsNullOrEmpty(groupdescription))
                        sysConfigBOGroup.SystemConfigColumn2 = groupdescription.Trim();

                    sysConfigBOGroup.SystemConfigColumn3 = "";
                    sysConfigBOGroup.SystemConfigColumn4 = "";
                    sysConfigBOGroup.SystemConfigColumn5 = "";
                    sysConfigBOGroup.DateTimeStamp = DateTime.Now;
                    systemConfigurationRepository.Add(sysConfigBOGroup);
                    systemConfigurationRepository.SaveChanges();

                    // Reads the saved row back so that sysConfigBOGroup is the stored mapping,
                    // with the database Id needed for new back-office links.
                    sysConfigBOGroup = systemConfigurationRepository.Query.FirstOrDefault(s => s.SystemConfigType == "Group" && s.MainCategory == "ERP System Setup" && s.SubCategory == "Group Mapping" && s.SystemConfigColumn1.ToUpper() == productDetail.ProductGroup.ToUpper());
                }

                // The three fixed code fields are always linked as type "A". A null or empty code
                // is ignored inside AssociatePrododucts, so unused fields cost nothing.
                AssociatePrododucts(productDetail.ProductDetailCode, productDetail.Id, productDetail.AssociatedProductCode1, "A",productAssociationRepository, assocationProductDetailRepository, productBackOfficeLinkRepository, productGenericRepository, sysConfigBOGroup, defaultProductData, erpCredentials, ref msgLog);
                AssociatePrododucts(productDetail.ProductDetailCode, productDetail.Id, productDetail.AssociatedProductCode2, "A", productAssociationRepository, assocationProductDetailRepository, productBackOfficeLinkRepository, productGenericRepository, sysConfigBOGroup, defaultProductData, erpCredentials, ref msgLog);
                AssociatePrododucts(productDetail.ProductDetailCode, productDetail.Id, productDetail.AssociatedProductCode3, "A", productAssociationRepository, assocationProductDetailRepository, productBackOfficeLinkRepository, productGenericRepository, sysConfigBOGroup, defaultProductData, erpCredentials, ref msgLog);

                if (!string.IsNullOrEmpty(productDetail.AssociateProducts))
                {
                    // The list is pipe-separated and empty entries are dropped. For example "P1|
                    // P2||P3" gives "P1", " P2" and "P3", each trimmed before use. A blank entry
                    // such as " " trims to "" and is skipped by the callee.
                    var associatedProducts = productDetail.AssociateProducts.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                    foreach (var associated in associatedProducts)
                    {
                        AssociatePrododucts(productDetail.ProductDetailCode, productDetail.Id, associated.Trim(), "A", productAssociationRepository, assocationProductDetailRepository, productBackOfficeLinkRepository, productGenericRepository, sysConfigBOGroup, defaultProductData, erpCredentials, ref msgLog);
                    }
                }

                // Substitute codes follow the same pipe-separated format but are stored with
                // association type "S".
                if (!string.IsNullOrEmpty(productDetail.SubstituteProducts))
                {
                    var associatedProducts = productDetail.SubstituteProducts.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                    foreach (var associated in associatedProducts)
                    {
                        AssociatePrododucts(productDetail.ProductDetailCode, productDetail.Id, associated.Trim(), "S", productAssociationRepository, assocationProductDetailRepository, productBackOfficeLinkRepository, productGenericRepository, sysConfigBOGroup, defaultProductData, erpCredentials, ref msgLog);
                    }
                }

                retBool = true;
            }
            catch (EntityException ex)
            {
                // Exceptions are caught here instead of being rethrown, so the caller sees only
                // false. The message goes both to the logger and, wrapped in red bold HTML, to
                // msgLog.
                retBool = false;
                logger.Error("Debug 3 Failed to write Product_Associations for Product Code : " + productDetail.ProductDetailCode.Trim() + " " + ex);
                msgLog = msgLog + "<b style='color: red;'>Debug 3 Failed to write Product_Associations for Product Code : " + productDetail.ProductDetailCode.Trim() + " " + ex + "</b><br>";
            }
            catch (Exception ex)
            {
                retBool = false;
                logger.Error("Debug 3 Failed to write Product_Associations for Product Code : " + productDetail.ProductDetailCode.Trim() + " " + ex.GetException());
                msgLog = msgLog + "<b style='color: red;'>Debug 3 Failed to write Product_Associations  Product Code : " + productDetail.ProductDetailCode.Trim() + " " + ex.GetException() + "</b><br>";
            }

            return retBool;
        }

        /// <summary>
        /// Finds the product for associatedProductCode, creating placeholder rows if it does not
        /// exist, and then adds a MainProductId link of the given type unless an identical one is
        /// already stored. How the code is matched depends on erpCredentials.BOSystemId: for
        /// "astute" (any case) the match uses the back-office code, otherwise the product detail
        /// code. The method has no try, so any exception reaches SaveProductAssociations' catch.
        /// </summary>
        private static void AssociatePrododucts(string mainProductCode, int mainProductId, string associatedProductCode, string associationType, IProductAssociationRepository productAssociationRepository, IProductDetailRepository productDetailRepository, IProductBackOfficeLinkRepository productBackOfficeLinkRepository, IProductGenericRepository productGenericRepository, SystemConfiguration sysConfigBOGroup, CommonClasses.DefaultProductData defaultProductData, ERPCredentials erpCredentials, ref string msgLog)
        {
            if (!string.IsNullOrEmpty(associatedProductCode))
            {
                associatedProductCode = associatedProductCode.Trim();

                var createProductDetail = false;

                // For "astute", a product counts as existing if either its back-office code or its
                // detail code matches. If only the detail code matches, a mismatch line is logged
                // and nothing is created. The lookup at the end then searches by back-office code,
                // finds nothing, and no association is added for that code.
                if (erpCredentials.BOSystemId.ToLower() == "astute")
                {
                    // SingleOrDefault throws when more than one product matches, so duplicate
                    // codes in the catalogue make the whole association save fail.
                    ProductDetail associatedProducts = productDetailRepository.Query.SingleOrDefault(p => (p.ProductBO != null && !string.IsNullOrEmpty(p.ProductBO.ProductBOCode) && p.ProductBO.ProductBOCode.Trim().ToLower() == associatedProductCode.ToLower()));
                    ProductDetail associatedProducts1 = productDetailRepository.Query.SingleOrDefault(p => (!string.IsNullOrEmpty(p.ProductDetailCode) && p.ProductDetailCode.Trim().ToLower() == associatedProductCode.ToLower()));

                    if (associatedProducts == null && associatedProducts1 == null)
                        createProductDetail = true;
                    else
                    {
                        if (associatedProducts == null)
                        {
                            msgLog = msgLog + "<b style='color: red;'>Mismatch for associated products between ProductBOCode and ProductDetailCode for associatedProductCode : " + associatedProductCode + "  for Main ProductDetailCode : " + mainProductCode + "</b><br>";
                        }
                    }
                }
                else
                {
                    ProductDetail associatedProducts = productDetailRepository.Query.SingleOrDefault(p => (!string.IsNullOrEmpty(p.ProductDetailCode) && p.ProductDetailCode.Trim().ToLower() == associatedProductCode.ToLower()));
                    if (associatedProducts == null)
                        createProductDetail = true;
                }

                // Placeholder creation reuses an existing back-office link and generic product
                // with the same code, matched case-insensitively and trimmed, so they are inserted
                // only once.
                if (createProductDetail)
                {
                    ProductBackOfficeLink productBackOfficeLink = productBackOfficeLinkRepository.Query.FirstOrDefault(s => (!string.IsNullOrEmpty(s.ProductBOCode) && s.ProductBOCode.ToLower().Trim() == associatedProductCode.ToLower().Trim()));

                    if (productBackOfficeLink == null)
                    {
                        // A new back-office link is filed under the mapping group resolved by
                        // SaveProductAssociations.
                        productBackOfficeLink = new ProductBackOfficeLink()
                        {
                            ProductBOCode = associatedProductCode,
                            ProductBOGroupId = sysConfigBOGroup.Id,
                            DateTimeStamp = DateTime.Now
                        };

                        productBackOfficeLinkRepository.Add(productBackOfficeLink);
                        productBackOfficeLinkRepository.SaveChanges();
                    }

                    // Looks for an existing generic product row by code. A new one is created only
                    // when none matches.
                    ProductGeneric productGeneric = productGenericRepository.Query.FirstOrDefault(s => (!string.IsNullOrEmpty(s.ProductGenericCode) && s.ProductGenericCode.ToLower().Trim() == associatedProductCode.ToLower().Trim()));

                    if (productGeneric == null)
                    {
                        productGeneric = new ProductGeneric()
                        {
                            ProductGenericCode = associatedProductCode,
                            DateTimeStamp = DateTime.Now
                        };

                        productGenericRepository.Add(productGeneric);
                        productGenericRepository.SaveChanges();
                    }

                    // The placeholder is created marked as not available for sale, inactive and
                    // not present in the back office ("N"). Colour, size, size grouping,
                    // configuration and brand come from defaultProductData. The back-office link
                    // and the generic product are attached through the navigation properties, not
                    // through ProductGenericId.
                    ProductDetail newProductDetail = new ProductDetail()
                    {
                        ProductDetailCode = associatedProductCode,
                        ProductGenericId = null,
                        DateTimeStamp = DateTime.Now,
                        CreationDate = DateTime.Now,
                        Discontinued = "N",
                        ProductBO = productBackOfficeLink,
                        ProductGeneric = productGeneric,
                        ProductDetailAvailableForSaleFlag = "N",
                        ProductDetailActiveFlag = "N",
                        ProductDetailBOExistsFlag = "N",
                        ColourId = defaultProductData.ColourId,
                        SizeId = defaultProductData.SizeId,
                        SizeGroupingId = defaultProductData.SizeGroupingId,
                        ConfigurationId = defaultProductData.ConfigurationId,
                        BrandId = defaultProductData.BrandId
                    };

                    // The unit-of-measurement fields are filled from the defaults only when the
                    // new object holds zero or less.
                    if (newProductDetail.UnitOfMeasurementGroupId <= 0)
                        newProductDetail.UnitOfMeasurementGroupId = defaultProductData.UnitOfMeasurementGroupId;

                    if (newProductDetail.UnitOfMeasurementId <= 0)
                        newProductDetail.UnitOfMeasurementId = defaultProductData.UnitOfMeasurementId;

                    productDetailRepository.Add(newProductDetail);
                    productDetailRepository.SaveChanges();
                }

                // Looks the product up again so that a placeholder created above is found as well.
                // For "astute" the new placeholder's back-office code equals
                // associatedProductCode, so the back-office lookup finds it.
                ProductDetail productDetail = null;

                if (erpCredentials.BOSystemId.ToLower() == "astute")
                    productDetail = productDetailRepository.Query.SingleOrDefault(p => (p.ProductBO != null && !string.IsNullOrEmpty(p.ProductBO.ProductBOCode) && p.ProductBO.ProductBOCode.Trim().ToLower() == associatedProductCode.ToLower()));
                else
                    productDetail = productDetailRepository.Query.SingleOrDefault(p => (!string.IsNullOrEmpty(p.ProductDetailCode) && p.ProductDetailCode.Trim().ToLower() == associatedProductCode.ToLower()));

                if (productDetail != null)
                {
                    var productAssociation = new ProductAssociation();

                    // The duplicate check covers the associated product, the main product and the
                    // type. A code that appears twice, for example in AssociatedProductCode1 and
                    // in the pipe list, gives one row. The same product can still be linked as
                    // both "A" and "S".
                    productAssociation = productAssociationRepository.Query.FirstOrDefault(p => (p.AssociatedProductId == productDetail.Id && p.MainProductId == mainProductId && p.AssociationType == associationType));

                    if (productAssociation == null)
                    {
                        productAssociation = new ProductAssociation();
                        productAssociation.AssociatedProductId = productDetail.Id;
                        productAssociation.MainProductId = mainProductId;
                        productAssociation.DateTimeStamp = DateTime.Now;
                        productAssociation.AssociationType = associationType;
                        productAssociationRepository.Add(productAssociation);
                        productAssociationRepository.SaveChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Inserts or updates one price row per UnitType for the product: "1" unit, "3" recommended
        /// retail, "2" cost. All three use one warehouse code and, for new rows, one currency. Each
        /// row is committed before the next is handled, so a later failure leaves the earlier rows
        /// saved.
        /// </summary>
        private bool SaveProductPriceInformation(CommonClasses.ManagementProductDetail productDetail, ICompanyDetailRepository companyDetailRepository, IProductPriceRepository productPriceRepository, ECommerceControl ecommerceControl, ISystemConfigurationRepository systemConfigurationRepository
            , List<Currency> currencies, CompanyDetail companyDetail, ref string msgLog)
        {
            var retBool = false;
            // Records progress for the EntityException log: 0 before the unit price lookup, 2
            // after it, 3 before the unit price save, and 1 once that save completes.
            var marker = 0;

            try
            {
                // The default currency comes from ecommerceControl. A null CurrencyId throws here
                // and is reported through the general catch as false.
                var currencyId = ecommerceControl.CurrencyId.Value;
                // Uses "01" when the company has no warehouse code.
                var warehouseCode = !string.IsNullOrEmpty(companyDetail.WarehouseCode) ? companyDetail.WarehouseCode : "01";

                // A currency code on the product replaces the default. It is matched exactly
                // against the trimmed ISO code, which is case-sensitive. An unknown code returns
                // false before any price row is touched.
                if (!string.IsNullOrEmpty(productDetail.Currency))
                {
                    var currency = currencies.Where(x => x.ISOCurrencyCode.Trim() == productDetail.Currency.Trim()).FirstOrDefault();

                    if (currency != null)
                        currencyId = currency.Id;
                    else
                    {
                        msgLog = msgLog + "<b style='color: red;'>Invalid curreny value :  ProductDetailCode : " + productDetail.ProductDetailCode.Trim() + "</b><br>";
                        logger.Error("Invalid curreny value :  ProductDetailCode : " + productDetail.ProductDetailCode.Trim());
                        return false;
                    }
                }

                // Save unit price
                var prodPrice = productPriceRepository.Query.Where(s => s.ProductDetailId == productDetail.Id && s.UnitType == "1").FirstOrDefault();

                // currencyId is applied only to new rows. An existing row keeps whatever currency
                // it already holds.
                if (prodPrice == null)
                {
                    prodPrice = new ProductPrice()
                    {
                        ProductPriceValue = 0,
                        CurrencyId = currencyId,
                    };
                }
                else
                {
                    // A stored null price is normalised to 0 so the row always holds a number.
                    if (prodPrice.ProductPriceValue == null)
                        prodPrice.ProductPriceValue = 0;
                }

                marker = 2;

                #region "Check for Customer Specific Pricing Setup"

                decimal prodPriceValue = 0;

                // When a customer-specific price configuration exists, column 4 replaces BasePrice
                // as the unit price. If column 4 does not parse, an error is logged and the price
                // keeps its previous value, or 0 for a new row.
                var customerSpecificPrice = GetCustomerSpecificPrice(systemConfigurationRepository);

                if (customerSpecificPrice != null)
                {
                    if (decimal.TryParse(customerSpecificPrice.SystemConfigColumn4.Trim(), out prodPriceValue))
                        prodPrice.ProductPriceValue = prodPriceValue;
                    else
                    {
                        msgLog = msgLog + "<b style='color: red;'>Invalid system config for product price value : " + productDetail.BasePrice.Trim() + "ProductDetailCode  :" + productDetail.ProductDetailCode.Trim() + "</b><br>";
                        logger.Error("Invalid system config for product price value : " + productDetail.BasePrice.Trim() + "ProductDetailCode  :" + productDetail.ProductDetailCode.Trim());
                    }
                }
                else
                {
                    // A null BasePrice is treated as "". A value that fails to parse leaves
                    // prodPriceValue at 0, so "12.50" stores 12.50 while "abc" or "" stores 0,
                    // overwriting any earlier price.
                    decimal.TryParse((productDetail.BasePrice ?? "").Trim(), out prodPriceValue);
                    prodPrice.ProductPriceValue = prodPriceValue;
                }

                #endregion

                marker = 3;
                prodPrice.UnitType = "1";
                prodPrice.WarehouseCode = warehouseCode;
                prodPrice.DateTimeStamp = DateTime.Now;
                prodPrice.ProductDetailId = productDetail.Id;

                // Id 0 marks a row that has not been stored yet, so only new rows are added.
                // Changes to existing tracked rows are written by SaveChanges.
                if (prodPrice.Id == 0)
                    productPriceRepository.Add(prodPrice);

                productPriceRepository.SaveChanges();

                marker = 1;

                // Save recommended retail price
                var recPrice = productPriceRepository.Query.Where(s => s.ProductDetailId == productDetail.Id && s.UnitType == "3").FirstOrDefault();

                if (recPrice == null)
                {
                    recPrice = new ProductPrice()
                    {
                        ProductPriceValue = 0,
                        CurrencyId = currencyId,
                    };
                }
                else
                {
                    if (recPrice.ProductPriceValue == null)
                        recPrice.ProductPriceValue = 0;
                }

                decimal recPriceValue = 0;

                // Unlike BasePrice, an empty RRPrice leaves the stored value unchanged, or 0 for a
                // new row. A non-empty value that fails to parse still writes 0.
                if (!string.IsNullOrEmpty(productDetail.RRPrice))
                {
                    decimal.TryParse(productDetail.RRPrice.Trim(), out recPriceValue);
                    recPrice.ProductPriceValue = recPriceValue;
                }

                recPrice.UnitType = "3";
                recPrice.WarehouseCode = warehouseCode;
                recPrice.DateTimeStamp = DateTime.Now;
                recPrice.ProductDetailId = productDetail.Id;

                if (recPrice.Id == 0)
                    productPriceRepository.Add(recPrice);

                productPriceRepository.SaveChanges();

                // Save cost price
                var prodCostPrice = productPriceRepository.Query.Where(s => s.ProductDetailId == productDetail.Id && s.UnitType == "2").FirstOrDefault();

                if (prodCostPrice == null)
                {
                    prodCostPrice = new ProductPrice()
                    {
                        ProductPriceValue = 0,
                        CurrencyId = currencyId,
                    };
                }
                else
                {
                    if (prodCostPrice.ProductPriceValue == null)
                        prodCostPrice.ProductPriceValue = 0;
                }

                decimal prodCostPriceValue = 0;

                // The cost price follows the same rule: empty keeps the current value, and a value
                // that fails to parse writes 0.
                if (!string.IsNullOrEmpty(productDetail.CostPrice))
                {
                    decimal.TryParse(productDetail.CostPrice.Trim(), out prodCostPriceValue);
                    prodCostPrice.ProductPriceValue = prodCostPriceValue;
                }

                prodCostPrice.UnitType = "2";
                prodCostPrice.WarehouseCode = warehouseCode;
                prodCostPrice.DateTimeStamp = DateTime.Now;
                prodCostPrice.ProductDetailId = productDetail.Id;

                if (prodCostPrice.Id == 0)
                    productPriceRepository.Add(prodCostPrice);

                productPriceRepository.SaveChanges();

                retBool = true;
            }
            catch (EntityException ex)
            {
                // Only this branch adds the progress marker to the log, which shows how far the
                // unit price step got before the entity failure.
                retBool = false;
                logger.Error("Debug 5 Failed to write Product_Prices for Product Code : " + productDetail.ProductDetailCode.Trim() + " " + ex + "Marker " + marker);
                msgLog = msgLog + "<b style='color: red;'>Debug 5 Failed to write Product_Prices for Product Code : " + productDetail.ProductDetailCode.Trim() + ex + "</b><br>";
            }
            catch (Exception ex)
            {
                // Any other failure, including a null ProductDetailCode used in the messages
                // above, is reported here without the marker.
                retBool = false;
                logger.Error("Debug 6 Failed to write Product_Prices  Product Code : " + productDetail.ProductDetailCode.Trim() + " " + ex);
                msgLog = msgLog + "<b style='color: red;'>Debug 6 Failed to write Product_Prices  Product Code : " + productDetail.ProductDetailCode.Trim() + " " + ex + "</b><br>";
            }

            return retBool;
        }

    }
}
