/*
 * Links media files to a product detail as ProductMedia rows, and resolves a base file name on
 * disk by trying a fixed list of extensions in order. Each save method skips a link that already
 * exists with the same name and media type. Otherwise it finds a MediaLibrary record and adds a
 * link numbered one past the current count for that product and type, saving at once. Missing
 * records and exceptions are not rethrown; they are written to the logger and appended as HTML
 * lines to the msgLog string passed by ref. MediaExists and DocumentMediaExists give the path of
 * the first extension found and also set the given MediaLibrary's Name to match it.
 */
using log4net;
using System;
using System.Linq;
using System.Web;

using NORDEMEX.eCommerce.CustomFields;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.Common;
using NORDEMEX.eCommerce.Utils;
using static NORDEMEX.eCommerce.Domain.Enums.ProductMediaTypes;
using NORDEMEX.eCommerce.Repositories;


namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    public partial class ProductSave : ManagementBase
    {
        /// <summary>
        /// Links one extra image to a product detail. The MediaLibrary record is looked up from the
        /// parent image's folder and the product's brand name, and the isBrandFolderExists flag is
        /// passed along with them.
        /// </summary>
        private void SaveProductMultipleImagesInformation(MediaLibrary parentProductImageMedia, CommonClasses.ManagementProductDetail productDetail,
                                                          string productDetailImageName, IProductMediaRepository productMediaRepository,
                                                          IMediaLibrarysRepository mediaLibrarysRepository, bool isBrandFolderExists, ref string msgLog)
        {
            // Any failure here, including one from the database, is caught below and only
            // reported. The caller keeps going with its remaining images.
            try
            {
                //If the product multiple image already exits then do not save that
                //for save images multiple images in product detail
                if (!productMediaRepository.Query.Any(x => x.ProductDetailId == productDetail.Id && x.MediaId > 0 && x.MediaLibrary != null && x.MediaLibrary.Name.ToLower().Trim().Replace(x.MediaLibrary.FileType, "") == productDetailImageName.ToLower().Trim() && x.ProductMediaType == (int)EnumProductMediaType.ProductImages))
                {
                    // A null result means no matching library record was found. That case goes to
                    // the else branch, which reports the failure and adds no link.
                    MediaLibrary alternateProductImageMedia = MediaLibraryExists(parentProductImageMedia.FolderPath, productDetailImageName, productDetail.Brand.BrandName, isBrandFolderExists, mediaLibrarysRepository);
                    if (alternateProductImageMedia != null)
                    {
                        ProductMedia savealternateImageLink = new ProductMedia();
                        savealternateImageLink.ProductDetailId = productDetail.Id;
                        savealternateImageLink.MediaId = alternateProductImageMedia.Id;
                        savealternateImageLink.MediaLibrary = alternateProductImageMedia;
                        savealternateImageLink.ProductMediaType = (int)EnumProductMediaType.ProductImages;
                        // The sequence number is the count of existing ProductImages links for
                        // this product plus one. For example, a product that already has 3 such
                        // links gets 4 for the new one.
                        savealternateImageLink.ProductMediasequence = productMediaRepository.Query.Where(x => x.ProductDetailId == productDetail.Id && x.ProductMediaType == (int)EnumProductMediaType.ProductImages).Count() + 1; ;
                        savealternateImageLink.DateTimeStamp = DateTime.Now;
                        productMediaRepository.Add(savealternateImageLink);
                        // Saving right after each Add commits every link on its own. The count for
                        // the next call on the same product then includes this row.
                        productMediaRepository.SaveChanges();
                    }
                    else
                    {
                        // Warning lines are built as HTML fragments, and msgLog grows with every
                        // failure.
                        msgLog = msgLog + "<b style='color: #b78a02;;'>Failed to save " + productDetailImageName + " image for product : ProductDetailCode : " + productDetail.ProductDetailCode.Trim() + "</b><br>";
                        logger.Error("Failed to save image " + productDetailImageName + " for product ProductDetailCode : " + productDetail.ProductDetailCode.Trim());
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception's full text is placed into both the HTML message and the log
                // entry.
                msgLog = msgLog + "<b style='color: #b78a02;;'>Failed to save image " + productDetailImageName + " for product : " + ex + "ProductDetailCode : " + productDetail.ProductDetailCode.Trim() + "</b><br>";
                logger.Error("Failed to save " + productDetailImageName + " image for product : " + ex + "ProductDetailCode : " + productDetail.ProductDetailCode.Trim());
            }

        }

        /// <summary>
        /// Links a non-image media file to a product detail under the given productMediaType.
        /// Duplicate checks and sequence numbers are scoped to that type, so one product can number
        /// its documents and other media separately.
        /// </summary>
        private void SaveProductNonImageMediaInformation(MediaLibrary parentDocumentImageMedia, CommonClasses.ManagementProductDetail productDetail,
                                                         string productDetailMediaName, IProductMediaRepository productMediaRepository,
                                                         IMediaLibrarysRepository mediaLibrarysRepository, EnumProductMediaType productMediaType, ref string msgLog)
        {
            try
            {
                // This looks in the parent document's own folder, not in the brand folder. Like
                // the image path, it leaves an existing link of the same name and type as it is.
                if (productMediaRepository.Query.Any(x => x.ProductDetailId == productDetail.Id && x.MediaId > 0 && x.MediaLibrary != null && x.MediaLibrary.Name.ToLower().Trim().Replace(x.MediaLibrary.FileType, "") == productDetailMediaName.ToLower().Trim() && x.ProductMediaType == (int)productMediaType))
                    return;
                // A record matches when its folder equals the parent's folder, compared trimmed
                // and case-insensitively, and its lowercased name, with FileType removed, equals
                // the trimmed lowercased media name. For example, Name "Spec.pdf" with FileType
                // ".pdf" becomes "spec", which matches a media name of "Spec ". Records with an
                // empty folder, file type or name are excluded.
                MediaLibrary alternateProductImageMedia = mediaLibrarysRepository.Query.Where(x => !string.IsNullOrEmpty(x.FolderPath)
                                                                 && x.FolderPath.Trim().ToLower() == parentDocumentImageMedia.FolderPath.ToLower().Trim()
                                                                 && !string.IsNullOrEmpty(x.FileType) && !string.IsNullOrEmpty(x.Name) && x.Name.ToLower().Trim().Replace(x.FileType, "") == productDetailMediaName.ToLower().Trim()).OrderByDescending(z=>z.FolderPath).FirstOrDefault();

                if (alternateProductImageMedia != null)
                {
                    ProductMedia savealternateImageLink = new ProductMedia();
                    savealternateImageLink.ProductDetailId = productDetail.Id;
                    savealternateImageLink.MediaId = alternateProductImageMedia.Id;
                    savealternateImageLink.MediaLibrary = alternateProductImageMedia;
                    savealternateImageLink.ProductMediaType = (int)productMediaType;
                    // As with images, the new link is numbered one past the count of links this
                    // product already has of the same media type.
                    savealternateImageLink.ProductMediasequence = productMediaRepository.Query.Where(x => x.ProductDetailId == productDetail.Id && x.ProductMediaType == (int)productMediaType).Count() + 1; ;
                    savealternateImageLink.DateTimeStamp = DateTime.Now;
                    productMediaRepository.Add(savealternateImageLink);
                    productMediaRepository.SaveChanges();
                }
                else
                {
                    // GetDescription supplies a readable label for the media type in both the HTML
                    // message and the log entry.
                    msgLog = msgLog + "<b style='color: #b78a02;;'>Failed to save product " + productDetailMediaName + " productMediaType : " + EnumExtension.GetDescription(productMediaType) + "  for product : ProductDetailCode  : " + productDetail.ProductDetailCode.Trim() + "</b><br>";
                    logger.Error("Failed to save " + productDetailMediaName + " productMediaType: " + EnumExtension.GetDescription(productMediaType) + " for product ProductDetailCode  : " + productDetail.ProductDetailCode.Trim());
                }

            }
            catch (Exception ex)
            {
                msgLog = msgLog + "<b style='color: #b78a02;;'>Failed to save " + productDetailMediaName + " productMediaType: " + EnumExtension.GetDescription(productMediaType) + " for product : " + ex + "ProductDetailCode  : " + productDetail.ProductDetailCode.Trim() + "</b><br>";
                logger.Error("Failed to save " + productDetailMediaName + " productMediaType: " + EnumExtension.GetDescription(productMediaType) + " for product : " + ex + "ProductDetailCode  : " + productDetail.ProductDetailCode.Trim());
            }

        }

        /// <summary>
        /// Probes productImagePath for ImageFileName with ".jpg" first and then ".png", so .jpg
        /// wins when both exist. A non-empty result from FileExists counts as found. On a hit,
        /// mediaLibrary.Name is changed as a side effect.
        /// </summary>
        private static string MediaExists(string productImagePath, string ImagePath, string ImageFileName, MediaLibrary mediaLibrary)
        {
            if (!string.IsNullOrEmpty(FileExists(productImagePath, ImageFileName.Trim() + ".jpg")))
            {
                // The path is built by joining with a backslash. For example, folder "Images" and
                // name " A1 " give "Images\A1.jpg", and Name becomes "A1.jpg".
                ImagePath = productImagePath + "\\" + ImageFileName.Trim() + ".jpg";
                mediaLibrary.Name = ImageFileName.Trim() + ".jpg";
            }
            else if (!string.IsNullOrEmpty(FileExists(productImagePath, ImageFileName.Trim() + ".png")))
            {
                ImagePath = productImagePath + "\\" + ImageFileName.Trim() + ".png";
                mediaLibrary.Name = ImageFileName.Trim() + ".png";
            }
            // If neither extension is found, the ImagePath passed in comes back unchanged and
            // mediaLibrary.Name is left untouched. Callers can compare the result with what they
            // passed to tell whether a file was found.
            return ImagePath;
        }

        /// <summary>
        /// Probes for the document in the order .pdf, .txt, .docx, .xlsx, .ies and stops at the
        /// first one found. That file sets both the returned path and mediaLibrary.Name.
        /// </summary>
        private static string DocumentMediaExists(string productDocumentPath, string DocumentPath, string DocFileName, MediaLibrary mediaLibrary)
        {
            if (!string.IsNullOrEmpty(FileExists(productDocumentPath, DocFileName.Trim() + ".pdf")))
            {
                DocumentPath = productDocumentPath + "\\" + DocFileName.Trim() + ".pdf";
                mediaLibrary.Name = DocFileName.Trim() + ".pdf";
            }
            else if (!string.IsNullOrEmpty(FileExists(productDocumentPath, DocFileName.Trim() + ".txt")))
            {
                DocumentPath = productDocumentPath + "\\" + DocFileName.Trim() + ".txt";
                mediaLibrary.Name = DocFileName.Trim() + ".txt";
            }
            else if (!string.IsNullOrEmpty(FileExists(productDocumentPath, DocFileName.Trim() + ".docx")))
            {
                DocumentPath = productDocumentPath + "\\" + DocFileName.Trim() + ".docx";
                mediaLibrary.Name = DocFileName.Trim() + ".docx";
            }
            else if (!string.IsNullOrEmpty(FileExists(productDocumentPath, DocFileName.Trim() + ".xlsx")))
            {
                DocumentPath = productDocumentPath + "\\" + DocFileName.Trim() + ".xlsx";
                mediaLibrary.Name = DocFileName.Trim() + ".xlsx";
            }
            else if (!string.IsNullOrEmpty(FileExists(productDocumentPath, DocFileName.Trim() + ".ies")))
            {
                DocumentPath = productDocumentPath + "\\" + DocFileName.Trim() + ".ies";
                mediaLibrary.Name = DocFileName.Trim() + ".ies";
            }

            // When no extension matches, the DocumentPath argument is returned as given and the
            // MediaLibrary name is not changed.
            return DocumentPath;
        }

    }
}
