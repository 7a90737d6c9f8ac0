/*
 * Syncs one incoming management user record into the store. It finds or creates the matching user,
 * keeps the ASP.NET Membership account and role in step with it, then links the user's AR Customer
 * account to customer-type groups, a payment profile, a rep link and a note. SaveUserDetails runs
 * these as stages gated on one success flag, and each helper returns a bool (or null) and appends
 * HTML-formatted messages to the msgLog string passed by ref. A failed stage stops all later
 * stages, but repository changes made by earlier stages are left in place. Helpers write back into
 * the incoming ManagementUser (Id, Account, PaymentProfileBO, UserTypeFlag), and later stages read
 * those values, so the stage order matters.
 */
using System;
using System.Linq;
using System.Web.Security;
using System.Data;
using AutoMapper;
using System.Web;

using log4net;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Utils;
using NORDEMEX.eCommerce.Integration.Services.Common;
using System.Reflection;
using NORDEMEX.eCommerce.CustomFields;


namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    public class UserSave : ManagementBase
    {
        /// <summary>
        /// Every failure is written twice: to this logger at Info level and, as HTML, to msgLog.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public UserSave(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            // Reflection overwrites the provider's private _sqlConnectionString field so that
            // Membership calls hit the same database as the repositories. The provider is a
            // process-wide static, so this affects every caller in the process. If the configured
            // provider type has no such field, GetField returns null and the provider keeps its
            // configured connection.
            FieldInfo fi = System.Web.Security.Membership.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.Instance | BindingFlags.NonPublic);
            if (fi != null)
            {
                fi.SetValue(System.Web.Security.Membership.Provider, eCommerceConnectionString);
            }
            // The same override is applied to the Roles provider, so role changes go to the same
            // database as the Membership accounts.
            FieldInfo fi1 = System.Web.Security.Roles.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.Instance | BindingFlags.NonPublic);
            if (fi1 != null)
            {
                fi1.SetValue(System.Web.Security.Roles.Provider, eCommerceConnectionString);
            }
        }

        /// <summary>
        /// The result reports whether an existing user was matched (bUpdatedValue) or a new one was
        /// made (bAddedValue). bContinue is true only when every stage that ran succeeded. Any
        /// exception inside the body is caught and turned into bContinue false, with the message
        /// appended to msgLog.
        /// </summary>
        public CommonClasses.SaveResult SaveUserDetails(CommonClasses.ManagementUser userdetails, bool IsSap, bool IsSapV2, CustomerType defaultCustomerType, IUserRepository userRepository, ICustomerTypeLinkRepository customerTypeLinkRepository,
            IAllPaymentMethodRepository allPaymentMethodRepository, IPaymentProfileBOLineRepository paymentProfileBOLineRepository, IPaymentProfileBORepository paymentProfileBORepository, IRepLinkRepository repLinkRepository, IAccountRepository accountRepository,
            INotesRepository notesRepository, ICustomerTypeRepository customerTypeRepository, ISystemConfigurationRepository systemConfigurationRepository, AuthorizeNetHelper authorizeNetHelper, ref string msgLog)
        {
            // bContinue starts false so the early return for a missing user name or password
            // reports failure without touching any repository.
            CommonClasses.SaveResult objResult = new CommonClasses.SaveResult { bContinue = false };
            bool bflag = true;
            try
            {
                if (userdetails.UserName == null || userdetails.UserPassword == null)
                {
                    return objResult;
                }
                User user = new User();

                // The lookup key depends on the source. With IsSap the match is by BOUserId.
                // Otherwise users flagged "T" are matched by UserName, and all others by email
                // address, ignoring users flagged G or N.
                if (IsSap)
                    user = userRepository.Query.FirstOrDefault(u => u.BOUserId == userdetails.BOUserId);
                else
                {
                    if (userdetails.UserTypeFlag != null && userdetails.UserTypeFlag == "T")
                        user = userRepository.Query.FirstOrDefault(u => u.UserName == userdetails.UserName);
                    else
                        user = userRepository.Query.FirstOrDefault(u => u.UserEmailAddress == userdetails.UserEmailAddress && u.UserTypeFlag != "G" && u.UserTypeFlag != "N");

                }

                // This broader lookup matches on either email or user name and also skips G and N
                // users. Example: IsSap is set, no user has the incoming BOUserId, but one has the
                // same email. The primary lookup gives null, this one finds that user, and the
                // record is treated as an update of it with a warning.
                var checkIfUserExist = userRepository.Query.Where(u => (u.UserEmailAddress == userdetails.UserEmailAddress || u.UserName == userdetails.UserName) && u.UserTypeFlag != "G" && u.UserTypeFlag != "N").FirstOrDefault();
                if (user == null && checkIfUserExist != null)
                {
                    user = checkIfUserExist;
                    msgLog = msgLog + "<b style='color: #b78a02;'>This email " + userdetails.UserEmailAddress + " already registered with this BOUserId " + checkIfUserExist.BOUserId + "</b><br>";
                    logger.Info("This email : " + userdetails.UserEmailAddress + "already registered with this BOUserId " + checkIfUserExist.BOUserId);
                }

                // When a matched user's stored email differs from the incoming one (trimmed and
                // compared case-insensitively), the payment gateway profile is replaced before
                // anything else. If that replacement fails, bflag goes false and no later stage
                // runs. A null stored email throws here and is caught below as a failed save.
                if (authorizeNetHelper != null && user != null && !string.IsNullOrEmpty(userdetails.UserName) && user.UserEmailAddress.Trim().ToLower() != userdetails.UserEmailAddress.Trim().ToLower())
                {
                    //update paymentgateway profile id for users if delete is successfull
                    bflag = UpdatePaymentGatewayProfileID(authorizeNetHelper, user, userdetails.UserName, ref msgLog);
                }

                if (bflag)
                {
                    if (user != null)
                    {
                        // Setting userdetails.Id to the matched user's Id is what makes the Save
                        // Other Details stage take the update path instead of adding a new entity.
                        bflag = UpdateMemberUserAndAddRole(user, userdetails, ref msgLog);
                        userdetails.Id = user.Id;
                        objResult.bAddedValue = false;
                        objResult.bUpdatedValue = true;
                        // The primary lookup is repeated only when the broader lookup found
                        // nothing. When a fallback match exists, user keeps pointing at that
                        // entity.
                        if (checkIfUserExist == null)
                        {
                            if (IsSap)
                                user = userRepository.Query.FirstOrDefault(u => u.BOUserId == userdetails.BOUserId);
                            else
                            {
                                if (userdetails.UserTypeFlag != null && userdetails.UserTypeFlag == "T")
                                    user = userRepository.Query.FirstOrDefault(u => u.UserName == userdetails.UserName);
                                else
                                    user = userRepository.Query.FirstOrDefault(u => u.UserEmailAddress == userdetails.UserEmailAddress && u.UserTypeFlag != "G" && u.UserTypeFlag != "N");
                            }
                        }

                    }
                    else
                    {
                        // Only the Membership account and role are created here. The User entity
                        // itself is added later, in Save Other Details, when userdetails.Id is 0.
                        bflag = CreateMemberUserAndAddRole(userdetails, ref msgLog);
                        objResult.bAddedValue = true;
                        objResult.bUpdatedValue = false;
                    }

                }

                #region User Account
                if (bflag)
                {
                    // An account with a non-empty AccountCode is required. Without one the save
                    // fails and the payment, detail, rep and note stages are skipped.
                    if (userdetails.Account != null)
                    {
                        if (!string.IsNullOrEmpty(userdetails.Account.AccountCode))
                        {
                            // Accounts are keyed by type "AR Customer" plus the trimmed code. A
                            // new account takes the incoming name, credit and VAT values. An
                            // existing account is reused as stored, so incoming credit values do
                            // not change it.
                            var account = accountRepository.Query.FirstOrDefault(c => c.Type == "AR Customer" && c.AccountCode == userdetails.Account.AccountCode.Trim());
                            if (account == null)
                            {
                                account = new Account();
                                account.DateTimeStamp = System.DateTime.Now;
                                account.Type = "AR Customer";
                                account.AccountCode = userdetails.Account.AccountCode.Trim();
                                if (!string.IsNullOrEmpty(userdetails.Account.AccountName))
                                    account.AccountName = userdetails.Account.AccountName.Trim();
                                account.CreditHold = userdetails.Account.CreditHold;
                                account.CreditLimit = userdetails.Account.CreditLimit;
                                account.VatAmount = userdetails.Account.VatAmount;
                                accountRepository.Add(account);
                            }
                            // The incoming Account is swapped for the stored or new entity, so
                            // every link made below and the user's own Account refer to that
                            // entity.
                            userdetails.Account = account;
                            // All existing customer-type links for the account are deleted before
                            // the groups are re-added. Groups no longer sent in the record
                            // therefore lose their link.
                            var itemstoDelete = customerTypeLinkRepository.Query.Where(c => c.Account.Type == "AR Customer" && c.Account.AccountCode == userdetails.Account.AccountCode.Trim()).ToList();
                            foreach (CustomerTypeLink itemtoDelete in itemstoDelete)
                                customerTypeLinkRepository.Delete(itemtoDelete);

                            #region Save UserTypeLink
                            // When Visibility is empty, the default customer type is passed in,
                            // and the helper links it as-is instead of looking up or creating a
                            // type by code.
                            if (!string.IsNullOrEmpty(userdetails.Visibility))//Add User Visibility group 
                                bflag = UpdateCustomerTypeAndCustomerTypeLink(customerTypeRepository, customerTypeLinkRepository, userdetails, "VisibilityGroup", userdetails.Visibility, userdetails.Visibility, ref msgLog);
                            else//Add default User Visibility group 
                                bflag = UpdateCustomerTypeAndCustomerTypeLink(customerTypeRepository, customerTypeLinkRepository, userdetails, "VisibilityGroup", userdetails.Visibility, userdetails.Visibility, ref msgLog, defaultCustomerType);
                            // A promotion group link is added only when GroupCode is sent.
                            // GroupName becomes the type's description.
                            if (!string.IsNullOrEmpty(userdetails.GroupCode))//Add User Group Code
                                bflag = UpdateCustomerTypeAndCustomerTypeLink(customerTypeRepository, customerTypeLinkRepository, userdetails, "PromotionGroup", userdetails.GroupCode, userdetails.GroupName, ref msgLog);


                            // The system configuration decides whether every user also gets a
                            // retail or trade promotion group. The codes for those groups come
                            // from the same configuration.
                            var accountCf = GetAdditionalCustomerTypeLink(systemConfigurationRepository);



                            if (accountCf != null && accountCf.IsAddNewCustomerTypeLink)
                            {
                                if (bflag)
                                {
                                    // The match is case-sensitive and covers only "R" and "T". Any
                                    // other flag adds no extra link and leaves bflag as it was.
                                    switch (userdetails.UserTypeFlag) // Adding Retail or Trade to CustomerTypeLink
                                    {
                                        case "R":
                                            bflag = UpdateCustomerTypeAndCustomerTypeLink(customerTypeRepository, customerTypeLinkRepository, userdetails, "PromotionGroup", accountCf.RetailUser_Code, accountCf.RetailUser_Code, ref msgLog);
                                            break;
                                        case "T":
                                            bflag = UpdateCustomerTypeAndCustomerTypeLink(customerTypeRepository, customerTypeLinkRepository, userdetails, "PromotionGroup", accountCf.TradeUser_Code, accountCf.TradeUser_Code, ref msgLog);
                                            break;
                                    }
                                }

                            }

                            #endregion
                        }
                        else
                        {
                            msgLog = msgLog + "<b style='color: red;'>AccountCode  is null  : User : " + userdetails.UserName + "</b><br>";
                            logger.Info("AccountCode is null : User : " + userdetails.UserName);
                            bflag = false;
                        }
                    }
                    else
                    {
                        msgLog = msgLog + "<b style='color: red;'>Account is null  : User : " + userdetails.UserName + "</b><br>";
                        logger.Info("Account is null  : User : " + userdetails.UserName);
                        bflag = false;
                    }
                }
                #endregion

                #region Create Payment Profiles
                if (bflag)
                {
                    // "Y" and "N" are mapped to "Credit Card" and "Account" before the lookup. Any
                    // other value is used as the payment method code as sent.
                    if (!string.IsNullOrEmpty(userdetails.PaymentType))
                    {
                        if (userdetails.PaymentType == "Y")
                            userdetails.PaymentType = "Credit Card";
                        if (userdetails.PaymentType == "N")
                            userdetails.PaymentType = "Account";
                        bflag = CreatePaymentProfiles(userdetails, allPaymentMethodRepository, paymentProfileBOLineRepository, paymentProfileBORepository, ref msgLog);

                    }
                    else
                    {
                        // An empty payment type clears the profile id and is logged in red, but
                        // bflag stays true, so the save continues.
                        userdetails.PaymentProfileBOID = null;
                        msgLog = msgLog + "<b style='color: red;'>Payment type is empty : User : " + userdetails.UserName + "</b><br>";
                    }



                }
                #endregion

                #region Save Other Details
                if (bflag)
                {
                    // The timestamp is set before the branch so that both the mapped new entity
                    // and the updated entity carry it.
                    userdetails.DateTimeStamp = System.DateTime.Now;
                    // Id is still 0 only when no existing user was matched above. In that case the
                    // entity is built by AutoMapper, and a null from the mapper fails the save.
                    if (userdetails.Id == 0)
                    {
                        User newUser = MapManagementUserToUser(userdetails, ref msgLog);
                        if (newUser != null)
                        {
                            userRepository.Add(newUser);
                            user = newUser;
                        }
                        else
                        {
                            bflag = false;
                        }
                    }
                    else
                    {
                        // The update path copies the incoming values onto the entity found by the
                        // lookups above, rather than adding a new row.
                        bflag = FillManagementUserToUserUpdate(user, userdetails, IsSap, ref msgLog);


                    }
                }
                #endregion

                #region Update Rep Links
                if (bflag)
                {
                    // UpdateRepLinks returns nothing and only logs its errors, so a missing rep
                    // user or a failed link never fails the save.
                    if (!string.IsNullOrEmpty(userdetails.RepName))
                    {
                        UpdateRepLinks(userdetails, userRepository, repLinkRepository, ref msgLog);
                    }
                }
                #endregion

                if (bflag)
                {

                    // The existing note is found through the note's user name, not by Id. Its text
                    // is rewritten only when it differs from the incoming text.
                    if (!string.IsNullOrEmpty(userdetails.NotesText))
                    {
                        // When the user was newly added in this run, user refers to the new
                        // entity added above, so the note is linked to it.
                        var note = notesRepository.Query.Where(s => s.IdentityType == "User" && s.User != null && !string.IsNullOrEmpty(user.UserName) && s.User.UserName == userdetails.UserName).FirstOrDefault();
                        if (note == null)
                        {
                            note = new Note
                            {
                                User = user,
                                IdentityType = "User",
                                NoteText = !string.IsNullOrEmpty(userdetails.NotesText) ? userdetails.NotesText.Replace("#x0D;", "<br>").Replace("&amp;", "") : "",
                                DateTimeStamp = System.DateTime.Now
                            };
                            notesRepository.Add(note);
                        }
                        else
                        {
                            // The comparison uses the raw incoming text, while the stored text has
                            // already been through the replacements. A note whose text contained
                            // either token is therefore rewritten on every sync.
                            if (note.NoteText != userdetails.NotesText)
                            {
                                note.NoteText = !string.IsNullOrEmpty(userdetails.NotesText) ? userdetails.NotesText.Replace("#x0D;", "<br>").Replace("&amp;", "") : "";
                                note.DateTimeStamp = System.DateTime.Now;
                            }
                        }
                    }
                    else
                    {
                        // An empty NotesText deletes the user's note, looked up by IdentityID
                        // against userdetails.Id, so clearing the text in the source removes the
                        // note.
                        var note = notesRepository.Query.Where(s => s.IdentityType == "User" && s.IdentityID == userdetails.Id).FirstOrDefault();
                        if (note != null)
                        {
                            notesRepository.Delete(note);
                        }
                    }

                }
            }
            catch (Exception Ex)
            {
                bflag = false;
                msgLog = msgLog + "<b style='color: red;'>User : " + userdetails.UserName + " Failed to save User information" + Ex.ToString() + "</b><br>";
                logger.Info("  User : " + userdetails.UserName + " Failed to save User information" + Ex.ToString());
            }
            // bflag is the single outcome of every stage, including failures caught inside the
            // helpers.
            objResult.bContinue = bflag;
            return objResult;
        }
        /// <summary>
        /// CreateMap registers the mapping on the static AutoMapper configuration on every call,
        /// then maps properties by name. Any failure is logged and returns null, which the caller
        /// treats as a failed save.
        /// </summary>
        public User MapManagementUserToUser(CommonClasses.ManagementUser user, ref string msgLog)
        {
            try
            {
                Mapper.CreateMap<CommonClasses.ManagementUser, User>();
                User userMap = Mapper.Map<CommonClasses.ManagementUser, User>(user);

                return userMap;
            }
            catch (Exception Ex)
            {
                msgLog = msgLog + "<b style='color: red;'>User : " + user.UserName + " : Failed to MapManagementUserToUser. " + Ex.ToString() + "</b><br>";
                logger.Info("User : " + user.UserName + " : Failed to MapManagementUserToUser. " + Ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// Overwrites nearly every field of the entity, including its collections, with the
        /// incoming values. FreeDeliveryFlag is kept when the record comes from SAP. Returns true
        /// only when every assignment completes; the first exception stops the copy and returns
        /// false.
        /// </summary>
        public bool FillManagementUserToUserUpdate(User user, CommonClasses.ManagementUser managementuser, bool isSap, ref string msgLog)
        {
            bool bySettingFields = false;
            try
            {
                user.Country = managementuser.Country;
                user.Currency = managementuser.Currency;
                user.Account = managementuser.Account;
                user.DateTimeStamp = managementuser.DateTimeStamp;
                if (!isSap) //If not SAP, update normally. 
                    user.FreeDeliveryFlag = managementuser.FreeDeliveryFlag;
                user.RepLinks = managementuser.RepLinks;
                user.ShippingCharge = managementuser.ShippingCharge;
                user.UserAddresses = managementuser.UserAddresses;
                user.UserCompanyName = managementuser.UserCompanyName;
                user.UserFullName = managementuser.UserFullName;
                user.FirstName = managementuser.FirstName;
                user.LastName = managementuser.LastName;
                // Only the transition from stored "Y" to incoming "N" (trimmed, ignoring case)
                // unlocks and approves the Membership account. Going the other way only changes
                // the InActive column. The email given to Membership is the stored one, read
                // before it is overwritten below. If no Membership user exists, the call throws
                // and the copy fails.
                if (!string.IsNullOrEmpty(user.InActive) && user.InActive.ToUpper().Trim() == "Y" && !string.IsNullOrEmpty(managementuser.InActive) && managementuser.InActive.ToUpper().Trim() == "N")
                {
                    //sap sync sending as active, existing user is inactive, activate users membership;
                    MembershipUser memberuser = Membership.GetUser(user.UserName);
                    memberuser.UnlockUser();
                    memberuser.IsApproved = true;
                    memberuser.Email = user.UserEmailAddress.Trim();
                    Membership.UpdateUser(memberuser);
                }
                user.InActive = managementuser.InActive;
                user.UserOrderHistoryHeaderDetails = managementuser.UserOrderHistoryHeaderDetails;
                user.UserOrderBasketHeaderDetails = managementuser.UserOrderBasketHeaderDetails;
                user.PaymentProfileBO = managementuser.PaymentProfileBO;
                user.UserTelephone = managementuser.UserTelephone;
                // The type flag is resolved before the user name and email are overwritten, and
                // SetUserTypeFlag also writes its result straight onto the entity.
                user.UserTypeFlag = SetUserTypeFlag(user, managementuser);
                user.BOUserId = managementuser.BOUserId;
                user.UserEmailAddress = managementuser.UserEmailAddress;
                user.UserName = managementuser.UserName;

                bySettingFields = true;

            }
            catch (Exception Ex)
            {
                bySettingFields = false;
                msgLog = msgLog + "<b style='color: red;'>User : " + user.UserName + " : Failed to FillManagementUserToUserUpdate. " + Ex.ToString() + "</b><br>";
                logger.Info("User : " + user.UserName + " : Failed to FillManagementUserToUserUpdate. " + Ex.ToString());
            }
            return bySettingFields;
        }
        /// <summary>
        /// The incoming flag replaces the stored one only when they differ ignoring case and the
        /// stored flag is not A, K, J or C. Example: stored "A" with incoming "T" stays "A". Stored
        /// "r" with incoming "R" stays "r", because the values are equal ignoring case. The result
        /// is also written onto user, not just returned.
        /// </summary>
        public string SetUserTypeFlag(User user, CommonClasses.ManagementUser managementuser)
        {
            if (!user.UserTypeFlag.Equals(managementuser.UserTypeFlag.Trim(), StringComparison.OrdinalIgnoreCase) && user.UserTypeFlag != "A" && user.UserTypeFlag != "K" && user.UserTypeFlag != "J" && user.UserTypeFlag != "C")
                user.UserTypeFlag = managementuser.UserTypeFlag;
            return user.UserTypeFlag;
        }
        /// <summary>
        /// Creates the Membership account from the trimmed name, password and email, then assigns
        /// the one role that GetRoleName gives for the type flag. Returns false and logs on any
        /// failure.
        /// </summary>
        private bool CreateMemberUserAndAddRole(CommonClasses.ManagementUser User, ref string msgLog)
        {

            bool bflag = true;
            int i = 0;
            try
            {
                i++;
                try
                {
                    Membership.CreateUser(User.UserName.Trim(), User.UserPassword.Trim(), User.UserEmailAddress.Trim());
                }
                catch (MembershipCreateUserException err)
                {
                    // The duplicate case is detected by the exact message text. Only then is the
                    // existing Membership account deleted and recreated, and i is 1 at this check.
                    // Other create failures, such as a duplicate email or a rejected password,
                    // return false before any role is assigned.
                    if (err.Message.Trim() == "The username is already in use." && i == 1 /* Provider.deletebyusername is taking much time run once */)
                    {
                        try
                        {
                            //delete user and add again
                            Membership.DeleteUser(User.UserName.Trim());
                            MembershipUser newUser = Membership.CreateUser(User.UserName.Trim(), User.UserPassword.Trim(), User.UserEmailAddress.Trim());

                        }
                        catch (MembershipCreateUserException err1)
                        {
                            msgLog = msgLog + "<b style='color: red;'>User : " + User.UserName + " :Failed to add User to Security MemberShip and Roles. " + err1.Message + " " + err1.StatusCode.ToString() + "</b><br>";
                            logger.Info("User : " + User.UserName + " :Failed to add User to Security MemberShip and Roles. " + err1.Message + " " + err1.StatusCode.ToString());
                            bflag = false;
                            return bflag;
                        }
                    }
                    else
                    {
                        logger.Info("User : " + User.UserName + " : Failed to add User to Security MemberShip and Roles. " + err.ToString() + " " + err.StatusCode.ToString());
                        msgLog = msgLog + "<b style='color: red;'>User : " + User.UserName + " : Failed to add User to Security MemberShip and Roles. " + err.ToString() + " " + err.StatusCode.ToString() + "</b><br>";
                        bflag = false;
                        return bflag;
                    }
                }

                string[] users = { User.UserName.Trim() };
                // A missing or unmapped flag fails the call, but the Membership account created
                // above is left in place without a role.
                if (!string.IsNullOrEmpty(User.UserTypeFlag))
                {
                    string userRole = GetRoleName(User.UserTypeFlag.Trim(), ref msgLog);
                    if (userRole != "")
                        Roles.AddUsersToRole(users, userRole);
                    else
                    {
                        // userRole is always "" in this branch, so the message reads "Failed to
                        // add Role for user."
                        msgLog = msgLog + string.Format("<b style='color: red;'>Failed to add {0} for user. " + User.UserName + "</b><br>", userRole != "" ? userRole + " role" : "Role");
                        logger.InfoFormat("Failed to add {0} for user. " + User.UserName, userRole != "" ? userRole + " role" : "Role");
                        bflag = false;
                    }
                }
                else
                {
                    msgLog = msgLog + "<b style='color: red;'>Failed to add Role for user. " + User.UserName + "</b><br>";
                    logger.Info("Failed to add Role for user. " + User.UserName);
                    bflag = false;
                }
            }
            catch (Exception Ex)
            {
                bflag = false;
                msgLog = msgLog + "<b style='color: red;'>User : " + User.UserName + " : Failed to add User to Security MemberShip and Roles. " + Ex.ToString() + "</b><br>";
                logger.Info("User : " + User.UserName + " : Failed to add User to Security MemberShip and Roles. " + Ex.ToString());
            }

            return bflag;
        }
        /// <summary>
        /// When the user names match (ignoring case), the account's email is updated and its roles
        /// are replaced. When they differ, the old role and Membership account are removed and a
        /// new account is created under the incoming name and password. Returns false and logs on
        /// failure.
        /// </summary>
        private bool UpdateMemberUserAndAddRole(User user, CommonClasses.ManagementUser newUser, ref string msgLog)
        {
            bool bflag = true;
            try
            {
                if (user.UserName.Equals(newUser.UserName.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    MembershipUser memberuser = Membership.GetUser(user.UserName);

                    if (memberuser != null)
                    {
                        memberuser.Email = newUser.UserEmailAddress.Trim();
                        Membership.UpdateUser(memberuser);
                    }

                    //update roles
                    newUser.UserTypeFlag = SetUserTypeFlag(user, newUser);
                    if (!string.IsNullOrEmpty(newUser.UserTypeFlag))
                    {
                        string[] users = { user.UserName };

                        // Every current role is removed before the new one is added, so the user
                        // ends with at most one role. A preserved flag such as K or J maps to no
                        // role, which leaves the user with none.
                        string[] UserRoles = Roles.GetRolesForUser(user.UserName);
                        if (UserRoles.Length > 0)
                            Roles.RemoveUserFromRoles(user.UserName, UserRoles);

                        string userRole = GetRoleName(newUser.UserTypeFlag.Trim(), ref msgLog);
                        if (userRole != "")
                            Roles.AddUsersToRole(users, userRole);
                    }
                    else
                    {
                        msgLog = msgLog + "<b style='color: red;'>User : " + user.UserName + " : Failed to update Role for user. " + newUser.UserName + "</b><br>";
                        logger.Info("User : " + user.UserName + " : Failed to update Role for user. " + newUser.UserName);
                        bflag = false;
                    }

                }
                else//UserName different delete and update user
                {
                    // An empty incoming user name skips the rename entirely, and the method still
                    // returns true.
                    if (!string.IsNullOrEmpty(newUser.UserName))
                    {
                        string[] users = { user.UserName };
                        string userRole = GetRoleName(user.UserTypeFlag, ref msgLog);
                        if (userRole != "" && Roles.IsUserInRole(user.UserName, userRole))
                            Roles.RemoveUsersFromRole(users, userRole);

                        MembershipUser memberuser = Membership.GetUser(user.UserName);
                        if (memberuser != null)
                        {
                            // The old account is deleted only when Membership still knows it, so a
                            // missing account does not block creating the new one.
                            Membership.DeleteUser(user.UserName);
                        }

                        bflag = CreateMemberUserAndAddRole(newUser, ref msgLog);
                    }
                }
            }
            catch (Exception Ex)
            {
                bflag = false;
                msgLog = msgLog + "<b style='color: red;'>User : " + user.UserName + " : Failed to update User for Security MemberShip and Roles. " + Ex.ToString() + "</b><br>";
                logger.Info("User : " + user.UserName + " : Failed to update User for Security MemberShip and Roles. " + Ex.ToString());
            }
            return bflag;
        }
        /// <summary>
        /// Maps single-letter flags to role names, ignoring case. Any other value, including the
        /// preserved K, J and C, returns "", which callers treat as "no role". A null flag throws.
        /// </summary>
        private string GetRoleName(string userType, ref string msgLog)
        {
            switch (userType.ToUpper()) // ignore case
            {
                case "T":
                    return "Trade";
                case "R":
                    return "Retail";
                case "A":
                    return "Administrator";
                case "?":
                    return "Anonymous";
                case "I":
                    return "In house";
                case "S":
                    return "Sales Rep";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Deletes the user's current gateway profile if there is one, clearing the stored id only
        /// when the delete succeeds. Then it asks the helper for a profile keyed by the value
        /// passed as emailAddress. A new id is stored only when the helper succeeds and returns a
        /// non-empty one.
        /// </summary>
        private bool UpdatePaymentGatewayProfileID(AuthorizeNetHelper authorizeNetHelper, User user, string emailAddress, ref string msgLog)
        {
            bool bflag = true;
            try
            {
                if (!string.IsNullOrEmpty(user.PaymentGatewayProfileID))
                {
                    bflag = authorizeNetHelper.DeleteCustomerProfile(user.PaymentGatewayProfileID, ref msgLog);
                    if (bflag)
                        user.PaymentGatewayProfileID = null;
                }

                if (bflag)
                {
                    string paymentGatewayProfileID = string.Empty;
                    bflag = authorizeNetHelper.UpdateCustomerProfile(emailAddress, ref paymentGatewayProfileID, ref msgLog);
                    if (bflag && !string.IsNullOrEmpty(paymentGatewayProfileID))
                        user.PaymentGatewayProfileID = paymentGatewayProfileID;
                }
            }
            catch (Exception Ex)
            {
                bflag = false;
                msgLog = msgLog + "<b style='color: red;'>UpdatePaymentGatewayProfileID : " + user.UserName + " " + Ex.ToString() + "</b></br>";
                logger.Info("UpdatePaymentGatewayProfileID : " + user.UserName + " " + Ex.ToString());
            }
            return bflag;
        }

        /// <summary>
        /// Finds or creates the payment method and the back-office profile whose codes match the
        /// payment type (trimmed, ignoring case). Only a newly created profile gets a line linking
        /// it to the method. Example: type "Credit Card" with no profile yet creates profile
        /// "Credit Card" and one line marked default.
        /// </summary>
        private bool CreatePaymentProfiles(CommonClasses.ManagementUser userdetails, IAllPaymentMethodRepository allPaymentMethodRepository,
            IPaymentProfileBOLineRepository paymentProfileBOLineRepository, IPaymentProfileBORepository paymentProfileBORepository, ref string msgLog)
        {
            bool b = false;
            try
            {
                var allPaymentMethod = allPaymentMethodRepository.Query.Where(s => s.PaymentMethodBOCode.ToLower().Trim() == userdetails.PaymentType.ToLower().Trim()).FirstOrDefault();
                if (allPaymentMethod == null)
                {
                    allPaymentMethod = new AllPaymentMethod();
                    allPaymentMethod.PaymentMethodDescription = userdetails.PaymentType;
                    allPaymentMethod.PaymentGateway = "N";
                    allPaymentMethod.PaymentMethodBOCode = userdetails.PaymentType;
                    // A new payment method takes PaymentGroupCode as its number and PaymentGateway
                    // "N".
                    allPaymentMethod.PaymentMethodBONum = userdetails.PaymentGroupCode;
                    allPaymentMethodRepository.Add(allPaymentMethod);
                }

                var paymentProfileBO = paymentProfileBORepository.Query.Where(s => s.PaymentProfileBOCode.ToLower().Trim() == userdetails.PaymentType.ToLower().Trim()).FirstOrDefault();
                if (paymentProfileBO == null)
                {
                    paymentProfileBO = new PaymentProfileBO { PaymentProfileBOCode = userdetails.PaymentType };
                    paymentProfileBORepository.Add(paymentProfileBO);

                    var paymentProfileBOLine = new PaymentProfileBOLine { AllPaymentMethod = allPaymentMethod, PaymentProfileBO = paymentProfileBO, DefaultPaymentMethod = "N" };
                    // This check compares codes exactly, unlike the lookups. If the stored method
                    // code is "credit card" and the new profile is "Credit Card", the line is
                    // marked "N".
                    if (paymentProfileBO.PaymentProfileBOCode == allPaymentMethod.PaymentMethodBOCode)
                        paymentProfileBOLine.DefaultPaymentMethod = "Y";
                    paymentProfileBOLineRepository.Add(paymentProfileBOLine);
                }

                // The profile is assigned to the incoming record, and the mapping or field copy in
                // Save Other Details carries it onto the user.
                userdetails.PaymentProfileBO = paymentProfileBO;
                b = true;
            }
            catch (Exception ex)
            {
                b = false;
                msgLog = msgLog + "<b style='color: red;'>User : " + userdetails.UserName + " : Failed to save user payment profiles. " + ex + "</b><br>";
                logger.Info("User : " + userdetails.UserName + " : Failed to save user payment profiles. " + ex);

            }
            return b;
        }

        /// <summary>
        /// Finds the rep user by name (trimmed, ignoring case) and adds a RepLink between that rep
        /// and the user's account when none exists. Existing links are neither changed nor removed.
        /// </summary>
        private void UpdateRepLinks(CommonClasses.ManagementUser userdetails, IUserRepository userRepository, IRepLinkRepository repLinkRepository, ref string msgLog)
        {
            try
            {
                var repUser = userRepository.Query.Where(s => s.UserName.ToLower().Trim() == userdetails.RepName.ToLower().Trim()).FirstOrDefault();
                if (repUser != null)
                {
                    // The duplicate check uses the account's type, trimmed code and the rep's Id,
                    // matching how accounts are keyed in SaveUserDetails.
                    var repLink = repLinkRepository.Query.Where(s => s.Account.Type == "AR Customer" && s.Account.AccountCode == userdetails.Account.AccountCode.Trim() && s.UserId == repUser.Id).FirstOrDefault();

                    if (repLink == null)
                    {
                        RepLink NewRepLink = new RepLink
                        {
                            UserId = repUser.Id,
                            Account = userdetails.Account,
                            DateTimeStamp = System.DateTime.Now
                        };
                        repLinkRepository.Add(NewRepLink);

                        msgLog = msgLog + "<b style='color: green;'>Added record in Rep_User for RepName : " + userdetails.RepName + " User Name : " + userdetails.UserName + "</b><br>";
                    }

                }
                else
                {
                    msgLog = msgLog + "<b style='color: #b78a02;'> User not found with RepName : " + userdetails.RepName + "</b><br>";
                    logger.Info("User not found with RepName : " + userdetails.RepName);
                }
            }
            catch (Exception ex)
            {
                msgLog = msgLog + "<b style='color: #b78a02;'> User : " + userdetails.UserName + " : Failed to update rep links. " + ex + "</b><br>";
                logger.Info("User : " + userdetails.UserName + " : Failed to update rep links. " + ex);
            }
        }
        /// <summary>
        /// Has two modes. With userdetails, the account comes from it and a new link is always
        /// added, because the caller has already deleted the old links. With userdetails null, the
        /// account comes from user, and an existing link for the same account and type is reused.
        /// Returns false on any exception.
        /// </summary>
        public static bool UpdateCustomerTypeAndCustomerTypeLink(ICustomerTypeRepository customerTypeRepository, ICustomerTypeLinkRepository customerTypeLinkRepository,
            CommonClasses.ManagementUser userdetails, string groupType, string code, string description, ref string msgLog, CustomerType defaultCustomerType = null, User user = null)
        {
            bool bFlag = true;
            try
            {
                CustomerType objCustomerType = null;
                bool addNew = false;
                int accountId = 0;
                if (userdetails == null)
                    accountId = user.Account.Id;
                else
                    accountId = userdetails.Account.Id;

                // A passed default type is linked as-is. Its code, description and group type are
                // neither checked nor changed.
                if (defaultCustomerType != null)//defaultCustomerType passed check code only not description,group type because that added in SystemConfiguration 
                    objCustomerType = defaultCustomerType;
                else
                {
                    // Types are keyed by group type plus the trimmed code, ignoring case. A null
                    // code throws and the call returns false.
                    objCustomerType = customerTypeRepository.Query.FirstOrDefault(ct => !string.IsNullOrEmpty(ct.Code) && ct.GroupType == groupType && ct.Code.ToLower().Trim() == code.ToLower().Trim());
                    if (objCustomerType == null)
                    {
                        objCustomerType = new CustomerType();
                        addNew = true;
                    }
                    // These fields are overwritten on existing types too, so each sync resets the
                    // home-page panel and PromotionGroup flags to false.
                    objCustomerType.GroupType = groupType;
                    objCustomerType.Code = code;
                    objCustomerType.Description = description;
                    objCustomerType.DateTimeStamp = System.DateTime.Now;
                    objCustomerType.HomePageFeaturePanel1 = false;
                    objCustomerType.HomePageFeaturePanel2 = false;
                    objCustomerType.HomePageFeaturePanel3 = false;
                    objCustomerType.HomePageFeaturePanel4 = false;
                    objCustomerType.PromotionGroup = false;
                    if (addNew)
                        customerTypeRepository.Add(objCustomerType);
                }
                addNew = false;
                // The new link made here is used as-is in the userdetails mode. In the other mode
                // it is replaced by the looked-up link, or by a fresh one when none exists.
                var customerTypeLink = new CustomerTypeLink(); //if(userdetails == null) update account address
                if (userdetails == null)
                {
                    customerTypeLink = customerTypeLinkRepository.Query.FirstOrDefault(x => x.CustomerId == accountId && x.CustomerTypeId == objCustomerType.Id);
                    if (customerTypeLink == null)
                    {
                        customerTypeLink = new CustomerTypeLink();
                        addNew = true;
                    }
                }
                else
                    addNew = true;
                // The Account and timestamp are refreshed even on a reused link. The type is
                // referenced by Id taken from objCustomerType.
                customerTypeLink.Account = userdetails == null ? user.Account : userdetails.Account;
                customerTypeLink.DateTimeStamp = System.DateTime.Now;
                customerTypeLink.CustomerTypeId = objCustomerType.Id;

                if (addNew)
                    customerTypeLinkRepository.Add(customerTypeLink);
            }
            catch (Exception Ex)
            {
                bFlag = false;
                msgLog = msgLog + "<b style='color: red;'> User : " + userdetails.UserName + " : UpdateCustomerTypeAndCustomerTypeLink : " + Ex.ToString() + "</b><br>";
                logger.Info("User : " + userdetails.UserName + " : UpdateCustomerTypeAndCustomerTypeLink " + Ex.ToString());
            }
            return bFlag;
        }

    }
}
