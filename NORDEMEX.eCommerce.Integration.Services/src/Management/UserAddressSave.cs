/*
 * Applies one incoming ship-to address change for a user, matched by user name and location id,
 * according to its UpdateType. "I" or "U" inserts or updates the address, and "D" removes it. An
 * insert maps the incoming object to a new entity through AutoMapper, and an update copies the
 * fields onto the stored entity. Either one can make this address the user's default ship-to by
 * setting the other ship-to addresses to "N". A delete removes the row only when no open or closed
 * order refers to it; otherwise it deactivates the row. These methods call no SaveChanges
 * themselves, and their messages build up in the caller's msgLog.
 */
using AutoMapper;
using log4net;
using NORDEMEX.Common;
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using System;
using System.Data;
using System.Linq;
using static NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    internal class UserAddressSave : ManagementBase
    {
        private readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public UserAddressSave(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
        }

        /// <summary>
        /// Save User Address details.
        /// </summary>
        /// <returns>SaveResult.</returns>
        public SaveResult SaveUserAddressDetails(ManagementUserAddress managementUserAddress, IUserAddressRepository userAddressRepository, ref string msgLog)
        {
            // All flags start false; bContinue tells the caller whether to go on, and the other
            // flags show which branch ran.
            SaveResult saveResult = new SaveResult
            {
                bContinue = false,
                bAddedValue = false,
                bDeletedValue = false,
                bUpdatedValue = false
            };
            bool success = false;

            try
            {
                // Location id and user name are compared without regard to case or surrounding
                // spaces, and only rows whose DeliveryCode is "shipto" in any casing count. For
                // example, a stored " LOC1 " matches an incoming "loc1". Rows with an empty
                // LocationId or no User never match.
                UserAddress userAddress = userAddressRepository.Query
                    .Where(u => !string.IsNullOrEmpty(u.LocationId)
                     && managementUserAddress.LocationId.Trim().ToLower() == u.LocationId.Trim().ToLower()
                     && u.User != null
                     && u.User.UserName.Trim().ToLower() == managementUserAddress.User.UserName.Trim().ToLower()
                     && u.DeliveryCode.Trim().ToLower() == "shipto")
                    .FirstOrDefault();

                // isAddNewUserAddress records that no stored row was found, so the branch below
                // maps a fresh entity instead of updating one.
                bool isAddNewUserAddress = false;
                if (userAddress == null)
                {
                    // A "U" for an address that does not exist is handled as an insert. An
                    // UpdateType other than I, U or D leaves userAddress null, skips both branches
                    // below and still reaches success.
                    if (managementUserAddress.UpdateType == "I" || managementUserAddress.UpdateType == "U")
                    {
                        saveResult.bAddedValue = true;
                        userAddress = new UserAddress();
                        isAddNewUserAddress = true;
                    }
                    else if (managementUserAddress.UpdateType == "D")
                    {
                        // Deleting a missing address returns at once with bDeletedValue true and
                        // bContinue still false, after a red message is added.
                        saveResult.bDeletedValue = true;
                        msgLog = msgLog + "<b style='color: red;'>" + " User Address not found : " + managementUserAddress.UserName +
                            " , Location : " + managementUserAddress.LocationId + "</b><br>";

                        return saveResult;
                    }
                }

                if (managementUserAddress.UpdateType == "I" || managementUserAddress.UpdateType == "U")
                {
                    if (isAddNewUserAddress)
                    {
                        // The mapped entity is the one added, not the empty one created above. If
                        // mapping fails, null comes back, and the exception that follows is
                        // reported by the catch below.
                        UserAddress newUserAddress = MapManagementUserAddressToUserAddress(managementUserAddress, ref msgLog);
                        newUserAddress.DateTimeStamp = DateTime.Now;
                        userAddressRepository.Add(newUserAddress);

                        saveResult.AddressId = newUserAddress.Id;
                        saveResult.bAddedValue = true;
                    }
                    else
                    {
                        NORDEMEXDbContext nordemexDb = GetNORDEMEXDbContext();
                                                               
                        // Copies every incoming field onto the stored entity and sets
                        // ShipToAddressActive to true, so an update makes a deactivated address
                        // active again.
                        FillManagementUserAddressToUserAddressUpdate(userAddress, managementUserAddress, ref msgLog);

                        saveResult.bUpdatedValue = true;

                        saveResult.AddressId = userAddress.Id;
                        userAddress.DateTimeStamp = DateTime.Now;

                    }
                    #region Set this as default ship to now false for others
                    // Only an explicit "Y", in any case and trimmed, makes this address the
                    // default; any other value leaves the user's other addresses as they are.
                    if (
                        !string.IsNullOrEmpty(managementUserAddress.DefaultShipTo)
                        && managementUserAddress.DefaultShipTo.ToUpper().Trim() == "Y")
                    {
                        //Setting Other delivery address as default ship to N
                        var olddefaultShipToAddresses = userAddressRepository.Query
                            .Where(x => x.User != null
                                 && x.User.UserName.Trim().ToLower() == managementUserAddress.User.UserName.Trim().ToLower()
                                 && x.DeliveryCode == "ShipTo"
                                 && x.DefaultShipTo == "Y"
                                 && !string.IsNullOrEmpty(x.LocationId)
                                 && !(managementUserAddress.LocationId.Trim().ToLower() == x.LocationId.Trim().ToLower()))
                                .ToList();

                        foreach (UserAddress olddefaultShipToAddress in olddefaultShipToAddresses)
                        {
                            olddefaultShipToAddress.DefaultShipTo = "N";
                            olddefaultShipToAddress.DateTimeStamp = DateTime.Now;
                        }
                    }
                    #endregion

                }
                else if (managementUserAddress.UpdateType == "D")
                {
                    // Both open baskets and order history are checked for a DeliveryAddressId
                    // equal to this address. If either refers to it, the row is kept and only
                    // deactivated, so those orders still point at an existing address.
                    bool isShippedAddressIsUsedInOpenOrder = userAddress.DeliverToUserOrderBasketHeaderDetails.Any(b => b.DeliveryAddressId == userAddress.Id);
                    bool isShippedAddressIsUsedInClosedOrder = userAddress.DeliverToUserOrderHistoryHeaderDetail.Any(b => b.DeliveryAddressId == userAddress.Id);
                    if (!isShippedAddressIsUsedInOpenOrder && !isShippedAddressIsUsedInClosedOrder)
                    {
                        userAddressRepository.Delete(userAddress);
                        msgLog = msgLog + "Deleted address for user :" + managementUserAddress.UserName + "<br>";
                    }
                    else
                    {
                        userAddress.ShipToAddressActive = false; //set to False to disable the address
                        msgLog = msgLog + "DeAcitivated address for user :" + managementUserAddress.UserName + "<br>";
                    }
                    saveResult.bDeletedValue = true;
                }
                // Reached on every path that does not return early or throw.
                success = true;
            }
            catch (Exception ex)
            {
                success = false;
                msgLog = msgLog + "<b style='color: red;'>User : " +  managementUserAddress.UserName + " Failed to save User address information" + ex + "</b><br>";
                logger.Error("User : " + managementUserAddress.UserName + " Failed to save User address information" + ex);
            }
            saveResult.bContinue = success;
            return saveResult;
        }

        public UserAddress MapManagementUserAddressToUserAddress(ManagementUserAddress managementUserAddress, ref string msgLog)
        {
            try
            {
                // CreateMap registers the map on AutoMapper's static Mapper on every call. Map
                // then copies the properties with matching names into a new UserAddress.
                Mapper.CreateMap<ManagementUserAddress, UserAddress>();
                UserAddress userAddress = Mapper.Map<ManagementUserAddress, UserAddress>(managementUserAddress);
                return userAddress;
            }
            catch (Exception ex)
            {
                msgLog = msgLog + "<b style='color: red;'>" + "User : " + managementUserAddress.UserName + " : Failed to MapManagementUserAddressToUserAddress. " + ex + "</b><br>";
                logger.Error("User : " + managementUserAddress.UserName + " : Failed to MapManagementUserAddressToUserAddress. " + ex);
                // On failure the message is already in msgLog, and the caller receives null
                // instead of an exception.
                return null;
            }
        }

        public bool FillManagementUserAddressToUserAddressUpdate(UserAddress userAddress, ManagementUserAddress managementUserAddress, ref string msgLog)
        {
            // Returns true only when every assignment has run without an exception.
            bool success = false;
            try
            {

                userAddress.LocationId = managementUserAddress.LocationId;
                userAddress.User = managementUserAddress.User;
                userAddress.Country = managementUserAddress.Country;
                userAddress.DeliveryCode = managementUserAddress.DeliveryCode;
                userAddress.UserAdd1 = managementUserAddress.UserAdd1;
                userAddress.UserAdd2 = managementUserAddress.UserAdd2;
                userAddress.UserAdd3 = managementUserAddress.UserAdd3;
                userAddress.UserTown = managementUserAddress.UserTown;
                userAddress.UserCounty = managementUserAddress.UserCounty;
                // The old post code is kept so the stored coordinates can be dropped when the post
                // code changes.
                string oldUserPostCode = userAddress.UserPostCode;
                userAddress.UserPostCode = managementUserAddress.UserPostCode;
                userAddress.PostCode = managementUserAddress.PostCode;
                userAddress.Area = managementUserAddress.Area;
                userAddress.Service = managementUserAddress.Service;
                userAddress.DefaultShipTo = managementUserAddress.DefaultShipTo;
                userAddress.DateTimeStamp = DateTime.Now;
                userAddress.ShipToCompany = managementUserAddress.ShipToCompany;
                userAddress.ShipToContact = managementUserAddress.ShipToContact;
                userAddress.ShipToTelephone = managementUserAddress.ShipToTelephone;
                userAddress.ShipToEmailAddress = managementUserAddress.ShipToEmailAddress;
                userAddress.ProofOfDeliveryNotifcationEmailAddress = managementUserAddress.ProofOfDeliveryNotifcationEmailAddress;
                userAddress.ShipToMobileNo = managementUserAddress.ShipToMobileNo;
                userAddress.ShipToAddressActive = true;
                // Coordinates are cleared only when both the old and new post codes are non-empty
                // and still differ after trimming and lower-casing. "AB1 2CD" to "ab1 2cd" keeps
                // them, while "AB1 2CD" to "AB3 4EF" clears them.
                if (!string.IsNullOrEmpty(oldUserPostCode) && !string.IsNullOrEmpty(managementUserAddress.UserPostCode)
                    && oldUserPostCode.Trim().ToLower() != managementUserAddress.UserPostCode.Trim().ToLower())
                {
                    userAddress.Latitude = null;
                    userAddress.Longitude = null;
                }
                
                success = true;
            }
            catch (Exception ex)
            {
                msgLog = msgLog + "<b style='color: red;'>" + "User : " + managementUserAddress.UserName + " : Failed to FillManagementUserAddressToUserAddressUpdate. " + ex + "</b><br>";
                logger.Error("User : " + managementUserAddress.UserName + " : Failed to FillManagementUserAddressToUserAddressUpdate. " + ex);
            }
            return success;
        }
    }
}
