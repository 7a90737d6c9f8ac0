/*
 * Applies one price pointer row, which links a customer account to a price list, through
 * repositories passed in by the caller. SavePricePointer checks the inputs, finds or creates an
 * "AR Customer" account by code, and finds the price list by code, creating one for "I" or "U"
 * rows. It then adds a missing pointer, or for "D" deletes the existing one. Each insert or delete
 * calls SaveChanges at once, so the caller's context and transaction decide whether the work is
 * kept. The outcome is returned as a SaveResult whose bContinue marks success, and error text is
 * appended to msgLog as HTML fragments.
 */
using System;
using System.Linq;
using System.Reflection;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Utils;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    internal class PricePointerSave : ManagementBase
    {

        /// <summary>
        /// Logger named after the declaring type, so entries from this class can be told apart from
        /// the import service's own entries.
        /// </summary>
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Uses reflection to look for a private "_sqlConnectionString" field on the current
        /// Membership and Roles providers, and sets each one it finds to the eCommerce connection
        /// string. A provider without that field is left unchanged. This runs every time an
        /// instance is created.
        /// </summary>
        public PricePointerSave(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            FieldInfo mbrshp = System.Web.Security.Membership.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.NonPublic | BindingFlags.Instance);
            if (mbrshp != null) mbrshp.SetValue(System.Web.Security.Membership.Provider, eCommerceConnectionString);

            FieldInfo rl = System.Web.Security.Roles.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.NonPublic | BindingFlags.Instance);
            if (rl != null) rl.SetValue(System.Web.Security.Roles.Provider, eCommerceConnectionString);
        }

        /// <summary>
        /// The UpdateType codes handled are "I" and "U" (ensure the pointer exists) and "D" (remove
        /// it). For any other code bContinue stays false, and no message is written when the price
        /// list exists. The repositories must share one context so the ids of the account and price
        /// list saved here can be used in the pointer row.
        /// </summary>
        public CommonClasses.SaveResult SavePricePointer(CommonClasses.ManagementPricePointer pricepointer, IPricePointerRepository pricePointerRepository,
                                        IPriceListRepository priceListRespository, ICompanyDetailRepository companyDetailRepository,
                                        IPromotionRepository promotionRepository, IPromotionHeaderRepository promotionHeaderRepository, IPromotionLineRepository promotionlineRepository,
                                        IPromotionTypeRepository promotionTypeRepository, IPromotionOfferTypeRepository promotionOfferTypeRepository, IPromotionPriceOfferTypeRepository promotionPriceOfferTypeRepository,
                                        IECommerceControlRepository eCommerceControlRepository, IAccountRepository accountRepository, ref string msgLog)
        {
            // Success flag, copied into res.bContinue at the end; every early return leaves
            // bContinue false.
            bool sRet = false;
            CommonClasses.SaveResult res = new CommonClasses.SaveResult();
            res.bContinue = false;
            res.bAddedValue = false;
            res.bUpdatedValue = false;
            res.bDeletedValue = false;


            try
            {
                PriceList priceList = new PriceList();
                Promotion Promotion = new Promotion();

                // An empty price list name or customer code returns before anything is written.
                if (string.IsNullOrEmpty(pricepointer.PriceListName))
                {
                    msgLog = msgLog + "<b style='color: red;'>PriceListName can not be empty</b><br>";
                    logger.Error("PriceListName can not be empty");
                    return res;
                }

                ECommerceControl cControl = eCommerceControlRepository.Query.FirstOrDefault();
                Account customerAccount = new Account();

                if (string.IsNullOrEmpty(pricepointer.CustomerCode))
                {
                    msgLog = msgLog + "<b style='color: red;'>CustomerCode can not be empty</b><br>";
                    logger.Error("CustomerCode can not be empty");
                    return res;
                }

                // Customer matching ignores case, and the incoming code is trimmed, so " abc"
                // finds the account "ABC" of type "AR Customer".
                customerAccount = accountRepository.Query.FirstOrDefault(
                   s => s.Type.ToUpper() == "AR Customer".ToUpper()
                     && s.AccountCode.ToUpper() == pricepointer.CustomerCode.Trim().ToUpper());

                // An unknown customer is created on the spot, with its code used as both code and
                // name, and credit hold "N". It is saved immediately so its Id exists for the
                // pointer built below.
                if (customerAccount == null)
                {
                    //For insert and update of customer
                    customerAccount = new Account();
                    customerAccount.DateTimeStamp = DateTime.Now;
                    customerAccount.Type = "AR Customer";
                    customerAccount.AccountCode = pricepointer.CustomerCode.Trim();
                    customerAccount.AccountName = pricepointer.CustomerCode.Trim();
                    customerAccount.CreditHold = "N";

                    accountRepository.Add(customerAccount);
                    accountRepository.SaveChanges();

                }
                if (customerAccount == null)
                {
                    msgLog = msgLog + "<b style='color: red;'>Failed to insert/update customer account : " + pricepointer.CustomerCode + "</b><br>";
                    logger.Error("Failed to insert/update customer account: " + pricepointer.CustomerCode);
                    return res;
                }
                // Price list codes are compared trimmed and upper-cased on both sides.
                priceList = priceListRespository.Query.Where(pl => pl.Code.ToUpper().Trim() == pricepointer.PriceListName.ToUpper().Trim()).FirstOrDefault();

                if(pricepointer.UpdateType == "I" || pricepointer.UpdateType == "U")
                {
                    // Only "I" and "U" rows create a missing price list; a "D" row for an unknown
                    // list falls through to the messages below.
                    if (priceList == null) //create new price list
                    {
                        priceList = new PriceList();

                        // Takes the warehouse from the first company detail row and the currency
                        // from the first control row. Neither row is checked for null, so an empty
                        // table makes this throw, and the catch below reports the failure.
                        CompanyDetail company = companyDetailRepository.Query.FirstOrDefault();
                        string warehouseCode = company.WarehouseCode;

                        // Code and description are stored trimmed and upper-cased, so the
                        // case-insensitive lookup above finds this list next time.
                        priceList.Code = pricepointer.PriceListName.Trim().ToUpper();

                        Currency currency = new Currency();
                        currency = cControl.Currency;

                        priceList.Currency = currency;
                        priceList.CurrencyId = currency.Id;

                        priceList.PriceType = "";
                        priceList.DateTimeStamp = DateTime.Now;
                        priceList.Description = pricepointer.PriceListName.Trim().ToUpper();
                        priceList.WarehouseCode = warehouseCode;
                        // Gives the new list a very wide validity range, so date filtering does
                        // not exclude it.
                        priceList.FromDate = new DateTime(1900, 1, 1);
                        priceList.ToDate = new DateTime(4000, 12, 31);
                        priceList.LedgerCode = "";
                        priceList.ChainPriceListId = null;
                        priceListRespository.Add(priceList);
                        priceListRespository.SaveChanges();
                    }
                }

                // For a "D" row with no price list, this message is added and then the else branch
                // further down adds a second one.
                if (priceList == null)
                {
                    if (pricepointer.UpdateType == "D")
                    {
                        msgLog = msgLog + "<b style='color: red;'>Price Pointer for Price List Not found to Delete : " + pricepointer.PriceListName + " and Customer with cardcode :" + pricepointer.CustomerCode + "</b><br>";
                        sRet = false;
                    }

                }
                if (priceList != null)
                {
                    PricePointer pricePointer = new PricePointer();

                    // Looks up the pointer for this price list and customer pair; only the first
                    // match is used.
                    pricePointer = pricePointerRepository.Query
                        .FirstOrDefault(pp =>
                            pp.PriceListId == priceList.Id
                            && pp.CustomerId == customerAccount.Id);

                    if (pricepointer.UpdateType == "I" || pricepointer.UpdateType == "U")
                    {
                        // Set for both "I" and "U" whether or not a pointer is inserted. An
                        // existing pointer is left unchanged, so a repeated row still counts as
                        // added.
                        res.bAddedValue = true;
                        // add new price pointer

                        if (pricePointer == null)
                        {
                            pricePointer = new PricePointer();

                            pricePointer.CustomerId = customerAccount.Id;
                            pricePointer.PriceListId = priceList.Id;
                            pricePointer.DateTimeStamp = DateTime.Now;
                            pricePointer.Agreement = "";
                            // Agreement ends up as the price list name as received, not trimmed.
                            pricePointer.Agreement = pricepointer.PriceListName;

                            pricePointerRepository.Add(pricePointer);
                            pricePointerRepository.SaveChanges();

                        }
                        sRet = true;
                    }
                    else if (pricepointer.UpdateType == "D")
                    {
                        // Deletes only when the pair exists; a missing pointer makes the row fail
                        // with a message.
                        if (pricePointer != null)
                        {
                            res.bDeletedValue = true;

                            pricePointerRepository.Delete(pricePointer);
                            pricePointerRepository.SaveChanges();
                            sRet = true;
                        }
                        else
                        {
                            msgLog = msgLog + "<b style='color: red;'>Price Pointer for Price List Not found to Delete : " + pricepointer.PriceListName + " and Customer with cardcode :" + pricepointer.CustomerCode + "</b><br>";
                            sRet = false;
                        }
                    }
                    // The ids are returned whenever the price list was resolved, even when the row
                    // failed.
                    if (priceList != null)
                        res.PriceListId = priceList.Id;
                    res.AccountId = customerAccount.Id;

                }
                else
                {
                    sRet = false;
                    msgLog = msgLog + "<b style='color: red;'>Failed to identify dictionarylookup for Price List : " + pricepointer.PriceListName + "</b><br>";
                    logger.Error("Failed to identify  dictionarylookup for Price List : " + pricepointer.PriceListName);
                }

            }
            catch (Exception ex)
            {
                sRet = false;
                msgLog = msgLog + "<b style='color: red;'>Failed to Created/Updated Price Pointer data for the CardCode :" + pricepointer.CustomerCode + " ListName : " + pricepointer.PriceListName + " " + ex + "</b><br>";
                logger.Error("Failed to Created/Updated Price Pointer data for the CardCode :" + pricepointer.CustomerCode + " ListName : " + pricepointer.PriceListName + " " + ex);
            }

            res.bContinue = sRet;
            return res;
        }
        public class PromotionResult
        {
            public bool bAddNewPromotion { get; set; }
            public bool bContinue { get; set; }
        }


    }
}
