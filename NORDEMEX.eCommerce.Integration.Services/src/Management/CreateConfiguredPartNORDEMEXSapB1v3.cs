/*
 * Turns the configured (build) lines of an order into items through a chain of service wrappers,
 * then writes the resulting item code back into each order line's notes. CheckForBuildItems
 * gathers the build lines into productBuildOrderLines, resolving each option id to a ProductBO
 * code through the repositories, and passes them to CheckItemsExistInSAP. That method asks
 * CheckItemsExistsNORDEMEXSapB1v1 which configured part numbers already exist. It runs a create
 * sequence for new ones and an update sequence, which also re-syncs supplier part numbers, for
 * existing ones. The private wrappers each build a fresh service object, call it, and on success
 * copy its rows into instance fields that the next steps read, so call order inside each sequence
 * matters.
 */
using log4net;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Integration.Services.Management;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Utils;
using System;
using System.Collections.Generic;
using System.Data.Entity.Core;
using System.Linq;
using System.Reflection;
using static NORDEMEX.eCommerce.Integration.Services.Helpers.BuildNotesHelper;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    /// <summary>
    /// Calls on one instance pass data through instance state: productBuildOrderLines plus the five
    /// row arrays below. Each lookup of a kind overwrites its array, so the arrays always hold the
    /// values for the item handled most recently.
    /// </summary>
    public class CreateConfiguredPartNORDEMEXSapB1v3 : ManagementBase
    {
        #region variable declaration
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Configured parts collected by CheckForBuildItems. This list belongs to the instance and
        /// is cleared at the start of each CheckForBuildItems call.
        /// </summary>
        List<CommonClasses.ProductBuildOrderLine> productBuildOrderLines = new List<CommonClasses.ProductBuildOrderLine>();
        #endregion variable declaration

        #region properties

        #region repositories
        private IUserOrderHistoryHeaderRepository userOrderHistoryHeaderRepository { get; set; }
        private IUserOrderHistoryLineRepository userOrderHistoryLineRepository { get; set; }
        private IProductBuildOptionRepository productBuildOptionRepository { get; set; }
        private IProductDetailRepository productDetailRepository { get; set; }

        #endregion repositories

        #region services response objects

        /// <summary>
        /// Rows from the latest GetItemDetails call, set only when that call succeeds;
        /// CheckItemsExistInSAP passes them to CreateItemInSAP or UpdateItemInSAP right after.
        /// </summary>
        private GetItemDetailsResponseTypeRow[] itemDetailRow { get; set; }
        /// <summary>
        /// Rows from the latest GetItemPartNos call. In the update path each row supplies Supplier,
        /// OptionGroup and SupplierCatalogNo, and some rows also carry a FormatString that drives
        /// how supplier part numbers are assembled.
        /// </summary>
        private GetItemPartNosResponseTypeRow[] optionItemPartNumberRows { get; set; }
        /// <summary>
        /// Rows from the latest GetItemPrices call, handed to the create or update call for the
        /// same item.
        /// </summary>
        private GetItemPricesResponseTypeRow[] optionItemPriceRows { get; set; }
        /// <summary>
        /// Rows from the latest GetBPCodes call; the update path compares them by CardCode and
        /// Substitute against the part numbers assembled for the item.
        /// </summary>
        private GetBPCodesResponseTypeRow[] bpCodesRows { get; set; }
        /// <summary>
        /// Rows from the latest GetPreferredVendor call; their ItemCode and VendorCode pairs decide
        /// which suppliers may receive a part number.
        /// </summary>
        private GetPreferredVendorResponseTypeRow[] preferredVendorRows { get; set; }
        #endregion services response objects

        #endregion properties

        #region constructor
        /// <summary>
        /// All four repositories are built on the single context obtained once from
        /// GetNORDEMEXDbContext, so they work against the same context instance.
        /// </summary>
        public CreateConfiguredPartNORDEMEXSapB1v3(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            var nordemexSapB1IntegrationContext = GetNORDEMEXDbContext();
            this.userOrderHistoryHeaderRepository = new UserOrderHistoryHeaderRepository(nordemexSapB1IntegrationContext);
            this.userOrderHistoryLineRepository = new UserOrderHistoryLineRepository(nordemexSapB1IntegrationContext);
            this.productBuildOptionRepository = new ProductBuildOptionRepository(nordemexSapB1IntegrationContext);
            this.productDetailRepository = new ProductDetailRepository(nordemexSapB1IntegrationContext);
        }
        #endregion constructor

        #region InsertConfiguredPart Methods

        #region CheckForBuildItems

        /// <summary>
        /// Collects the order's build lines and hands them to CheckItemsExistInSAP. Returns Success
        /// true when no line qualifies or when that call succeeds; any exception ends in Success
        /// false with the text in ResponseMessage.
        /// </summary>
        public Response CheckForBuildItems(UserOrderHistoryHeaderDetail userOrderHistoryHeaderDetail)
        {
            Response response = new Response();
            response.Success = false;
            try
            {
                // The list is instance state, so it is emptied first; without this, lines from an
                // earlier order on the same instance would be processed again.
                productBuildOrderLines.Clear();
                // Only lines whose product has a BuildId count as configured parts; every other
                // line is ignored.
                foreach (var ol in userOrderHistoryHeaderDetail.UserOrderHistoryLines.Where(ol => ol.ProductDetail.BuildId.HasValue))
                {
                    //get build notes
                    var buildCode = BuildNotesHelper.DeserializeNotes(ol.Notes);
                    // ConfiguredPartNo passes through LimitConfiguredPartNo, while ForeignName
                    // keeps the unaltered code-plus-build-code text. For product ABC with build
                    // code X1, both start from ABC-X1.
                    var buildOrderLineDetails = new CommonClasses.ProductBuildOrderLine
                    {
                        ConfiguredPartNo = CommonClasses.ProductBuildOrderLine.LimitConfiguredPartNo(ol.ProductDetail.ProductDetailCode + "-" + buildCode.BuildCode),
                        ForeignName = ol.ProductDetail.ProductDetailCode + "-" + buildCode.BuildCode,
                        OrderLineProductDetailCode = ol.ProductDetail.ProductDetailCode,
                        OrderHistoryLineId = ol.Id
                    };
                    if (!string.IsNullOrEmpty(buildCode.OptionIds))
                    {
                        // OptionIds is a comma list and RemoveEmptyEntries drops blanks, so "3,,7"
                        // yields 3 and 7. A value that is not a whole number makes Convert.ToInt64
                        // throw, which lands in the general catch and fails the whole call.
                        foreach (var optionId in buildCode.OptionIds.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
                        {
                            var intOptionId = Convert.ToInt64(optionId);
                            // SingleOrDefault returns null when no row matches and throws when
                            // more than one does. An id with no option, or whose option has no
                            // matching product detail, is skipped without error.
                            var productOption = productBuildOptionRepository.Query.SingleOrDefault(pb => pb.Id == intOptionId);
                            if (productOption != null)
                            {
                                // The option's EntityId is looked up as a ProductDetail id; that
                                // detail's ProductBO code is what gets recorded for the option.
                                var productOptionDetail = productDetailRepository.Query.SingleOrDefault(pd => pd.Id == productOption.EntityId);
                                if (productOptionDetail != null)
                                {
                                    var productBuildOptionsOrderLine = new CommonClasses.ProductBuildOptionsOrderLine
                                    {
                                        ProductBOCode = productOptionDetail.ProductBO.ProductBOCode
                                    };
                                    buildOrderLineDetails.Options.Add(productBuildOptionsOrderLine);
                                }
                            }
                        }
                    }
                    // The line's own ProductBO code is appended after the option codes, so it is
                    // always the last entry in Options.
                    var productBuildOptionsOrderLine2 = new CommonClasses.ProductBuildOptionsOrderLine
                    {
                        ProductBOCode = ol.ProductDetail.ProductBO.ProductBOCode
                    };
                    buildOrderLineDetails.Options.Add(productBuildOptionsOrderLine2);
                    // Because the base code was just added, a count above one means at least one
                    // option resolved. A build with no resolvable options is not treated as a
                    // configured part.
                    if (buildOrderLineDetails.Options.Count() > 1)
                    {
                        //Save Configuration
                        if (!productBuildOrderLines.Any(pb => pb.ConfiguredPartNo.ToLower().Trim() == buildOrderLineDetails.ConfiguredPartNo.ToLower().Trim()))
                        {
                            productBuildOrderLines.Add(buildOrderLineDetails);
                        }
                    }
                }
                // The instance list itself is passed, so CheckItemsExistInSAP iterates the
                // collection filled above.
                if (productBuildOrderLines.Count() > 0)
                {
                    response = CheckItemsExistInSAP(productBuildOrderLines, userOrderHistoryHeaderDetail);
                    if (!response.Success) return response;
                }
                // Reached both when nothing qualified and after a successful check; in the latter
                // case it sets Success on the response that CheckItemsExistInSAP returned.
                response.Success = true;
            }
            catch (EntityException ex)
            {
                // Success stays false; the failure text goes to ResponseMessage and the method
                // returns normally instead of rethrowing.
                response.ResponseMessage = "Exception Error at CheckForBuildItems Method " + ex.GetException();
            }
            catch (Exception ex)
            {
                response.ResponseMessage = "System Error at CheckForBuildItems Method " + ex.ToString();
            }
            return response;
        }
        #endregion

        #region CheckItemsExistinSAP
        /// <summary>
        /// Public, so it can also take a caller-built list. configurePartNo is forwarded to the
        /// existence check and used in the admin message. iscallFromAdmin turns on rejection of
        /// existing items and turns off the write-back to order line notes.
        /// </summary>
        public Response CheckItemsExistInSAP(List<CommonClasses.ProductBuildOrderLine> productBuildOrderLines, UserOrderHistoryHeaderDetail userOrderHistoryHeaderDetail, string configurePartNo = "", bool iscallFromAdmin = false)
        {
            var response = new Response();
            response.Success = false;
            try
            {
                // One checker call covers the whole list; its ExistingItemRows is then consulted
                // for each line.
                var checkItemsExistsNORDEMEXSapB1v1 = new CheckItemsExistsNORDEMEXSapB1v1(this.ECommerceConnectionString);
                response = checkItemsExistsNORDEMEXSapB1v1.CheckItemsExits(productBuildOrderLines, userOrderHistoryHeaderDetail.Id, configurePartNo);
                // A failed existence check ends the call before any item is touched.
                if (!response.Success) return response;
                if (iscallFromAdmin)
                {
                    // In the admin flow any existing row, for any item in the list, rejects the
                    // request. The text goes to Message rather than ResponseMessage.
                    if (checkItemsExistsNORDEMEXSapB1v1.ExistingItemRows.Any())
                    {
                        response.Success = false;
                        response.Message = "Item " + configurePartNo + " already exists";
                        return response;
                    }
                }

                // Each item runs either the create sequence or the update sequence, then the notes
                // write-back. The first failing step returns at once, so items handled before it
                // keep whatever the earlier calls did.
                foreach (var pbItem in productBuildOrderLines)
                {
                    // This match is exact and case-sensitive, unlike the normalized comparison
                    // used when removing duplicates.
                    var checkpbItem = checkItemsExistsNORDEMEXSapB1v1.ExistingItemRows
                        .Any(sp => sp.ItemCode == pbItem.ConfiguredPartNo);
                    if (!checkpbItem)
                    {
                        // Create path. Details are fetched for the base product code, with the
                        // configured number passed along. The order must stay as is:
                        // CreateItemInSAP reads itemDetailRow and optionItemPriceRows set by the
                        // two lookups before it, and CreateBPCodesInSAP reads
                        // optionItemPartNumberRows and preferredVendorRows.
                        response = GetItemDetails(pbItem.OrderLineProductDetailCode.ToString(), userOrderHistoryHeaderDetail.Id, pbItem.ConfiguredPartNo);
                        if (!response.Success) return response;
                        response = GetItemPartNos(pbItem, userOrderHistoryHeaderDetail.Id);
                        if (!response.Success) return response;
                        response = GetItemPrices(pbItem, userOrderHistoryHeaderDetail.Id);
                        if (!response.Success) return response;
                        response = CreateItemInSAP(pbItem.ConfiguredPartNo, pbItem.ForeignName, itemDetailRow, optionItemPriceRows, userOrderHistoryHeaderDetail.Id);
                        if (!response.Success) return response;
                        response = GetPreferredVendor(pbItem, userOrderHistoryHeaderDetail.Id);
                        if (!response.Success) return response;
                        // No ready-made part-number list is passed here (null). The update path
                        // instead passes only the missing pairs and null vendor rows.
                        response = CreateBPCodesInSAP(pbItem.ConfiguredPartNo, optionItemPartNumberRows, preferredVendorRows, userOrderHistoryHeaderDetail.Id, null, iscallFromAdmin);
                        if (!response.Success) return response;

                    }
                    else
                    {
                        // Update path. Part numbers and preferred vendors are refreshed first
                        // because the supplier filter and the part-number assembly below read both
                        // fields.
                        response = GetItemPartNos(pbItem, userOrderHistoryHeaderDetail.Id);
                        if (!response.Success) return response;
                        response = GetPreferredVendor(pbItem, userOrderHistoryHeaderDetail.Id);
                        if (!response.Success) return response;

                        // Keeps only vendors that are preferred for every distinct option item.
                        // Example: items A and B, vendor V1 listed for both, V2 only for A; V2 is
                        // added and then removed, leaving [V1]. A Remove on a vendor already
                        // removed does nothing.
                        var suppliers = new List<string>();
                        preferredVendorRows.Select(c => c.VendorCode).Distinct().ToList().ForEach(supplier =>
                        {
                            suppliers.Add(supplier);
                            optionItemPartNumberRows.Select(i => i.ItemCode).Distinct().ToList().ForEach(itemCode =>
                            {

                                if (!preferredVendorRows.Any(a => (a.ItemCode == itemCode && a.VendorCode == supplier)))
                                    suppliers.Remove(supplier);
                            });
                        });
                        //check preferdvendor part nos
                        int orderOptionCount = 0;
                        // Only part-number rows with a FormatString act as templates; this count
                        // also sets the initial capacity of the two lists below.
                        orderOptionCount = optionItemPartNumberRows.Where(pb => !string.IsNullOrEmpty(pb.FormatString)).Count();

                        List<CommonClasses.ProductBuildPartNo> buildPartNoRows = new List<CommonClasses.ProductBuildPartNo>(orderOptionCount);
                        if (orderOptionCount > 0)
                        {
                            // The loop variable is a part-number row, not a supplier. Each
                            // template row whose Supplier passed the filter yields its own entry,
                            // so a supplier with two template rows contributes two entries.
                            foreach (var supplier in optionItemPartNumberRows.Where(pb => !string.IsNullOrEmpty(pb.FormatString)))
                            {
                                //checking suppliers exist then only add part no
                                if (suppliers.Any(a => a == supplier.Supplier))
                                {
                                    var supplierPartNo = "";
                                    CommonClasses.ProductBuildPartNo productBuildPartNo = new CommonClasses.ProductBuildPartNo();

                                    productBuildPartNo.ItemCode = pbItem.ConfiguredPartNo;
                                    productBuildPartNo.SupplierCode = supplier.Supplier;

                                    // FormatString lists option groups in output order. For each
                                    // group, this supplier's catalog numbers in that group are
                                    // joined with dashes. Example: "G1,G2" with G1 giving 10 and
                                    // G2 giving 20A produces 10-20A.
                                    string[] formatedOptions = supplier.FormatString.Split(",".ToCharArray(),
                                     StringSplitOptions.RemoveEmptyEntries);
                                    // The flag keeps a leading dash off the first catalog number.
                                    Boolean isFirstIteration = true;
                                    foreach (var optiongroup in formatedOptions)
                                    {
                                        foreach (var options in optionItemPartNumberRows.Where(pb => pb.Supplier == supplier.Supplier && pb.OptionGroup == optiongroup.ToString()))
                                        {
                                            if (isFirstIteration)
                                            {
                                                supplierPartNo = options.SupplierCatalogNo;
                                                isFirstIteration = false;
                                            }
                                            else
                                            {
                                                supplierPartNo = supplierPartNo + "-" + options.SupplierCatalogNo;
                                            }
                                        }
                                    }
                                    // When no row matched any listed group, the string stays empty
                                    // and no entry is added.
                                    if (!string.IsNullOrEmpty(supplierPartNo))
                                    {
                                        productBuildPartNo.SupplierPartNo = supplierPartNo;
                                        buildPartNoRows.Add(productBuildPartNo);
                                    }
                                }
                            }

                        }
                        // Fetches the part numbers currently recorded for the configured item;
                        // they are compared by CardCode and Substitute below.
                        response = GetBPCodes(pbItem.ConfiguredPartNo, userOrderHistoryHeaderDetail.Id);
                        if (!response.Success) return response;
                        if (bpCodesRows != null)
                        {
                            // Deletes every recorded pair that is not among the assembled entries.
                            // When nothing was assembled, every recorded pair is deleted.
                            foreach (var td in bpCodesRows)
                            {
                                bool isMatched = false;
                                if (buildPartNoRows.Count() > 0)
                                {
                                    foreach (var pn in buildPartNoRows)
                                    {
                                        if (td.CardCode == pn.SupplierCode && td.Substitute == pn.SupplierPartNo)
                                        {
                                            isMatched = true;
                                            break;
                                        }
                                    }
                                }
                                if (isMatched) continue;
                                response = DeletePartNosInSAP(pbItem.ConfiguredPartNo, td.CardCode, td.Substitute, userOrderHistoryHeaderDetail.Id);
                                if (!response.Success) return response;
                            }
                        }
                        //check exist in sap or create new one
                        var partNoRows = new List<CommonClasses.ProductBuildPartNo>(orderOptionCount);
                        if (buildPartNoRows != null)
                        {

                            // Collects assembled entries that have no recorded CardCode/Substitute
                            // pair yet. The comparison uses the rows fetched before the deletions,
                            // and pairs that already exist are left untouched.
                            foreach (var pn in buildPartNoRows)
                            {
                                bool isExist = false;
                                if (bpCodesRows != null)
                                {
                                    foreach (var td in bpCodesRows)
                                    {
                                        if (pn.SupplierCode == td.CardCode && pn.SupplierPartNo == td.Substitute)
                                        {
                                            isExist = true;
                                        }
                                    }
                                }
                                if (!isExist)
                                {
                                    CommonClasses.ProductBuildPartNo productBuildPartNo = new CommonClasses.ProductBuildPartNo();
                                    productBuildPartNo.SupplierPartNo = pn.SupplierPartNo;
                                    productBuildPartNo.SupplierCode = pn.SupplierCode;
                                    productBuildPartNo.ItemCode = pn.ItemCode;
                                    partNoRows.Add(productBuildPartNo);
                                }

                            }
                        }
                        // Only the missing pairs are sent, with null vendor rows; nothing is
                        // created when all of them already exist.
                        if (partNoRows.Count() > 0)
                        {
                            response = CreateBPCodesInSAP(pbItem.ConfiguredPartNo, optionItemPartNumberRows, null, userOrderHistoryHeaderDetail.Id, partNoRows, iscallFromAdmin);
                            if (!response.Success) return response;
                        }
                        // This time details are read for the configured number itself, and prices
                        // are recalculated, so UpdateItemInSAP receives fresh itemDetailRow and
                        // optionItemPriceRows.
                        response = GetItemDetails(pbItem.ConfiguredPartNo, userOrderHistoryHeaderDetail.Id);
                        if (!response.Success) return response;
                        response = GetItemPrices(pbItem, userOrderHistoryHeaderDetail.Id);
                        if (!response.Success) return response;
                        response = UpdateItemInSAP(pbItem.ConfiguredPartNo, pbItem.ForeignName, itemDetailRow, optionItemPriceRows, userOrderHistoryHeaderDetail.Id);
                        if (!response.Success) return response;
                    }

                    if (!iscallFromAdmin)
                    {

                        // OrderHistoryLineId comes from the lines of this same order. Every line
                        // of the order with the same configured part number is updated.
                        foreach (var orderLine in userOrderHistoryHeaderDetail.UserOrderHistoryLines.Where(ol => ol.Id == pbItem.OrderHistoryLineId
                            || (ol.ProductDetail.BuildId.HasValue && CommonClasses.ProductBuildOrderLine.LimitConfiguredPartNo(ol.ProductDetail.ProductDetailCode + "-" + BuildNotesHelper.DeserializeNotes(ol.Notes).BuildCode).ToLower().Trim() == pbItem.ConfiguredPartNo.ToLower().Trim())))
                        {
                            // A new BuildNotes is filled from the old one, with NewProductCode set
                            // to the configured number. Only these fields are written, so any
                            // other value the old notes held is not carried over.
                            var notes = BuildNotesHelper.DeserializeNotes(orderLine.Notes);
                            var buildCode = new BuildNotes();
                            buildCode.FreeText = notes.FreeText;
                            buildCode.BuildCode = notes.BuildCode;
                            buildCode.OptionIds = notes.OptionIds;
                            buildCode.NewProductCode = pbItem.ConfiguredPartNo;
                            buildCode.ProductDescription = notes.ProductDescription;
                            orderLine.Notes = BuildNotesHelper.SerializeNotes(buildCode);
                        }
                        // Saved once per item, after all of its matching lines are updated.
                        this.userOrderHistoryLineRepository.SaveChanges();
                    }
                }
                // Sets Success on the response of the last step that ran for the last item, or on
                // the checker's response when the list is empty.
                response.Success = true;
            }
            catch (EntityException ex)
            {
                response.ResponseMessage = "Exception Error at TestItemsExistinSAP Method " + ex.GetException();
            }
            catch (Exception ex)
            {
                response.ResponseMessage = "System Error at TestItemsExistinSAP Method " + ex.ToString();
            }
            return response;
        }
        #endregion
        #region GetItemDetails

        /// <summary>
        /// Wraps GetItemDetail. itemDetailRow is replaced only on success, so after a failure it
        /// still holds the previous item's rows; callers return straight away in that case.
        /// </summary>
        private NORDEMEX.eCommerce.Integration.Services.Helpers.Response GetItemDetails(string itemCode, int orderId, string configurePartNo = "")
        {
            Response response = new Response();
            response.Success = false;
            try
            {
                var getItemDetailsNORDEMEXSapB1v1 = new GetItemDetailsNORDEMEXSapB1v1(this.ECommerceConnectionString);
                response = getItemDetailsNORDEMEXSapB1v1.GetItemDetail(itemCode, orderId, configurePartNo);
                if (!response.Success) return response;
                this.itemDetailRow = getItemDetailsNORDEMEXSapB1v1.ItemDetailRow;
                response.Success = true;
            }
            catch (EntityException ex)
            {
                response.ResponseMessage = "Exception Error at TestItemsExistinSAP Method " + ex.GetException();
            }
            catch (Exception ex)
            {
                response.ResponseMessage = "System Error at TestItemsExistinSAP Method " + ex.ToString();
            }
            return response;
        }
        #endregion

        #region GetBPCodes
        /// <summary>
        /// Wraps GetBPCodes and stores BPCodesRows in bpCodesRows on success; the caller checks it
        /// for null before use.
        /// </summary>
        private NORDEMEX.eCommerce.Integration.Services.Helpers.Response GetBPCodes(string itemCode, int orderId)
        {
            Response response = new Response();
            response.Success = false;
            try
            {
                var getBPCodesNORDEMEXSapB1v1 = new GetBPCodesNORDEMEXSapB1v1(this.ECommerceConnectionString);
                response = getBPCodesNORDEMEXSapB1v1.GetBPCodes(itemCode, orderId);
                if (!response.Success) return response;
                this.bpCodesRows = getBPCodesNORDEMEXSapB1v1.BPCodesRows;
                response.Success = true;
            }
            catch (EntityException ex)
            {
                response.ResponseMessage = "Exception Error at TestItemsExistinSAP Method " + ex.GetException();
            }
            catch (Exception ex)
            {
                response.ResponseMessage = "System Error at TestItemsExistinSAP Method " + ex.ToString();
            }
            return response;
        }
        #endregion

        #region GetItemPartNos

        /// <summary>
        /// Wraps GeneratePartNumbers and stores ItemPartNumberRows in optionItemPartNumberRows on
        /// success.
        /// </summary>
        private NORDEMEX.eCommerce.Integration.Services.Helpers.Response GetItemPartNos(CommonClasses.ProductBuildOrderLine productBuildConfigurations, int orderId)
        {
            Response response = new Response();
            response.Success = false;
            try
            {
                var getItemPartNosNORDEMEXSapB1v1 = new GetItemPartNosNORDEMEXSapB1v1(this.ECommerceConnectionString);
                response = getItemPartNosNORDEMEXSapB1v1.GeneratePartNumbers(productBuildConfigurations, orderId);
                if (!response.Success) return response;
                this.optionItemPartNumberRows = getItemPartNosNORDEMEXSapB1v1.ItemPartNumberRows;
                response.Success = true;
            }
            catch (EntityException ex)
            {
                response.ResponseMessage = "Exception Error at TestItemsExistinSAP Method " + ex.GetException();
            }
            catch (Exception ex)
            {
                response.ResponseMessage = "System Error at TestItemsExistinSAP Method " + ex.ToString();
            }
            return response;
        }
        #endregion

        #region GetPreferredVendor

        /// <summary>
        /// Wraps GetPreferredVendor and stores PreferredVendorRows in preferredVendorRows on
        /// success.
        /// </summary>
        private NORDEMEX.eCommerce.Integration.Services.Helpers.Response GetPreferredVendor(CommonClasses.ProductBuildOrderLine productBuildConfigurations, int orderId)
        {
            Response response = new Response();
            response.Success = false;
            try
            {
                var getItemPreferredVendorNORDEMEXSapB1v1 = new GetItemPreferredVendorNORDEMEXSapB1v1(this.ECommerceConnectionString);
                response = getItemPreferredVendorNORDEMEXSapB1v1.GetPreferredVendor(productBuildConfigurations, orderId);
                if (!response.Success) return response;
                this.preferredVendorRows = getItemPreferredVendorNORDEMEXSapB1v1.PreferredVendorRows;
                response.Success = true;
            }
            catch (EntityException ex)
            {
                response.ResponseMessage = "Exception Error at TestItemsExistinSAP Method " + ex.GetException();
            }
            catch (Exception ex)
            {
                response.ResponseMessage = "System Error at TestItemsExistinSAP Method " + ex.ToString();
            }
            return response;
        }
        #endregion

        #region GetItemPrices
        /// <summary>
        /// Wraps CalculatePrices and stores ItemPriceRows in optionItemPriceRows on success.
        /// </summary>
        private NORDEMEX.eCommerce.Integration.Services.Helpers.Response GetItemPrices(CommonClasses.ProductBuildOrderLine productBuildConfigurations, int orderId)
        {
            Response response = new Response();
            response.Success = false;
            try
            {
                var getItemPricesNORDEMEXSapB1v1 = new GetItemPricesNORDEMEXSapB1v1(this.ECommerceConnectionString);
                response = getItemPricesNORDEMEXSapB1v1.CalculatePrices(productBuildConfigurations, orderId);
                if (!response.Success) return response;
                this.optionItemPriceRows = getItemPricesNORDEMEXSapB1v1.ItemPriceRows;
                response.Success = true;
            }
            catch (EntityException ex)
            {
                response.ResponseMessage = "Exception Error at TestItemsExistinSAP Method " + ex.GetException();
            }
            catch (Exception ex)
            {
                response.ResponseMessage = "System Error at TestItemsExistinSAP Method " + ex.ToString();
            }
            return response;
        }
        #endregion

        #region CreateItemInSAP

        /// <summary>
        /// Passes the arrays it is given straight to CreateItemNORDEMEXSapB1v1. The parameters
        /// shadow the instance fields of the same name, so the caller decides which rows go in.
        /// </summary>
        private NORDEMEX.eCommerce.Integration.Services.Helpers.Response CreateItemInSAP(string ConfiguredPartNo, string ForeignName, NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1.GetItemDetailsResponseTypeRow[] itemDetailRow, NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1.GetItemPricesResponseTypeRow[] optionItemPriceRows, int orderId)
        {
            var response = new Response();

            try
            {
                var createItemNORDEMEXSapB1v1 = new CreateItemNORDEMEXSapB1v1(ECommerceConnectionString);
                response = createItemNORDEMEXSapB1v1.CreateItemInSAP(ConfiguredPartNo, ForeignName, itemDetailRow, optionItemPriceRows, orderId);
                if (!response.Success) return response;
                response.Success = true;

            }
            catch (EntityException ex)
            {
                response.ResponseMessage = "Exception Error at CreateConfiguredPart - CreateItemInSAP Method " + ex.GetException();
            }
            catch (Exception ex)
            {
                response.ResponseMessage = "System Error at CreateConfiguredPart - CreateItemInSAP Method " + ex.ToString();
            }

            return response;
        }

        #region UpdateItemInSAP

        /// <summary>
        /// Same shape as CreateItemInSAP, but it calls UpdateItemNORDEMEXSapB1v1 for an item the
        /// existence check already found.
        /// </summary>
        private NORDEMEX.eCommerce.Integration.Services.Helpers.Response UpdateItemInSAP(string ConfiguredPartNo, string ForeignName, NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1.GetItemDetailsResponseTypeRow[] itemDetailRow, NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1.GetItemPricesResponseTypeRow[] optionItemPriceRows, int orderId)
        {
            var response = new Response();

            try
            {
                var updateItemNORDEMEXSapB1v1 = new UpdateItemNORDEMEXSapB1v1(ECommerceConnectionString);
                response = updateItemNORDEMEXSapB1v1.UpdateItemInSAP(ConfiguredPartNo, ForeignName, itemDetailRow, optionItemPriceRows, orderId);
                if (!response.Success) return response;
                response.Success = true;

            }
            catch (EntityException ex)
            {
                response.ResponseMessage = "Exception Error at CreateConfiguredPart - UpdateItemInSAP Method " + ex.GetException();
            }
            catch (Exception ex)
            {
                response.ResponseMessage = "System Error at CreateConfiguredPart - UpdateItemInSAP Method " + ex.ToString();
            }

            return response;
        }
        #endregion
        #endregion

        #region CreateBPCodesInSAP

        /// <summary>
        /// Serves both modes of CreateBPCodesNORDEMEXSapB1v1: vendor rows with no list in the
        /// create path, or a list of missing pairs with no vendor rows in the update path.
        /// </summary>
        private NORDEMEX.eCommerce.Integration.Services.Helpers.Response CreateBPCodesInSAP(string ConfiguredPartNo,
            NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1.GetItemPartNosResponseTypeRow[] optionItemPartNumberRows,
            NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1.GetPreferredVendorResponseTypeRow[] preferredVendorRows, int orderId, List<CommonClasses.ProductBuildPartNo> buildPartNoRows, bool isCallFromAdmin = false)
        {
            var response = new Response();

            try
            {
                var createBPCodesNORDEMEXSapB1v1 = new CreateBPCodesNORDEMEXSapB1v1(ECommerceConnectionString);
                response = createBPCodesNORDEMEXSapB1v1.CreateBPCodes(ConfiguredPartNo, optionItemPartNumberRows, preferredVendorRows, orderId, buildPartNoRows, isCallFromAdmin);
                if (!response.Success) return response;
                response.Success = true;

            }
            catch (EntityException ex)
            {
                response.ResponseMessage = "Exception Error at TestPartNossExistinSAP Method " + ex.GetException();
            }
            catch (Exception ex)
            {
                response.ResponseMessage = "System Error at TestPartNossExistinSAP Method " + ex.ToString();
            }

            return response;
        }

        #region DeletePartNosInSAP

        /// <summary>
        /// Deletes one CardCode/Substitute pair for the configured item per call; the update path
        /// calls it once for each recorded pair that no longer matches.
        /// </summary>
        private NORDEMEX.eCommerce.Integration.Services.Helpers.Response DeletePartNosInSAP(string ConfiguredPartNo, string CardCode, string Substitute, int orderId)
        {
            var response = new Response();

            try
            {
                var deleteBPCodesNORDEMEXSapB1v1 = new DeleteBPCodesNORDEMEXSapB1v1(ECommerceConnectionString);
                response = deleteBPCodesNORDEMEXSapB1v1.DeleteBPCodes(ConfiguredPartNo, CardCode, Substitute, orderId);
                if (!response.Success) return response;
                response.Success = true;

            }
            catch (EntityException ex)
            {
                response.ResponseMessage = "Exception Error at TestPartNossExistinSAP Method " + ex.GetException();
            }
            catch (Exception ex)
            {
                response.ResponseMessage = "System Error at TestPartNossExistinSAP Method " + ex.ToString();
            }

            return response;
        }
        #endregion
        #endregion

        #endregion

    }
}
