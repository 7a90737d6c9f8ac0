/*
 * Writes one incoming product price into the eCommerce price tables and, for price type "P", into
 * the promotion tables as well. SavePriceList is the only public method. It upserts the price list
 * by code, then the product's price detail and quantity price break, then ProductPrice rows for
 * lists named in the RRPPriceList settings, and then the promotion, its header and its line. Steps
 * pass results forward through a bContinue flag and by writing PromotionId and PromotionHeaderId
 * back onto the input object. Each step saves on its own, so earlier writes stay stored when a
 * later step fails. Errors go to the log and to msgLog as HTML fragments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using System.Data;
using System.Collections;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using System.Reflection;
using System.Globalization;
using System.ServiceModel;
using NORDEMEX.Common;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// Holds per-instance state that SavePriceList and its helpers share: the logger, the product
    /// ids collected while saving price details, and the RRPPriceList settings of the current call.
    /// </summary>
    internal class PriceListSave : ManagementBase
    {
        /// <summary>
        /// One logger for the class, named from the declaring type that reflection finds on this
        /// constructor's enclosing method.
        /// </summary>
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Filled by Save_ProductPrices_PriceBreaks with ProductDetail ids as strings, and handed
        /// to the result by reference. Nothing in this class clears it, so ids pile up across calls
        /// made on the same instance, and duplicates are possible.
        /// </summary>
        private List<string> priceListProductIds = new List<string>();

        /// <summary>
        /// Replaced at the start of every SavePriceList call; Save_ProductPrices_PriceBreaks reads
        /// its three list names to decide which ProductPrice unit types to write.
        /// </summary>
        private RRPPriceList rrp = new RRPPriceList();
        

        public PriceListSave(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            // Through reflection, the non-public instance field "_sqlConnectionString" on the
            // runtime type of the configured Membership provider is set to the given connection
            // string. Membership.Provider is static, so this affects every user of that provider
            // in the app domain. When the provider type has no such field, GetField returns null
            // and the step is skipped without error.
            FieldInfo connectionString_field_info;
            connectionString_field_info = System.Web.Security.Membership.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.Instance | BindingFlags.NonPublic);
            if (connectionString_field_info != null) connectionString_field_info.SetValue(System.Web.Security.Membership.Provider, eCommerceConnectionString);


            // The same field lookup and assignment is repeated for the static Roles provider,
            // again skipped when the field is not found.
            connectionString_field_info = System.Web.Security.Roles.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.Instance | BindingFlags.NonPublic);
            if (connectionString_field_info != null) connectionString_field_info.SetValue(System.Web.Security.Roles.Provider, eCommerceConnectionString);
        }
        /// <summary>
        /// Saves one price line and reports the outcome in a SaveResult. Order: read company and
        /// control rows, validate, upsert the price list, then price detail and break, then, for
        /// price type "P", the promotion records. Each stage runs only while bContinue is true. An
        /// UpdateType of "D" deletes break, promotion header and line instead of keeping them. Any
        /// exception is caught here, logged, and turns the result into bContinue false.
        /// </summary>
        public CommonClasses.SaveResult SavePriceList(CommonClasses.ManagementProductPrice productprice,
                                                        IPriceListRepository priceListRespository,
                                                        ICurrencyRepository currencyRepository,
                                                        IProductDetailRepository productDetailRepository,
                                                        IProductBackOfficeLinkRepository productBOLinkRepository,
                                                        IECommerceControlRepository eCommerceControlRepository,
                                                        IPriceDetailRepository priceDetailRepository,
                                                        IPriceBreakRepository priceBreakRepository,
                                                        ICompanyDetailRepository companyDetailRepository,
                                                        IPromotionRepository promotionRepository,
                                                        IPromotionHeaderRepository promotionHeaderRepository,
                                                        IPromotionLineRepository promotionlineRepository,
                                                        IPromotionTypeRepository promotionTypeRepository,
                                                        IPromotionOfferTypeRepository promotionOfferTypeRepository,
                                                        IPromotionPriceOfferTypeRepository promotionPriceOfferTypeRepository,
                                                        IProductPriceRepository productPriceRepository,
                                                        bool IsDelete,
                                                        IPricePointerRepository pricePointerRepository,
                                                        IUnitOfMeasurementRepository unitOfMeasurementRepository,
                                                        ref string msgLog, RRPPriceList rrp)

        {
            // Stored on the instance because Save_ProductPrices_PriceBreaks reads it from the
            // field, not from a parameter.
            this.rrp = rrp;
            // Starts from a failed result; the result fields only turn true further down, after
            // all steps have succeeded.
            CommonClasses.SaveResult saveResult = new CommonClasses.SaveResult()
            {
                bContinue = false,
                bAddedValue = false,
                bUpdatedValue = false,
                bDeletedValue = false,
                PriceListProductIds = new List<string>()
            };

            // Local flag threaded by ref through the helpers. Save_Price_List is the step that
            // first sets it true, so it stays false unless a currency was resolved and the list
            // was saved.
            bool bContinue = false;

            try
            {
                // Only the first company row and the first control row are used. The company
                // supplies the warehouse code; the control row supplies the default currency and
                // the promotion ribbon and media defaults.
                CompanyDetail companyDetail = companyDetailRepository.Query.FirstOrDefault();

                NORDEMEX.eCommerce.Domain.Entities.ECommerceControl ecommerce_control = eCommerceControlRepository.Query.FirstOrDefault();

                // If no company row exists, reading WarehouseCode throws, and the catch below
                // reports the whole save as failed.
                string wareHouseCode = companyDetail.WarehouseCode;

                // Both fields are required, because the price list is matched by name and the
                // product by code. The early return writes nothing and leaves every result flag
                // false.
                if (string.IsNullOrEmpty(productprice.ProductCode) || string.IsNullOrEmpty(productprice.PriceListName))
                {
                    logger.Error("ProductCode OR PriceListName can not be empty for pricelist list");
                    msgLog += "<b style='color: red;'>ProductCode OR PriceListName can not be empty for pricelist list</b><br>";
                    return saveResult;
                }

                // Returns the stored or newly built list. bContinue comes back true only when a
                // currency id was found and SaveChanges ran.
                PriceList pricelist = Save_Price_List(productprice, priceListRespository, currencyRepository, ecommerce_control, wareHouseCode, ref msgLog, ref bContinue);

                // A list saved with a currency is needed here, because the detail and break rows
                // reference pricelist.Id and the ProductPrice rows use its CurrencyId.
                if (bContinue)
                {
                    saveResult.PriceListId = pricelist.Id;
                    // Also fills priceListProductIds. It may delete the break, the detail or even
                    // the whole price list when UpdateType is "D".
                    Save_ProductPrices_PriceBreaks(productprice, pricelist, priceDetailRepository, priceBreakRepository, productDetailRepository, productPriceRepository, pricelist.CurrencyId, wareHouseCode, ref msgLog, ref bContinue, IsDelete, priceListRespository, pricePointerRepository, unitOfMeasurementRepository);
                    saveResult.PriceListProductIds = priceListProductIds;
                }

                // Save percentage type pricelist into the promotion table
                if (productprice.PriceType == "P" & bContinue == true)
                {

                    // The promotion header and line are keyed by the back-office product id; it
                    // stays 0 when no link row matches.
                    int ProductBOId = 0;
                    // Matches the trimmed product code exactly against ProductBOCode.
                    ProductBackOfficeLink productbolink = productBOLinkRepository.Query.FirstOrDefault(s => s.ProductBOCode == productprice.ProductCode.Trim());
                    if (productbolink != null)
                        ProductBOId = productbolink.Id;
                    else
                    {
                        msgLog += "<b style='color: red;'>No product back office found for ProductCode : " + productprice.ProductCode + "</b><br>";
                        logger.Error("No product back office found for ProductCode : " + productprice.ProductCode);
                        // Stops every later promotion step, and the final result then reports
                        // failure.
                        bContinue = false;
                    }

                    //Save Promotion Details
                    if (bContinue == true) bContinue = SavePromotionDetails(promotionRepository, productprice, pricelist, ref msgLog);
                    // Save Promotion Header Details
                    if (bContinue == true)
                    {
                        // On a delete, the Promotion row has just been upserted by
                        // SavePromotionDetails; only the header and line for this product are
                        // removed.
                        if (productprice.UpdateType == "D")
                        {
                            bContinue = DeleteHeaderLineDetails(productprice, promotionlineRepository, promotionRepository, promotionHeaderRepository, productprice.PromotionId, ProductBOId, ref msgLog);
                        }
                        else
                        {
                            // Needs productprice.PromotionId, which SavePromotionDetails has just
                            // written, and on success it writes productprice.PromotionHeaderId for
                            // the line step below.
                            bContinue = SavePromotionHeaderDetails(productprice, promotionTypeRepository, promotionHeaderRepository, productprice.PromotionId, ecommerce_control, ProductBOId, ref msgLog);
                            // Save Promotion Line Details
                            if (bContinue == true)
                            {
                                // The header id passed in is the one SavePromotionHeaderDetails
                                // stored on productprice, so this call must follow it.
                                bContinue = SavePromotionLineDetails(productprice, promotionOfferTypeRepository, promotionPriceOfferTypeRepository, promotionlineRepository, productprice.PromotionHeaderId, ProductBOId, productprice.PromotionId, ref msgLog);
                            }
                        }

                    }
                }

                // Only this assignment or the catch sets the result's flag; an early return leaves
                // it false.
                saveResult.bContinue = bContinue;
            }
            catch (Exception ex)
            {
                // Both flags are cleared so that the block after the catch adds no added or
                // deleted marker.
                saveResult.bContinue = false;
                bContinue = false;

                msgLog += "<b style='color: red;'>Unable to save Product price list data for list name :" + productprice.PriceListName + "  product code :" + productprice.ProductCode + "  " + ex + "</b><br>";
                logger.Error("Unable to save Product price list data for list name :" + productprice.PriceListName + "  product code :" + productprice.ProductCode + "  " + ex);
            }
            
            // On success exactly one of bDeletedValue and bAddedValue becomes true, chosen by
            // UpdateType "D"; any other UpdateType, including null, counts as added.
            if (saveResult.bContinue == true)
            {
                if(productprice.UpdateType == "D")
                {
                    saveResult.bDeletedValue = true;
                    saveResult.bAddedValue = false;
                }
                else
                {
                    saveResult.bDeletedValue = false;
                    saveResult.bAddedValue = true;
                }
            }
            return saveResult;

        }

        /// <summary>
        /// Finds or creates the price list named by productprice.PriceListName and fills its
        /// currency, type, dates and warehouse. It saves only when a non-zero currency id was
        /// found, and only then sets bContinue true. If nothing is saved, the returned object may
        /// be a new, unsaved PriceList with Id 0, and the caller skips it because bContinue is
        /// false.
        /// </summary>
        private PriceList Save_Price_List(CommonClasses.ManagementProductPrice productprice,
                                                           IPriceListRepository priceListRespository,
                                                           ICurrencyRepository currencyRepository,
                                                           ECommerceControl ecommerce_control,
                                                           string wareHouseCode,
                                                           ref string msgLog,
                                                           ref bool bContinue)
        {
            // Match is trimmed and case-insensitive, so "Trade " and "TRADE" find the same list.
            PriceList pricelist = priceListRespository.Query.FirstOrDefault(pl => pl.Code.Trim().ToUpper() == productprice.PriceListName.Trim().ToUpper());

            bool bAdding_new_pricelist = false;
            // A new list is only added to the repository at the end, after the currency check; an
            // unmatched name with a bad currency adds nothing.
            if (pricelist == null)
            {
                pricelist = new PriceList();
                bAdding_new_pricelist = true;
            }

            // The trimmed incoming name replaces the stored code, so case differences in the input
            // overwrite the stored case.
            pricelist.Code = productprice.PriceListName.Trim();



            // 0 marks "no currency found" and decides below whether the list is saved.
            int CurrencyId = 0;

            // An explicit ISO code is looked up trimmed and case-insensitive; without one the
            // control row's default currency is used.
            if (!string.IsNullOrEmpty(productprice.PriceListCurrency))
            {
                NORDEMEX.eCommerce.Domain.Entities.Currency currency = currencyRepository.Query.FirstOrDefault(c => c.ISOCurrencyCode.Trim().ToUpper() == productprice.PriceListCurrency.Trim().ToUpper());
                if (currency != null)
                    CurrencyId = currency.Id;
                else
                {
                    msgLog += "<b style='color: red;'>Invalid curreny value :" + productprice.PriceListName + "  product code :" + productprice.ProductCode + "</b><br>";
                    logger.Error("Invalid curreny value :" + productprice.PriceListName + "  product code :" + productprice.ProductCode);
                    // CurrencyId stays 0, so the save block below is skipped and bContinue is left
                    // false.
                    bContinue = false;
                }
            }
            else
            {
                // CurrencyId is a nullable value here; reading Value when it is null throws, which
                // SavePriceList catches.
                CurrencyId = ecommerce_control.CurrencyId.Value;
            }

            // A default currency id of 0 also skips the save, leaving bContinue false with no
            // message added.
            if (CurrencyId != 0)
            {
                pricelist.CurrencyId = CurrencyId;
                pricelist.PriceType = productprice.PriceType;
                pricelist.DateTimeStamp = DateTime.Now;
                pricelist.Description = productprice.PriceListName;
                pricelist.WarehouseCode = wareHouseCode;

                // A null, empty or whitespace-only date falls back to the fixed early default.
                // Other text is parsed with the invariant culture, and an unparsable value throws
                // to the caller's catch.
                if (!string.IsNullOrEmpty(productprice.OnPromotionFrom))
                {
                    if (!string.IsNullOrEmpty(productprice.OnPromotionFrom.Trim()))
                        pricelist.FromDate = Convert.ToDateTime(productprice.OnPromotionFrom, CultureInfo.InvariantCulture);
                    else
                        pricelist.FromDate = new DateTime(1900, 1, 1);
                }
                else
                {
                    pricelist.FromDate = new DateTime(1900, 1, 1);
                }

                // The end date follows the same rule, with a fixed far-future default, so a list
                // with no dates is open-ended.
                if (!string.IsNullOrEmpty(productprice.OnPromotionTo))
                {
                    if (!string.IsNullOrEmpty(productprice.OnPromotionTo.Trim()))
                        pricelist.ToDate = Convert.ToDateTime(productprice.OnPromotionTo, CultureInfo.InvariantCulture);
                    else
                        pricelist.ToDate = new DateTime(4000, 12, 31);
                }
                else
                {
                    pricelist.ToDate = new DateTime(4000, 12, 31);
                }

                pricelist.LedgerCode = "";
                pricelist.Description = productprice.PriceListName;
                pricelist.ChainPriceListId = null;

                // An existing list is already tracked from the query, so SaveChanges alone stores
                // its changes.
                if (bAdding_new_pricelist) priceListRespository.Add(pricelist);
                priceListRespository.SaveChanges();
                // The only place in this class where bContinue is set to true.
                bContinue = true;
            }

            // Returned even when unsaved; callers rely on bContinue, not on the object, to know
            // whether it was stored.
            return pricelist;
        }

        /// <summary>
        /// Writes the price detail and the price break for one product in one list, and optionally
        /// the base ProductPrice rows. With isDelete it first removes the product's existing
        /// details and breaks, so the rest of the method rebuilds them from this input alone. With
        /// UpdateType "D" it removes the break it just wrote and cascades upward to the detail, the
        /// pointers and the list when they become empty. Failures set bContinue false and are
        /// reported, not thrown.
        /// </summary>
        private void Save_ProductPrices_PriceBreaks(
            CommonClasses.ManagementProductPrice productprice,
            PriceList priceList,
            IPriceDetailRepository priceDetailRepository,
            IPriceBreakRepository priceBreakRepository,
            IProductDetailRepository productDetailrepository,
            IProductPriceRepository productPriceRepository,
            int currencyId,
            string wareHouseCode,
            ref string msgLog,
            ref bool bContinue,
            bool isDelete,
            IPriceListRepository priceListRepository,
            IPricePointerRepository pricePointerRepository, IUnitOfMeasurementRepository unitOfMeasurementRepository)
        {
            try
            {
                PriceDetail priceDetail;
                ProductDetail productDetail = new ProductDetail();
                // isDelete clears the product's old rows from this list; the code after this block
                // then creates a fresh detail, because the lookup below no longer finds one.
                if (isDelete)
                {
                    // This match on ProductCode is exact, while the lookup further down is
                    // case-insensitive.
                    List<PriceDetail> priceDetails = priceDetailRepository.Query.Where(pp => pp.PriceListId == priceList.Id && pp.ProductCode == productprice.ProductCode).ToList();

                    foreach (PriceDetail item in priceDetails)
                    {
  
                        //First break Price Detail's relationship to Price Breaks
                        List<PriceBreak> priceBreaks = priceBreakRepository.Query.Where(pp => pp.PriceDetailId == item.Id).ToList();
                        // Breaks are removed and saved before their detail is deleted, so no break
                        // row is left pointing at a deleted detail.
                        priceBreaks.ForEach(priceBreakRepository.Delete);
                        priceBreakRepository.SaveChanges();

                        // The same product is looked up once per deleted detail, so its id can be
                        // added more than once.
                        ProductDetail deletedProductDetail = productDetailrepository.Query.FirstOrDefault(pd => pd.ProductBO.ProductBOCode == productprice.ProductCode);

                        if (deletedProductDetail != null)
                            priceListProductIds.Add(deletedProductDetail.Id.ToString());

                        priceDetailRepository.Delete(item);

                    }
                    // One save for all detail deletes, after each detail's breaks were already
                    // saved away.
                    priceDetailRepository.SaveChanges();
                    // Loaded again so that the product price step further down has the product
                    // detail after the deletes.
                    productDetail = productDetailrepository.Query.FirstOrDefault(pd => pd.ProductBO.ProductBOCode == productprice.ProductCode);
                }
                else
                {
                    // An unknown product code is allowed here; the detail and break are still
                    // written, and only the ProductPrice step is skipped.
                    productDetail = productDetailrepository.Query.FirstOrDefault(pd => pd.ProductBO.ProductBOCode == productprice.ProductCode);

                    if (productDetail != null)
                        priceListProductIds.Add(productDetail.Id.ToString());
                }

                priceDetail = new PriceDetail();
                // At most one detail per product and list is used: the first match on upper-cased
                // code.
                priceDetail = priceDetailRepository.Query.Where(s => s.ProductCode.ToUpper() == productprice.ProductCode.Trim().ToUpper() && s.PriceListId == priceList.Id).FirstOrDefault();

                // A unit code that matches no row leaves UnitOfMeasurementId unchanged instead of
                // failing.
                UnitOfMeasurement uom = unitOfMeasurementRepository.Query.FirstOrDefault(x => x.Code.Trim().ToLower() == productprice.UOMCode.Trim().ToLower());

                bool AddingPriceDetail = false;

                if (priceDetail == null)
                {
                    AddingPriceDetail = true;
                    priceDetail = new PriceDetail();
                }

                // The six list price types named here are stored on the detail as "D"; every other
                // list type, including "P", is stored as "P".
                if (priceList.PriceType == "DV" || priceList.PriceType == "DI" || priceList.PriceType == "DC" || priceList.PriceType == "DG" || priceList.PriceType == "DR" || priceList.PriceType == "DM")
                    priceDetail.PriceType = "D";
                else
                    priceDetail.PriceType = "P";

                priceDetail.PriceListId = priceList.Id;
                priceDetail.Method = "Q";
                priceDetail.Indicator = "P";
                priceDetail.LedgerCode = "";
                priceDetail.GroupCode = "";
                priceDetail.ProductCode = productprice.ProductCode.Trim();
                priceDetail.DateTimeStamp = DateTime.Now;
                // Written only when a unit was found, so an existing detail keeps its earlier unit
                // otherwise.
                if (uom != null)
                    priceDetail.UnitOfMeasurementId = uom.Id;

                // The detail is saved before the break is built, because a new detail gets its Id
                // only on save and the break is keyed by it.
                if (AddingPriceDetail) priceDetailRepository.Add(priceDetail);
                priceDetailRepository.SaveChanges();

                decimal productPrice = 0;
                // TryParse leaves 0 when Price is null or unparsable, so such a line is stored
                // with price 0.
                decimal.TryParse(productprice.Price, out productPrice);
                bool bAddingNewPriceBreak = false;
                // Quantity defaults to 1. An empty value keeps 1; unparsable text makes TryParse
                // set 0, which the next check turns back into 1. For example "abc", "0" and "" all
                // end as a break quantity of 1.
                decimal qty = 1;
                if (!string.IsNullOrEmpty(productprice.Quantity))
                    decimal.TryParse(productprice.Quantity, out qty);

                // Break quantity 0 is never stored; it is treated as the single-unit break.
                if (qty == 0)
                {
                    qty = 1;
                }

                // A break is identified by its detail and its quantity, so each quantity has one
                // price in a detail.
                PriceBreak priceBreak = priceBreakRepository.Query.Where(s => s.PriceDetailId == priceDetail.Id && s.BreakQuantity == qty).FirstOrDefault();

                if (priceBreak == null)
                {
                    priceBreak = new PriceBreak();
                    bAddingNewPriceBreak = true;
                }

                // Every field is rewritten on each save, so a repeated quantity replaces the old
                // price.
                priceBreak.BreakQuantity = qty;
                // Sort order is set to 1 for every break this method writes, whatever its
                // quantity.
                priceBreak.BreakSortOrderNo = 1;
                priceBreak.Discount = 0;
                priceBreak.Comment = "";
                priceBreak.Value = productPrice;
                priceBreak.DateTimeStamp = DateTime.Now;
                priceBreak.PriceDetailId = priceDetail.Id;

                // The break is stored before the delete check below, so a delete request always
                // has a stored row to remove, whether or not it existed before.
                if (bAddingNewPriceBreak) priceBreakRepository.Add(priceBreak);
                priceBreakRepository.SaveChanges();

                // A delete request removes only this quantity's break, then climbs the chain. The
                // detail goes when it has no break left, and the list and its price pointers go
                // when it has no detail left. ProductPrice rows are not touched on this path.
                if (productprice.UpdateType == "D")
                {
                    // Delete and save happen at once so that the emptiness check below sees the
                    // database without this break.
                    priceBreakRepository.Delete(priceBreak);
                    priceBreakRepository.SaveChanges();

                    // Any remaining break, of any quantity, keeps the detail.
                    PriceBreak priceBreakQueryResult = priceBreakRepository.Query.Where(s => s.PriceDetailId == priceDetail.Id).FirstOrDefault();
                    if (priceBreakQueryResult == null)
                    {
                        // The detail is removed only after its last break is gone.
                        priceDetailRepository.Delete(priceDetail);
                        priceDetailRepository.SaveChanges();
                        // Any detail of any product in the list keeps the list alive.
                        PriceDetail priceDetailResult = priceDetailRepository.Query.Where(s => s.PriceListId == priceList.Id).FirstOrDefault();
                        if (priceDetailResult == null)
                        {
                            // Price pointers referencing the list are removed before the list
                            // itself, so none are left pointing at a deleted list.
                            IList<PricePointer> pricePointers = pricePointerRepository.Query.Where(s => s.PriceListId == priceList.Id).ToList();
                            foreach (PricePointer item in pricePointers)
                            {
                                // Reads the pointer's PriceList and Account navigation properties
                                // for the message, before the pointer is deleted.
                                msgLog += "<b style='color: red;'>Removed PricePointer " + item.PriceList.Description + item.Account.AccountCode + "</b><br>";
                                
                                // Each pointer is loaded again by Id and deleted with its own
                                // save.
                                List<PricePointer> pricePointsToDelete = pricePointerRepository.Query.Where(pp => pp.Id == item.Id).ToList();
                                pricePointsToDelete.ForEach(pricePointerRepository.Delete);
                                pricePointerRepository.SaveChanges();
                            }
                            // The list is removed last, once it has no details and its pointers
                            // are gone.
                            msgLog += "<b style='color: red;'>Removed PriceList " + priceList.Description + "</b><br>";
                            priceListRepository.Delete(priceList);
                            priceListRepository.SaveChanges();
                        }
                    }
                    // Ends the delete path here; no ProductPrice is written for a deleted break.
                    return;
                }

                // Only the single-unit break of a known product feeds the base ProductPrice rows;
                // breaks for other quantities stay in the price tables only.
                if ((priceBreak.BreakQuantity == 1) && (productDetail != null))
                {
                    // The list code is compared, trimmed and case-insensitive, with each of the
                    // three RRPPriceList names. A match on the trade name writes unit type "1", on
                    // the cost name "2", and on the retail name "3". A list named in several
                    // settings writes several rows; for example, code " Retail " against
                    // RetailPriceList "retail" writes unit type "3".
                    if (!string.IsNullOrEmpty(rrp.TradePriceList) && rrp.TradePriceList.ToLower().Trim() == priceList.Code.Trim().ToLower()
                        )
                        Save_ProductPrice(productPriceRepository, priceList.CurrencyId, wareHouseCode, productDetail, priceBreak, "1", ref msgLog, ref bContinue);
                    if (!string.IsNullOrEmpty(rrp.CostPriceList) && rrp.CostPriceList.ToLower().Trim() == priceList.Code.Trim().ToLower()
                        )
                        Save_ProductPrice(productPriceRepository, priceList.CurrencyId, wareHouseCode, productDetail, priceBreak, "2", ref msgLog, ref bContinue);
                    if (!string.IsNullOrEmpty(rrp.RetailPriceList) && rrp.RetailPriceList.ToLower().Trim() == priceList.Code.Trim().ToLower()
                        )
                        Save_ProductPrice(productPriceRepository, priceList.CurrencyId, wareHouseCode, productDetail, priceBreak, "3", ref msgLog, ref bContinue);
                }
                            
            }
            catch (Exception ex)
            {
                bContinue = false;
                msgLog += "<b style='color: red;'>failed to add/update price detail or price break for price list" + priceList.Code + ". " + ex.Message + "</b> <br>";
                logger.Error("failed to add/update price detail or price break for price list" + priceList.Code + ". " + ex.Message);
            }
        }

        /// <summary>
        /// Upserts one ProductPrice row for the product in the given currency, unit type and
        /// warehouse, taking its value from the break. An existing row only gets its value
        /// replaced; a new row gets every field. A failure clears bContinue and is logged, while
        /// the caller still tries its remaining unit types.
        /// </summary>
        private void Save_ProductPrice(
            IProductPriceRepository productPriceRepository,
            int currencyId,
            string wareHouseCode,
            ProductDetail productDetail,
            PriceBreak priceBreak,
            string unitType,
            ref string msgLog,
            ref bool bContinue)
        {
            try
            {
                ProductPrice productPrice;
                // Check or create the ProductPrice if the Price Break Quantity is 1
                productPrice = productPriceRepository.Query.Where(pd => pd.ProductDetailId == productDetail.Id && pd.CurrencyId == currencyId && pd.UnitType == unitType && pd.WarehouseCode.Trim().ToLower() == wareHouseCode.Trim().ToLower()).FirstOrDefault();
                // For an existing row only ProductPriceValue changes; its currency, warehouse and
                // timestamp are kept.
                if (productPrice != null)
                    productPrice.ProductPriceValue = priceBreak.Value;
                else
                {
                    productPrice = new ProductPrice();
                    productPrice.ProductDetailId = productDetail.Id;
                    productPrice.ProductPriceValue = priceBreak.Value;
                    productPrice.UnitType = unitType;
                    productPrice.WarehouseCode = wareHouseCode;
                    productPrice.CurrencyId = currencyId;
                    productPrice.DateTimeStamp = DateTime.Now;
                    productPriceRepository.Add(productPrice);
                }

                // One save covers either the value change or the new row.
                productPriceRepository.SaveChanges();
            }
            catch (Exception ex)
            {
                // The error is swallowed here, so SavePriceList learns of it only through
                // bContinue.
                bContinue = false;
                msgLog += "<b style='color: red;'>Product price not updated for product code :" + productDetail.ProductDetailCode + ". " + ex.Message + "</b> <br>";
                logger.Error("Product price not updated for product code :" + productDetail.ProductDetailCode + ". " + ex.Message);
            }
        }

        // Save into the Promotion table
        private bool SavePromotionDetails(IPromotionRepository promotionRepository,
                                    CommonClasses.ManagementProductPrice productprice,
                                    PriceList pricelist,
                                    ref string msgLog)
        {
            bool bSaving = false;
            bool bAddingNew = false;

            try
            {
                bSaving = true;

                // The promotion is found by an exact match of PromotionCode with the untrimmed
                // list name, so one promotion is shared by all products of a "P" list.
                Promotion promotion = promotionRepository.Query.Where(s => s.PromotionCode == productprice.PriceListName).FirstOrDefault();

                if (promotion == null)
                {
                    promotion = new Promotion();
                    bAddingNew = true;
                }
                else
                {
                    bAddingNew = false;
                }

                // The promotion copies the list's name, dates, currency and warehouse, so saving a
                // later product of the list refreshes them.
                promotion.PromotionCode = productprice.PriceListName;
                promotion.Description = productprice.PriceListName;
                promotion.FromDate = pricelist.FromDate;
                promotion.ToDate = pricelist.ToDate;
                promotion.CurrencyId = pricelist.CurrencyId;
                promotion.WarehouseCode = pricelist.WarehouseCode;
                promotion.DateTimeStamp = DateTime.Now;

                if (bAddingNew) promotionRepository.Add(promotion);
                promotionRepository.SaveChanges();

                // A positive Id after SaveChanges is taken as proof the row was stored.
                if (promotion.Id > 0)
                {
                    bSaving = true;
                    // Written back onto the input object because the caller reads
                    // productprice.PromotionId for the header and delete steps.
                    productprice.PromotionId = promotion.Id;
                }
                else
                {
                    bSaving = false;
                    msgLog += "<b style='color: red;'>Promotion not created for product code :" + productprice.ProductCode + " </b><br>";
                    logger.Error("Promotion not created for product code :" + productprice.ProductCode + " ");
                }

            }
            catch (Exception ex)
            {
                // An exception returns false without rethrowing; SavePriceList then skips the
                // header and line steps.
                bSaving = false;
                msgLog += "<b style='color: red;'>Unable to save SavePromotionDetails data for list name :" + productprice.PriceListName + " " + ex + "</b><br>";
                logger.Error("Unable to save SavePromotionDetails data for list name :" + productprice.PriceListName + " " + ex);
            }

            return bSaving;
        }

        /// <summary>
        /// Finds or creates the promotion header for one product in one promotion, using the flag
        /// "U" as part of its key. It fills fixed settings and the control row's defaults, saves,
        /// and writes the new header id onto productprice for the line step. It returns false, with
        /// nothing saved, when no "product" promotion type exists.
        /// </summary>
        private bool SavePromotionHeaderDetails(CommonClasses.ManagementProductPrice productprice,
                                                IPromotionTypeRepository promotionTypeRepository,
                                                IPromotionHeaderRepository promotionHeaderRepository,
                                                int PromotionId,
                                                ECommerceControl ecommerce_control,
                                                int ProductBOId,
                                                ref string msgLog)
        {
            bool bSaving = false;
            bool AddNew = false;

            try
            {
                AddNew = true;

                // The key is product id, CustomerTypeFlag "U" and promotion id;
                // DeleteHeaderLineDetails looks the header up the same way.
                PromotionHeader promotionHeader = promotionHeaderRepository.Query.Where(s => s.ProductBOId == ProductBOId && s.CustomerTypeFlag == "U" && s.PromotionId == PromotionId).FirstOrDefault();

                if (promotionHeader == null)
                {
                    promotionHeader = new PromotionHeader();
                    AddNew = true;
                }
                else
                {
                    AddNew = false;
                }

                promotionHeader.PromotionId = PromotionId;
                promotionHeader.Description = productprice.PriceListName;

                // The type is found by description "product", trimmed and case-insensitive.
                PromotionType prmType = promotionTypeRepository.Query.Where(s => s.Description.ToLower().Trim() == "product").FirstOrDefault();
                if (prmType != null)
                    promotionHeader.PromotionTypeId = prmType.Id;
                else
                {
                    msgLog += "<b style='color: red;'>Unable to save SavePromotionHeaderDetails because  promotion type for product is not available. product code :" + productprice.ProductCode + "</b><br>";
                    logger.Error("Unable to save SavePromotionHeaderDetails because  promotion type for product is not available. product code :" + productprice.ProductCode);
                    // Returns before SaveChanges, so an unsaved new header is never added.
                    return bSaving;
                }
                
                promotionHeader.ProductBOId = ProductBOId;
                promotionHeader.CustomerTypeFlag = "U";
                promotionHeader.OverrideSpecialPrices = false;
                promotionHeader.WebOnly = false;
                promotionHeader.OrderLevelOnly = "N";
                promotionHeader.FreeShippingPromotion = "N";
                promotionHeader.VoucherPromotion = "N";
                promotionHeader.CalculateQtysOrderOrLineLevel = "L";
                promotionHeader.DisplayBannerImageOnListingPage = true;
                promotionHeader.DisplayBannerOnViewBasketPage = true;
                promotionHeader.DisplayDescriptionOnDetailPage = true;
                // The ribbon text and media are copied only when set in the control row, so an
                // existing header keeps its earlier values otherwise.
                if (ecommerce_control.DefaultCSSRibbonText != null)
                {
                    promotionHeader.CSSRibbonText = ecommerce_control.DefaultCSSRibbonText;
                }
                if (ecommerce_control.DefaultMediaId != 0)
                {
                    promotionHeader.MediaId = ecommerce_control.DefaultMediaId;
                }

                promotionHeader.DateTimeStamp = DateTime.Now;

                if (AddNew) promotionHeaderRepository.Add(promotionHeader);
                promotionHeaderRepository.SaveChanges();

                // As with the promotion, a positive Id after save means success.
                if (promotionHeader.Id > 0)
                {
                    // SavePriceList passes this id to SavePromotionLineDetails, so the line
                    // attaches to this header.
                    productprice.PromotionHeaderId = promotionHeader.Id;
                    bSaving = true;
                }
                else
                {
                    bSaving = false;
                    msgLog += "<b style='color: red;'>Promotion header not created for product code :" + productprice.ProductCode + " </b><br>";
                    logger.Error("Promotion header not created for product code :" + productprice.ProductCode + " ");
                }

            }
            catch (Exception ex)
            {
                bSaving = false;
                msgLog += "<b style='color: red;'>Unable to save SavePromotionHeaderDetails data for list name :" + productprice.PriceListName + "  product code :" + productprice.ProductCode + " " + ex + "</b><br>";
                logger.Error("Unable to save SavePromotionHeaderDetails data for list name :" + productprice.PriceListName + " " + ex);
            }

            return bSaving;
        }

        /// <summary>
        /// Finds or creates the single promotion line under the header and stores up to nine
        /// quantity and price tiers on it. A new line starts with tier 1 at quantity 1 and, when
        /// the quantity is above 1, a second tier at that quantity with the same price. An existing
        /// line gets the quantity merged into its sorted tiers. Both lookup types must exist, or it
        /// returns false without saving.
        /// </summary>
        private bool SavePromotionLineDetails(
            CommonClasses.ManagementProductPrice productprice,
            IPromotionOfferTypeRepository promotionOfferTypeRepository,
            IPromotionPriceOfferTypeRepository promotionPriceOfferTypeRepository,
            IPromotionLineRepository promotionlineRepository,
            int PromotionHeaderId,
            int ProductBOId,
            int PromotionId,
            ref string msgLog)
        {
            bool bSaving = false;
            bool AddNew = false;
            try
            {
                AddNew = true;

                // Only the first line of the header is used, so a header carries at most one line
                // written by this method.
                PromotionLine promotionLine = promotionlineRepository.Query.Where(s => s.PromotionHeaderId == PromotionHeaderId).FirstOrDefault();

                if (promotionLine == null)
                {
                    promotionLine = new PromotionLine();
                    AddNew = true;
                }
                else
                {
                    AddNew = false;
                }

                promotionLine.PromotionHeaderId = PromotionHeaderId;
                // Both offer-type lookups use exact descriptions after trimming, so a difference
                // in case finds nothing.
                PromotionOfferType promotionOfferType = promotionOfferTypeRepository.Query.Where(s => s.Description.Trim() == "Special Price").FirstOrDefault();
                if (promotionOfferType != null)
                    promotionLine.PromotionOfferTypeId = promotionOfferType.Id;
                else
                {
                    msgLog += "<b style='color: red;'>Unable to save SavePromotionLineDetails because  promotion offertype for product is not available. product code :" + productprice.ProductCode + "</b><br>";
                    logger.Error("Unable to save SavePromotionLineDetails because  promotion offertype for product is not available. product code :" + productprice.ProductCode);
                    return bSaving;
                }


                // A missing price offer type returns false before anything is saved.
                PromotionPriceOfferType promotionPriceOfferType = promotionPriceOfferTypeRepository.Query.Where(s => s.Description.Trim() == "Price").FirstOrDefault();
                if (promotionPriceOfferType != null)
                    promotionLine.PromotionPriceOfferTypeId = promotionPriceOfferType.Id;
                else
                {
                    msgLog += "<b style='color: red;'>Unable to save SavePromotionLineDetails because  promotion PRICE offertype for product is not available. product code :" + productprice.ProductCode + "</b><br>";
                    logger.Error("Unable to save SavePromotionLineDetails because  promotion PRICE offertype for product is not available. product code :" + productprice.ProductCode);
                    return bSaving;
                }

                // Starting at 1 has no effect: TryParse overwrites qty, and a null or unparsable
                // Quantity leaves 0.
                decimal qty = 1;
                decimal.TryParse(productprice.Quantity, out qty);

                decimal productPrice = 0;
                decimal.TryParse(productprice.Price, out productPrice);
                // A new line is built from scratch and an existing line is merged, so repeated
                // saves of one product build up its tiers.
                if (AddNew)
                {
                    // For example qty 10 at price 4.50 gives tiers (1, 4.50) and (10, 4.50); qty
                    // 1, 0 or unparsable gives tier 1 only.
                    if (qty > 1)
                    {
                        promotionLine.Quantity1 = 1;
                        promotionLine.PriceOrDiscount1 = productPrice;

                        promotionLine.Quantity2 = qty;
                        promotionLine.PriceOrDiscount2 = productPrice;
                    }
                    else
                    {
                        // The first tier is at quantity 1 in both branches, so a new line always
                        // has a single-unit price.
                        promotionLine.Quantity1 = 1;
                        promotionLine.PriceOrDiscount1 = productPrice;

                        promotionLine.Quantity2 = 0;
                        promotionLine.PriceOrDiscount2 = 0;
                    }

                    // Unused tiers are zeroed; the merge below treats a zero quantity as an empty
                    // slot.
                    promotionLine.Quantity3 = 0;
                    promotionLine.Quantity4 = 0;
                    promotionLine.Quantity5 = 0;
                    promotionLine.Quantity6 = 0;

                    promotionLine.Quantity7 = 0;
                    promotionLine.Quantity8 = 0;
                    promotionLine.Quantity9 = 0;
                    promotionLine.PriceOrDiscount3 = 0;
                    promotionLine.PriceOrDiscount4 = 0;
                    promotionLine.PriceOrDiscount5 = 0;
                    promotionLine.PriceOrDiscount6 = 0;
                    promotionLine.PriceOrDiscount7 = 0;
                    promotionLine.PriceOrDiscount8 = 0;
                    promotionLine.PriceOrDiscount9 = 0;

                }
                else
                {
                    // The nine tier fields are copied into arrays so the merge can index them;
                    // they are written back afterwards.
                    decimal[] tempQty = new decimal[] { promotionLine.Quantity1, promotionLine.Quantity2, promotionLine.Quantity3, promotionLine.Quantity4, promotionLine.Quantity5, promotionLine.Quantity6, promotionLine.Quantity7, promotionLine.Quantity8, promotionLine.Quantity9 };
                    decimal[] tempPrice = new decimal[] { promotionLine.PriceOrDiscount1, promotionLine.PriceOrDiscount2, promotionLine.PriceOrDiscount3, promotionLine.PriceOrDiscount4, promotionLine.PriceOrDiscount5, promotionLine.PriceOrDiscount6, promotionLine.PriceOrDiscount7, promotionLine.PriceOrDiscount8, promotionLine.PriceOrDiscount9 };


                    // Tiers are scanned from slot 9 down to slot 1, so the zero slots at the top
                    // are skipped first. An equal quantity replaces that tier's price. A new
                    // quantity is placed where it sorts, and every tier above it moves up one
                    // place; with all nine tiers filled, a lower new quantity pushes the ninth
                    // off. For example, tiers (1, 5, 0, …) with qty 3 become (1, 3, 5, 0, …).
                    bool tierExists = Array.IndexOf(tempQty, qty) >= 0;
                    // Trace for a higher quantity: tiers (1, 5, 10) with qty 20 skip the zero
                    // slots, stop at slot 3 where 10 is below 20, and write 20 into slot 4.
                    for (int i = tempQty.Length - 1; i >= 0; i--)
                    {
                        // Empty slots are skipped only for a positive qty.
                        if (tempQty[i] == 0 && qty > 0)
                        {
                            continue;
                        }
                        else if (qty == tempQty[i])
                        {
                            //update the current price
                            tempPrice[i] = productPrice;
                            // An equal quantity changes only its price; no tier moves.
                            break;
                        }
                        else if (tempQty[i] > qty)
                        {
                            // When the quantity is already present lower down, higher tiers are
                            // passed over unchanged. For example, (1, 5, 10) with qty 5 skips 10,
                            // and slot 2 then gets the new price.
                            if (tierExists) continue;
                            // Each larger tier moves up one slot; from the top slot there is
                            // nowhere to move, so that tier is dropped.
                            if (i + 1 < tempQty.Length)
                            {
                                tempQty[i + 1] = tempQty[i];
                                tempPrice[i + 1] = tempPrice[i];
                            }
                            // This slot may be overwritten again on the next step down if the tier
                            // there is also larger.
                            tempQty[i] = qty;
                            tempPrice[i] = productPrice;
                            // Scanning goes on, because the next lower tier may also be larger
                            // than qty.
                            continue;
                        }
                        else
                        {
                            // The first smaller tier found ends the scan, and qty goes into the
                            // slot just above it, which is either an empty slot or one vacated by
                            // the shifts.
                            tempQty[i + 1] = qty;
                            tempPrice[i + 1] = productPrice;
                            break;
                        }
                    }

                    // All nine quantities and prices are written back, whether or not the merge
                    // changed them.
                    promotionLine.Quantity9 = tempQty[8];
                    promotionLine.Quantity8 = tempQty[7];
                    promotionLine.Quantity7 = tempQty[6];
                    promotionLine.Quantity6 = tempQty[5];
                    promotionLine.Quantity5 = tempQty[4];
                    promotionLine.Quantity4 = tempQty[3];
                    promotionLine.Quantity3 = tempQty[2];
                    promotionLine.Quantity2 = tempQty[1];
                    promotionLine.Quantity1 = tempQty[0];
                    promotionLine.PriceOrDiscount9 = tempPrice[8];
                    promotionLine.PriceOrDiscount8 = tempPrice[7];
                    promotionLine.PriceOrDiscount7 = tempPrice[6];
                    promotionLine.PriceOrDiscount6 = tempPrice[5];
                    promotionLine.PriceOrDiscount5 = tempPrice[4];
                    promotionLine.PriceOrDiscount4 = tempPrice[3];
                    promotionLine.PriceOrDiscount3 = tempPrice[2];
                    promotionLine.PriceOrDiscount2 = tempPrice[1];
                    promotionLine.PriceOrDiscount1 = tempPrice[0];
                }

                // Every tier and price unit is set to "EA" on each save.
                promotionLine.Unit1 = "EA";
                promotionLine.Unit2 = "EA";
                promotionLine.Unit3 = "EA";
                promotionLine.Unit4 = "EA";
                promotionLine.Unit5 = "EA";
                promotionLine.Unit6 = "EA";
                promotionLine.Unit7 = "EA";
                promotionLine.Unit8 = "EA";
                promotionLine.Unit9 = "EA";
                promotionLine.PriceUnit1 = "EA";
                promotionLine.PriceUnit2 = "EA";
                promotionLine.PriceUnit3 = "EA";
                promotionLine.PriceUnit4 = "EA";
                promotionLine.PriceUnit5 = "EA";
                promotionLine.PriceUnit6 = "EA";
                promotionLine.PriceUnit7 = "EA";
                promotionLine.PriceUnit8 = "EA";
                promotionLine.PriceUnit9 = "EA";
                promotionLine.ProductBOId = ProductBOId;
                // These totals and limits are reset to 0 and Multiples to false on every save, for
                // new and existing lines alike.
                promotionLine.Quantity = 0;
                promotionLine.Price = 0;
                promotionLine.PriceUnitCode = "EA";
                promotionLine.Multiples = false;
                promotionLine.QuantityLimit = 0;
                promotionLine.QuantityTaken = 0;

                promotionLine.DateTimeStamp = DateTime.Now;

                if (AddNew) promotionlineRepository.Add(promotionLine);
                promotionlineRepository.SaveChanges();

                // As with the header, a positive Id after save is taken as success.
                if (promotionLine.Id > 0)
                    bSaving = true;
                else
                {
                    bSaving = false;
                    msgLog += "<b style='color: red;'>Promotion line not created for product code :" + productprice.ProductCode + " </b><br>";
                    logger.Error("Promotion line not created for product code :" + productprice.ProductCode + " ");
                }
            }
            catch (Exception ex)
            {
                bSaving = false;
                msgLog += "<b style='color: red;'>Unable to save SavePromotionLineDetails data for list name :" + productprice.PriceListName + "  product code :" + productprice.ProductCode + "  " + ex + "</b><br>";
                logger.Error("Unable to save SavePromotionLineDetails data for list name :" + productprice.PriceListName + " " + ex);
            }

            return bSaving;
        }

        /// <summary>
        /// Removes the promotion line and header for one product in one promotion, matching the
        /// header by product id, flag "U" and promotion id. It returns true also when nothing
        /// matched, so a delete for an unknown product still counts as success. The Promotion row
        /// itself is not removed here.
        /// </summary>
        private bool DeleteHeaderLineDetails(CommonClasses.ManagementProductPrice productprice,
                                                IPromotionLineRepository promotionLineRepository,
                                                IPromotionRepository promotionRepository,
                                                IPromotionHeaderRepository promotionHeaderRepository,
                                                int PromotionId,
                                                int ProductBOId,
                                                ref string msgLog)
        {
            bool bContinue = false;

            try
            {
                int HeaderId = 0;
                int LineId = 0;
                // The key is the same one SavePromotionHeaderDetails uses, so the delete targets
                // the header that method creates.
                PromotionHeader headersToDelete = promotionHeaderRepository.Query.Where(s => s.ProductBOId == ProductBOId && s.CustomerTypeFlag == "U" && s.PromotionId == PromotionId).FirstOrDefault();

                if (headersToDelete != null)
                {
                    HeaderId = headersToDelete.Id;
                    // Only the first line in the header's PromotionLines collection is taken; the
                    // save path keeps one line per header.
                    if (headersToDelete.PromotionLines != null)
                    {
                        if (headersToDelete.PromotionLines.Count > 0)
                        {
                            PromotionLine Line = headersToDelete.PromotionLines.FirstOrDefault();
                            LineId = Line.Id;
                        } 
                    }
                }

                // The line is deleted and saved before its header, so no line is left pointing at
                // a removed header.
                if (LineId > 0)
                {
                    PromotionLine pl = promotionLineRepository.Query.Where(s => s.Id == LineId).FirstOrDefault();
                    if (pl != null)
                    {
                        // Each row is loaded again by Id and deleted with its own save.
                        promotionLineRepository.Delete(pl);
                        promotionLineRepository.SaveChanges();
                    }
                }

                // HeaderId stays 0 when no header matched, and then nothing is deleted.
                if (HeaderId > 0)
                {
                    PromotionHeader headersToDeleteResult = promotionHeaderRepository.Query.Where(s => s.Id == HeaderId).FirstOrDefault();
                    if (headersToDeleteResult != null)
                    {
                        promotionHeaderRepository.Delete(headersToDeleteResult);
                        promotionHeaderRepository.SaveChanges();
                    }
                }
                // Reached whenever no exception occurred, whether or not rows were found.
                bContinue = true;
            }
            catch (Exception ex)
            {
                bContinue = false;
                msgLog += "<b style='color: red;'>Unable to save DeleteHeaderLineDetails data for list name :" + productprice.PriceListName + "  product code :" + productprice.ProductCode + "  " + ex + "</b><br>";
                logger.Error("Unable to save DeleteHeaderLineDetails data for list name :" + productprice.PriceListName + " " + ex);
            }

            return bContinue;

        }
    }
}
