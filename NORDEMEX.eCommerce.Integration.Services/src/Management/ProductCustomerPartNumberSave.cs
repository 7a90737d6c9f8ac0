/*
 * Creates or updates the customer-specific part number that links one AR Customer account to one
 * product detail. SaveProductCustomerPartNumberDetails first checks that the part number, product
 * code and card code are present, stopping at the first one that is empty. It then finds the
 * product by code and finds or creates the account. Finally it adds a new link row or updates the
 * existing one. Every problem is appended to the caller's msgLog through ref and signalled by
 * bContinue = false. bAddedValue and bUpdatedValue tell the caller which of the two writes
 * happened.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Web.Security;
using System.Reflection;

using log4net;

using NORDEMEX.eCommerce;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using CommonClasses = NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    public class ProductCustomerPartNumberSave : ManagementBase
    {
        readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public ProductCustomerPartNumberSave(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            // Reflection writes the connection string into the private _sqlConnectionString field
            // of the process-wide Membership and Role providers, but only when the provider type
            // has such a field. Later membership and role calls anywhere in the process then use
            // this database.
            FieldInfo field = Membership.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.Instance | BindingFlags.NonPublic);
            if (field != null) field.SetValue(Membership.Provider, eCommerceConnectionString);
            FieldInfo roleField = Roles.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.Instance | BindingFlags.NonPublic);
            if (roleField != null) roleField.SetValue(Roles.Provider, eCommerceConnectionString);
        }

        /// <summary>
        /// Returns bContinue = false for a missing field, an unknown product, or any exception;
        /// msgLog is appended to, never cleared, so messages from several calls build up in the
        /// caller's string.
        /// </summary>
        public CommonClasses.SaveResult SaveProductCustomerPartNumberDetails(CommonClasses.ManagementProductCustomerPartNumber managementProductCustomerPartNumber, ICustomerPartNumberRepository customerPartNumberRepository, IAccountRepository accountRepository, IProductDetailRepository productDetailRepository, ref string msgLog)
        {
            CommonClasses.SaveResult saveResult = new CommonClasses.SaveResult();
            saveResult.bContinue = true;
            saveResult.bAddedValue = false;
            saveResult.bUpdatedValue = false;

            try
            {
                // The three checks run in this order and return at the first failure, so one call
                // adds at most one validation message.
                if (string.IsNullOrEmpty(managementProductCustomerPartNumber.CustomerPartNumber))
                {
                    msgLog += "<b style='color: red;'>CustomerPartNumber is empty</b><br>";
                    saveResult.bContinue = false;
                    return saveResult;
                }

                if (string.IsNullOrEmpty(managementProductCustomerPartNumber.EcomProductCode))
                {
                    msgLog += "<b style='color: red;'>EcomProductCode is empty for CustomerPartNumber : " + managementProductCustomerPartNumber.CustomerPartNumber + "</b><br>";
                    saveResult.bContinue = false;
                    return saveResult;
                }

                if (string.IsNullOrEmpty(managementProductCustomerPartNumber.CardCode))
                {
                    msgLog += "<b style='color: red;'>CardCode is empty for CustomerPartNumber : " + managementProductCustomerPartNumber.CustomerPartNumber + "</b><br>";
                    saveResult.bContinue = false;
                    return saveResult;
                }

                // Codes are compared upper-cased and trimmed on both sides, so an incoming " ab-12
                // " matches a stored "AB-12"; if several rows match, the first one returned is
                // used.
                ProductDetail productDetailData = productDetailRepository.Query.Where(c => !string.IsNullOrEmpty(c.ProductDetailCode) && c.ProductDetailCode.ToUpper().Trim() == managementProductCustomerPartNumber.EcomProductCode.ToUpper().Trim()).FirstOrDefault();
                if (productDetailData == null)
                {
                    msgLog += "<b style='color: red;'>No product found for EcomProductCode : " + managementProductCustomerPartNumber.EcomProductCode + " for CustomerPartNumber : " + managementProductCustomerPartNumber.CustomerPartNumber + "</b><br>";
                    saveResult.bContinue = false;
                    return saveResult;
                }

                // Only accounts of type "AR Customer" are matched. A code that exists only under
                // another type therefore leads to a new AR Customer account being created.
                Account accountData = accountRepository.Query.Where(c => c.Type == "AR Customer" && !string.IsNullOrEmpty(c.AccountCode) && c.AccountCode.ToUpper().Trim() == managementProductCustomerPartNumber.CardCode.ToUpper().Trim()).FirstOrDefault();
                if(accountData == null)
                {
                    // The new account uses the trimmed card code as both its code and its name,
                    // with its original case kept, and is created with CreditHold "N".
                    accountData = new Account();
                    accountData.Type = "AR Customer";
                    accountData.AccountCode = managementProductCustomerPartNumber.CardCode.Trim();
                    accountData.AccountName = managementProductCustomerPartNumber.CardCode.Trim();
                    accountData.CreditHold = "N";
                    accountData.DateTimeStamp = DateTime.Now;
                    accountRepository.Add(accountData);
                    // The account is saved at once, before its Id is used in the link lookup and
                    // in the new link below.
                    accountRepository.SaveChanges();
                }

                // A link is identified by account and product only, and the part number is not
                // part of the match. Sending part number "X2" for a pair that already holds "X1"
                // therefore replaces "X1" instead of adding a second row.
                CustomerPartNumber CustomerPartNumberData = customerPartNumberRepository.Query.Where(a => a.AccountId == accountData.Id && a.ProductDetailId == productDetailData.Id).FirstOrDefault();
                if (CustomerPartNumberData == null)
                {
                    CustomerPartNumberData = new CustomerPartNumber() {
                        CustomerPartNo = managementProductCustomerPartNumber.CustomerPartNumber.Trim(),
                        AccountId = accountData.Id,
                        ProductDetailId = productDetailData.Id,
                        DateTimeStamp = DateTime.Now
                    };
                    customerPartNumberRepository.Add(CustomerPartNumberData);
                    customerPartNumberRepository.SaveChanges();

                    // Exactly one of the two flags is set, and it tells the caller which write was
                    // made.
                    saveResult.bAddedValue = true;
                    saveResult.bUpdatedValue = false;
                }
                else
                {
                    saveResult.bAddedValue = false;
                    saveResult.bUpdatedValue = true;

                    CustomerPartNumberData.CustomerPartNo = managementProductCustomerPartNumber.CustomerPartNumber.Trim();
                    CustomerPartNumberData.DateTimeStamp = DateTime.Now;
                    customerPartNumberRepository.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // Any exception, from a repository or from SaveChanges, stops the item. Account or
                // link changes already saved before the failure stay in place.
                saveResult.bContinue = false;
                msgLog += "<b style='color: red;'>ProductCustomerPartNumberSave : CustomerPartNumber : " + managementProductCustomerPartNumber.CustomerPartNumber + " : " + ex.ToString() + "</b><br>";
                logger.Error("ProductCustomerPartNumberSave : CustomerPartNumber : " + managementProductCustomerPartNumber.CustomerPartNumber + " : " + ex.ToString());
            }

            return saveResult;
        }
    }
}
