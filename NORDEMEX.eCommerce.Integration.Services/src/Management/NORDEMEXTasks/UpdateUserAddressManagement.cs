/*
 * Geocodes user addresses that belong to resellers and stores their latitude and longitude in one
 * bulk update. UpdateUserAddress narrows the requested ids to reseller addresses and loads them in
 * pages of 1000. For each address it asks CommonUtils.GetLatLongFromAddress for coordinates using
 * the GoogleMaps key, and it collects the results in a DataTable passed to
 * UpdateUserAddressLatLong. Progress and errors go to MessageLog, which the finally block copies
 * into the response and clears.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;

namespace NORDEMEX.eCommerce.Integration.Services.Management.NORDEMEXTasks
{
    internal class UpdateUserAddressManagement : ManagementBase
    {
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private IUserAddressRepository userAddressRepository { get; set; }
        private IResellerAddressRepository resellerAddressRepository { get; set; }
        private ISystemConfigurationRepository systemConfigurationRepository { get; set; }

        public UpdateUserAddressManagement(string eCommerceConnectionString)
                : base(eCommerceConnectionString)
        {
            // All three repositories share this one context.
            var databaseContext = GetNORDEMEXDbContext();
            userAddressRepository = new UserAddressRepository(databaseContext);
            resellerAddressRepository = new ResellerAddressRepository(databaseContext);
            systemConfigurationRepository = new SystemConfigurationRepository(databaseContext);
            MessageLog = new StringBuilder();
        }

        /// <summary>
        /// Success starts true. It becomes false when the key is missing, a geocoding call throws,
        /// the bulk save reports false, or an exception escapes. Early returns still pass through
        /// the finally block, so Message is always filled.
        /// </summary>
        public Response UpdateUserAddress(List<string> addressIds)
        {
            Response response = new Response() { Success = true };
            try
            {
                // With no reseller addresses at all, the method returns success with only an
                // informational line.
                if (!resellerAddressRepository.Query.Any())
                {
                    MessageLog.AppendLine("<b style='color: #1e77b7;'>No reseller addresses found to be updated.</b><br>");
                    return response;
                }

                var GoogleMapApiKey = GetGoogleMapApiKey(systemConfigurationRepository);

                if (string.IsNullOrEmpty(GoogleMapApiKey))
                {
                    MessageLog.AppendLine("<b style='color: red;'>Failed to update latitude - lontitude of user addresses. Please check GoogleMaps configurations!</b><br>");
                    response.Success = false;
                    return response;
                }

                DataTable dt = new DataTable("LatLongDetails");
                dt.Columns.Add("AddressId", typeof(int));
                dt.Columns.Add("Latitude", typeof(string));
                dt.Columns.Add("Longitude", typeof(string));

                // Requested ids are kept only if they match, as strings, a reseller address with a
                // linked UserAddress. Duplicate ids in the input are kept.
                string[] resellerAddressesIds = resellerAddressRepository.Query.Where(x => x.UserAddress != null).Select(z => z.AddressId.ToString()).ToArray();
                addressIds = addressIds.Where(x => resellerAddressesIds.Contains(x)).ToList();

                int pagingAmount = 1000;
                // Example: 2500 ids divided by 1000 gives 2.5, rounded up to 3 batches of 1000,
                // 1000 and 500. An empty list gives 0 batches and an early success.
                int noOfBatches = (int)Math.Ceiling((decimal)addressIds.Count() / pagingAmount);

                if (noOfBatches == 0)
                {
                    MessageLog.AppendLine("<b style='color: #1e77b7;'>No reseller addresses found to be updated.</b><br>");
                    return response;
                }

                MessageLog.AppendLine("<b style='color: green;'>Started Updating latitude - lontitude of resellers updated addresses.</b><br>");

                for (int i = 0; i < noOfBatches; i++)
                {
                    var pagingAddressIds = addressIds.Skip(i * pagingAmount).Take(pagingAmount).ToList();

                    var userAddressList = userAddressRepository.Query.Where(x => pagingAddressIds.Any(a => a == x.Id.ToString())).ToList();

                    // apiCount restarts for each batch, so a full batch of 1000 pauses 4 seconds
                    // once, on its 500th address.
                    int apiCount = 0;
                    foreach (var userAddress in userAddressList)
                    {
                        try
                        {
                            apiCount = apiCount + 1;
                            if (apiCount == 500)
                                Thread.Sleep(4000);

                            var updatedUserAddress = userAddress;
                            // The address is passed by ref, and the coordinates are read from
                            // whatever reference the helper leaves in updatedUserAddress.
                            CommonUtils.GetLatLongFromAddress(GoogleMapApiKey, ref updatedUserAddress);

                            // Because of the Success check, no more rows are collected after the
                            // first geocoding failure, even though later batches still run their
                            // calls.
                            if (updatedUserAddress.Latitude.HasValue && updatedUserAddress.Longitude.HasValue && response.Success)
                                dt.Rows.Add(updatedUserAddress.Id, updatedUserAddress.Latitude, updatedUserAddress.Longitude);
                        }
                        catch (Exception ex)
                        {
                            string emessage = ErrorExtention.GetException(ex);
                            response.Success = false;
                            MessageLog.AppendLine("<b style='color: red;'>Error UpdateUserAddress : " + emessage + "</b></br>");
                            MessageLog.AppendLine("<b style='color: red;'>Failed to get latitude - lontitude of user addresses.</b><br>");
                            logger.Error("Error UpdateUserAddress " + emessage);
                            // The break leaves only the current batch's loop, and the outer loop
                            // moves on to the next batch.
                            break;
                        }
                    }
                }

                // Rows collected before any failure are still saved.
                if (dt.Rows.Count > 0)
                {
                    MessageLog.AppendLine("<b style='color: green;'>Started Updating latitude - lontitude of resellers updated addresses.</b><br>");
                    // The table of AddressId, Latitude and Longitude is sent in one call together
                    // with the connection string.
                    bool isSaved = userAddressRepository.UpdateUserAddressLatLong(ECommerceConnectionString, dt);
                    if (isSaved)
                        MessageLog.AppendLine("<b style='color: green;'>Latitude - lontitude updated successfully.</b></br>");
                    else
                    {
                        response.Success = false;
                        MessageLog.AppendLine("<b style='color: red;'>Failed to update latitude - lontitude of user addresses.</b><br>");
                    }
                }
            }
            catch (Exception ex)
            {
                response.Success = false;
                MessageLog.AppendLine("<b style='color: red;'>Failed to update latitude - lontitude of user addresses. " + ex + "</b><br>");
            }
            finally
            {
                response.Message = MessageLog.ToString();
                MessageLog.Clear();
            }
            return response;
        }
    }
}
