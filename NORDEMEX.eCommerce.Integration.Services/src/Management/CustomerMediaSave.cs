/*
 * Links a customer and product detail to an entry in the media library and stores that link,
 * creating the record when none exists yet. The constructor first points the process-wide
 * Membership and Roles providers at the given connection string. SaveCustomerMediaDetails then
 * finds the existing row, copies the keys onto it and, for image media, looks up the media id by
 * file name. It writes to the repository only when every check has passed. Each failure is added
 * to the caller's msgLog as a red HTML fragment and logged, and the returned SaveResult tells the
 * caller whether to go on.
 */
using log4net;
using NORDEMEX.Common;
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Repositories;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web.Security;
using static NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    internal class CustomerMediaSave : ManagementBase
    {
        private readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public CustomerMediaSave(string eCommerceConnectionString) : base(eCommerceConnectionString)
        {
            //Update connection string in membership service to passed connection
            var connectionStrField = Membership.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.Instance | BindingFlags.NonPublic);
            // If the provider type has no field with that name, GetField returns null and the
            // provider keeps its configured connection.
            if (connectionStrField != null)
                connectionStrField.SetValue(Membership.Provider, eCommerceConnectionString);

            var connectionStrFieldRoles = Roles.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.Instance | BindingFlags.NonPublic);
            if (connectionStrFieldRoles != null)
                connectionStrFieldRoles.SetValue(Roles.Provider, eCommerceConnectionString);
        }

        /// <summary>
        /// Save Customer Media details.
        /// </summary>
        /// <returns>SaveResult.</returns>
        public SaveResult SaveCustomerMediaDetails(ManagementCustomerMedia managementCustomerMedia, IMediaLibrarysRepository mediaLibrarysRepository
            , ICustomerMediaRepository customerMediaRepository, ref string msgLog)
        {
            // bContinue starts false, so a result returned after the catch below tells the caller
            // to stop.
            SaveResult saveResult = new SaveResult
            {
                bContinue = false
            };
            bool success = true;

            try
            {
                // One row is used per AccountId and ProductDetailId pair; if several match,
                // FirstOrDefault takes whichever one the query yields first.
                CustomerMedia customerMedia = customerMediaRepository.Query
                    .Where(s => s.CustomerId == managementCustomerMedia.AccountId
                    && s.ProductDetailId == managementCustomerMedia.ProductDetailId)
                    .FirstOrDefault();

                if (customerMedia == null)
                {
                    customerMedia = new CustomerMedia();
                    // bAddedValue also decides below whether the entity is passed to Add; an
                    // existing row is written only through SaveChanges.
                    saveResult.bAddedValue = true;
                }
                else
                {
                    saveResult.bUpdatedValue = true;
                }

                customerMedia.CustomerId = managementCustomerMedia.AccountId;
                customerMedia.ProductDetailId = managementCustomerMedia.ProductDetailId;


                // The comparison ignores case and surrounding spaces, so " FileName " matches; a
                // null MediaType throws here and the catch reports it.
                if (managementCustomerMedia.MediaType.ToLower().Trim() == "filename")
                {
                    customerMedia.FileName = managementCustomerMedia.MediaURL;
                }

                // mediaType stays empty unless the incoming type is "image", which maps to the
                // library type "File"; an empty value skips the whole media lookup.
                string mediaType = string.Empty;
                //For now hard coded
                if (managementCustomerMedia.MediaType.ToLower().Trim() == "image")
                {
                    mediaType = "File";
                }

                #region Media (cms) process
                if (!string.IsNullOrEmpty(mediaType))
                {
                    if (!string.IsNullOrEmpty(managementCustomerMedia.MediaURL)) //get file name from url
                    {
                        // Path.GetFileName keeps the text after the last separator, so
                        // "media/img/a.jpg" gives "a.jpg", while a URL that ends in a slash gives
                        // an empty name.
                        string fileName = Path.GetFileName(managementCustomerMedia.MediaURL);

                        if (string.IsNullOrEmpty(fileName))
                        {
                            success = false;
                            msgLog = msgLog + "<b style='color: red;'>" + "MediaName not found for MediaURL : " + managementCustomerMedia.MediaURL + "</b><br>";
                            logger.Info("MediaName not found for FileName : " + managementCustomerMedia.MediaURL);
                        }
                        else
                        {
                            // The match trims both names but is otherwise exact, and the library
                            // entry must also have the same media type.
                            MediaLibrary mediaLibrary = mediaLibrarysRepository.Query.Where(s => s.Name.Trim() == fileName.Trim() && s.MediaType == mediaType).FirstOrDefault();
                            if (mediaLibrary != null)
                            {
                                customerMedia.MediaId = mediaLibrary.Id;
                            }
                            else
                            {
                                success = false;
                                msgLog = msgLog + "<b style='color: red;'>" + "Media not found for FileName : " + fileName + "</b><br>";
                                logger.Info("Media not found for FileName : " + fileName);
                            }
                        }
                    }
                    else
                    {
                        success = false;
                        msgLog = msgLog + "<b style='color: red;'>" + "MediaURL is null : Product : " + managementCustomerMedia.ProductCode + "</b><br>";
                        logger.Info("MediaURL is null : Product : " + managementCustomerMedia.ProductCode);
                    }
                }
                #endregion
                // When any check has failed, nothing is added or saved, and bContinue stays false.
                if (success)
                {
                    customerMedia.DateTimeStamp = DateTime.Now;
                    if (saveResult.bAddedValue)
                    {
                        customerMediaRepository.Add(customerMedia);
                    }
                    customerMediaRepository.SaveChanges();
                }
                    
                saveResult.bContinue = success;
            }
            catch (Exception ex)
            {
                // Concatenating ex uses its ToString, so the full exception text, stack trace
                // included, goes into the HTML log.
                msgLog = msgLog + "<b style='color: red;'>" + "Failed to SaveCustomerMediaDetails : " + managementCustomerMedia.ProductCode + " " + ex + "</b><br>";
                logger.Info("Failed to SaveCustomerMediaDetails : " + managementCustomerMedia.ProductCode + " " + ex);
                success = false;
            }
            return saveResult;

        }
    }
}
