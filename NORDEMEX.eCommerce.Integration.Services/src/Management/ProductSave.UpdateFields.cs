/*
 * Copies fields from an incoming management product record onto a stored ProductDetail entity, and
 * provides two small file helpers in the same partial ProductSave class.
 * FillManagementProductToProductUpdate changes the product passed in and returns a bool. When any
 * step throws, it adds an HTML line to the caller's msgLog and writes an error-log entry.
 * FileExists looks up a file name in one directory without recursion. GetFileSize turns a byte
 * count given as text into a short human-readable size. The three methods share no state with each
 * other.
 */
using System;
using NORDEMEX.eCommerce.Domain.Entities;
using CommonClasses = NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using System.IO;
using NORDEMEXSap = NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
using SageApi = NORDEMEX.eCommerce.Integration.Services.Sagev1000;
using DBtype = NORDEMEX.eCommerce.Domain.Entities;
using System.Net.Mail;
using System.Security.Cryptography.X509Certificates;
using NORDEMEX.eCommerce.Repositories;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using log4net;
using System.Data.Common;


namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    public partial class ProductSave:ManagementBase
    {
        /// <summary>
        /// Returns true only when every assignment ran without throwing. On an exception the
        /// product can be left partly updated, because fields set before the failure are not rolled
        /// back.
        /// </summary>
        public bool FillManagementProductToProductUpdate(ProductDetail product, CommonClasses.ManagementProductDetail managementproduct, ERPCredentials erpCredentials, ref string msgLog)
        {
            bool result = false;
            try
            {
                // Text fields guarded by IsNullOrEmpty keep their stored value when the source is
                // null or empty, so a blank incoming value never wipes existing data. Non-empty
                // values are trimmed before they are copied.
                if (!string.IsNullOrEmpty(managementproduct.ProductDetailCode))
                    product.ProductDetailCode = managementproduct.ProductDetailCode.Trim();
                if (!string.IsNullOrEmpty(managementproduct.ProductDetailName))
                    product.ProductDetailName = managementproduct.ProductDetailName.Trim();
                if (!string.IsNullOrEmpty(managementproduct.ProductDetailDescription))
                    product.ProductDetailDescription = managementproduct.ProductDetailDescription.Trim();
                if (!string.IsNullOrEmpty(managementproduct.ProductDetailDescription2))
                    product.ProductDetailDescription2 = managementproduct.ProductDetailDescription2.Trim();
                if (!string.IsNullOrEmpty(managementproduct.ProductDetailSKUCode))
                    product.ProductDetailSKUCode = managementproduct.ProductDetailSKUCode.Trim();
                if (!string.IsNullOrEmpty(managementproduct.ProductDetailHyperLink))
                    product.ProductDetailHyperLink = managementproduct.ProductDetailHyperLink.Trim();
                // The tax code is copied only when it is positive, so 0 or a negative id leaves
                // the current lookup id in place.
                if (managementproduct.ProductDetailTaxCodeLookupId > 0)
                    product.ProductDetailTaxCodeLookupId = managementproduct.ProductDetailTaxCodeLookupId;
                product.ProductType = managementproduct.ProductType;
                if (!string.IsNullOrEmpty(managementproduct.ProductDetailAvailableForSaleFlag))
                    product.ProductDetailAvailableForSaleFlag =
                        managementproduct.ProductDetailAvailableForSaleFlag.Trim();
                if (!string.IsNullOrEmpty(managementproduct.ProductDetailGenericDefaultFlag))
                    product.ProductDetailGenericDefaultFlag = managementproduct.ProductDetailGenericDefaultFlag;
                if (!string.IsNullOrEmpty(managementproduct.ProductDetailActiveFlag))
                    product.ProductDetailActiveFlag = managementproduct.ProductDetailActiveFlag;
                // Unlike the other flags, Discontinued never keeps its old value: an empty source
                // value resets it to N.
                if (!string.IsNullOrEmpty(managementproduct.Discontinued))
                    product.Discontinued = managementproduct.Discontinued;
                else
                    product.Discontinued = "N";
                if (!string.IsNullOrEmpty(managementproduct.ProductDetailBOExistsFlag))
                    product.ProductDetailBOExistsFlag = managementproduct.ProductDetailBOExistsFlag;
                // From here on most fields are copied with no guard, so a null or default value in
                // the source overwrites the stored one.
                product.DateTimeStamp = DateTime.Now;
                product.DvpId = managementproduct.Id;
                product.Colour = managementproduct.Colour;
                product.Size = managementproduct.Size;
                product.Configuration = managementproduct.Configuration;
                product.SizeGrouping = managementproduct.SizeGrouping;
                product.Style = managementproduct.Style;
                product.Brand = managementproduct.Brand;
                product.BrandId = managementproduct.BrandId;
                product.Height = managementproduct.Height;
                product.HeightUnit = managementproduct.HeightUnit;
                product.CaseSize = managementproduct.CaseSize;
                product.Length = managementproduct.Length;
                product.LengthUnit = managementproduct.LengthUnit;
                product.ProductBOId = managementproduct.ProductBOId;
                product.ProductType = managementproduct.ProductType;
                if (managementproduct.ProductDetailTaxCodeLookupId > 0)
                    product.ProductDetailTaxCodeLookupId = managementproduct.ProductDetailTaxCodeLookupId;
                product.Volume = managementproduct.Volume;
                product.VolumeUnit = managementproduct.VolumeUnit;
                product.Weight = managementproduct.Weight;
                product.WeightUnit = managementproduct.WeightUnit;
                product.Width = managementproduct.Width;
                product.WidthUnit = managementproduct.WidthUnit;
                product.ProductGeneric = managementproduct.ProductGeneric;
                product.ProductGenericId = managementproduct.ProductGenericId;
                product.TextField1 = managementproduct.TextField1;
                product.TextField2 = managementproduct.TextField2;
                product.TextField3 = managementproduct.TextField3;
                product.TextField4 = managementproduct.TextField4;
                product.GtinNumber = managementproduct.GtinNumber;
                // BuildId is filled only when the back-office system id starts with sage in any
                // casing, for example SageX. A BOSystemId shorter than four characters, or null,
                // makes this line throw, and the catch below turns that into a false result.
                if (erpCredentials.BOSystemId.ToLower().Substring(0, 4) == "sage")
                {
                    product.BuildId = managementproduct.Config;
                }
                product.PackagingId = managementproduct.PackagingId;
                product.AltImage = managementproduct.AltImage;
                if (!string.IsNullOrEmpty(managementproduct.ProductDetailStockAvailableFlag))
                    product.ProductDetailStockAvailableFlag = managementproduct.ProductDetailStockAvailableFlag;
                result = true;
            }
            catch (Exception exc)
            {
                // The text is appended rather than replacing msgLog, so one log string can collect
                // failures for many products.
                msgLog = msgLog + "<b style='color: red;'>" + "Failed to FillManagementUserToUserUpdate. " +  exc + " ProductDetailCode : " + product.ProductDetailCode.Trim() + "</b><br>" ;
                logger.Error("Failed to FillManagementUserToUserUpdate. " + exc + " ProductDetailCode : " + product.ProductDetailCode.Trim());
            }
            return result;
        }


        /// <summary>
        /// Returns the full path of the first file in pathCheck whose name matches the file-name
        /// part of file. It returns an empty string when the directory does not exist or nothing
        /// matches, and throws when pathCheck is empty. Only the top directory is searched, and the
        /// name is used as a search pattern, so wildcard characters in it widen the match.
        /// </summary>
        private static string FileExists(string pathCheck, string file)
        {
            string result = string.Empty;
            string filename = Path.GetFileName(file);
            if (string.IsNullOrEmpty(pathCheck))
            {
                throw new ArgumentException("The file must include a full path", file);
            }
            if (!Directory.Exists(pathCheck)) return result;
            string[] files = Directory.GetFiles(pathCheck, filename, SearchOption.TopDirectoryOnly);
            if (files != null && files.Length > 0)
            {
                result = files[0];
            }
            return result;
        }
        /// <summary>
        /// Text that does not parse as an int counts as 0, which gives 0 B.
        /// </summary>
        public string GetFileSize(string contentLength)
        {
            String[] sizes = { "B", "KB", "MB", "GB" };
            int iContentLength = 0;
            int.TryParse(contentLength, out iContentLength);
            Decimal len = new Decimal(iContentLength);
            int order = 0;
            // Divides by 1024 once per step, up to GB. For example, 1500000 becomes 1464.84375 at
            // order 1 (KB), then about 1.4305 at order 2 (MB).
            while (len >= 1024 && ++order < sizes.Length)
            {
                len = len / 1024;
            }
            // Scaling by 100 and casting to int truncates to two decimals rather than rounding. So
            // 1.4305 becomes 143, then 1.43, and is shown as 1.43 MB.
            Decimal d = new Decimal(Math.Pow(10, 2));
            int i = (int)(d * len);

            len = (Decimal)i / d;
            // Adjust the format string to your preferences. For example "{0:0.#}{1}" would
            // show a single decimal place, and no space.
            String result = string.Format("{0} {1}", len, sizes[order]);
            return result;
        }
    }
}
