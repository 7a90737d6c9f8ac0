/*
 * Links a product to its specification document and its main image in the media library, matching
 * the file names from the product row against media records and files on disk. Both save methods
 * work the same way. An existing link is re-pointed to a library entry found by
 * MediaLibraryExists, or only has its timestamps refreshed. Without a link, the file is searched
 * in the brand subfolder and then the parent folder, brand-folder and file records are created
 * only when the configured database role is master, and a sequence-1 link is written. Errors are
 * caught per product, appended to msgLog as HTML and logged.
 */
using log4net;
using NORDEMEX.Common;
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.CustomFields;
using NORDEMEX.eCommerce.Domain;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Utils;
using RestSharp;
using RestSharp.Authenticators;
using RestSharp.Extensions;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Web.Security;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    public partial class ProductSave : ManagementBase
    {
        /// <summary>
        /// Save the product's documents information like brand wise path, folder id, media id
        /// </summary>
        /// <param name="parentProductDocumentMedia"></param>
        /// <param name="productDetail"></param>
        /// <param name="productMediaRepository"></param>
        /// <param name="mediaLibrarysRepository"></param>
        /// <param name="productDetailRepository"></param>
        /// <param name="systemConfigurationRepository"></param>
        /// <param name="productImagePath"></param>
        /// <param name="msgLog"></param>
        /// <param name="isBrandFolderExists"></param>
        /// <param name="importExcel"></param>
        private void SaveProductDocumentsInformation(MediaLibrary parentProductDocumentMedia, CommonClasses.ManagementProductDetail productDetail, IProductMediaRepository productMediaRepository, IMediaLibrarysRepository mediaLibrarysRepository, IProductDetailRepository productDetailRepository, ISystemConfigurationRepository systemConfigurationRepository, string productImagePath, ref string msgLog, bool isBrandFolderExists, bool importExcel)
        {
            // Any exception below is caught at the end and reported, so the caller can go on to
            // its next product. The incoming productImagePath is overwritten first with the
            // Product_Document folder under the system physical path, so the value the caller
            // passes is not used here.
            try
            {
                //******* Getting product document file path -- start ************
                productImagePath = System.IO.Path.Combine(GetSystemPhysicalPath(systemConfigurationRepository), "All_Media", "Product_Document");
                //******* Getting product document folder path -- end************

                // if there is no document for the product then return the process from here
                if (string.IsNullOrEmpty(productDetail.ItemSpecFile)) return;

                //***** check if product document media exists / is different --- Start *************
                ProductMedia productDocument = productMediaRepository.Query.Where(m => m.ProductDetail.Id == productDetail.Id && m.ProductMediaType == (int)ProductDetailSection.ProductDocuments).OrderBy(x => x.ProductMediasequence).FirstOrDefault();
                // An existing document link means the product was linked before. Only the
                // lowest-sequence link is examined and possibly re-pointed; it is never deleted on
                // this branch.
                if (productDocument != null)
                {
                    // The link may have no media record loaded; then nothing at all is changed for
                    // this product.
                    MediaLibrary m = productDocument.MediaLibrary;
                    if (m != null)
                    {
                        // The stored name has its FileType removed and is compared with the spec
                        // file name. Example: Name "spec-a.pdf" with FileType ".pdf" becomes
                        // "spec-a", which equals ItemSpecFile "Spec-A " after trimming and
                        // lowering, so the else branch runs. An empty FileType also falls to the
                        // else branch, so such a record is treated as unchanged.
                        if (!string.IsNullOrEmpty(productDocument.MediaLibrary.FileType) && m.Name.Trim().ToLower().Replace(m.FileType, "") != productDetail.ItemSpecFile.Trim().ToLower())
                        {
                            //******* Check if another file image exists for the product --- Start **********
                            MediaLibrary mediaLibrary = MediaLibraryExists(parentProductDocumentMedia.FolderPath, productDetail.ItemSpecFile, productDetail.Brand != null ? productDetail.Brand.BrandName : null, isBrandFolderExists && productDetail.Brand != null, mediaLibrarysRepository);
                            // If no library entry carries the new name, the old link stays as it
                            // is and nothing is logged.
                            if (mediaLibrary != null)
                            {
                                //***** Update media library DateTimeStamp -- Start ************
                                productDocument.MediaId = mediaLibrary.Id;
                                // Re-pointing the existing link keeps its sequence instead of
                                // creating a second document link.
                                productDocument.DateTimeStamp = DateTime.Now;
                                // The link and the library entry are saved by separate
                                // repositories. A failure in the second save leaves the first
                                // already committed.
                                productMediaRepository.SaveChanges();
                                //***** Update media library DateTimeStamp -- End ************



                                //***** Update media library ModifiedTime -- Start ************
                                mediaLibrary.ModifiedTime = DateTime.Now;
                                // Touching ModifiedTime marks the reused library file as current
                                // for this import.
                                mediaLibrarysRepository.SaveChanges();
                                //***** Update media library ModifiedTime -- End ************
                            }
                            //******* Check if another file image exists for the product --- End **********
                        }
                        else
                        {
                            //***** Update media library ModifiedTime -- Start ************
                            m.ModifiedTime = DateTime.Now;
                            // The file name is unchanged, so only the linked record's ModifiedTime
                            // is refreshed.
                            mediaLibrarysRepository.SaveChanges();
                            //***** Update media library ModifiedTime -- End ************

                        }
                    }
                }
                else
                {
                    //***** check if media exists / is different --- End *************
                    string filePath = "";
                    // The name searched on disk. ItemSpecFile is known to be non-empty at this
                    // point, so the spec file name is what is used.
                    string productDocumentCode = "";
                    // A value of 0 means no media record was found or created. In that case the
                    // final step writes no link.
                    int productMediaid = 0;

                    // This record is only added to the repository on the master path when no
                    // matching record exists. Its Name is not assigned in this method, yet the
                    // queries below match on it, so they rely on what DocumentMediaExists puts
                    // into this object.
                    MediaLibrary mediaLibrary = new MediaLibrary();

                    // These defaults describe a file directly under the parent document folder.
                    // The brand branch overrides FolderPath, and the fallback restores it.
                    mediaLibrary.FolderPath = parentProductDocumentMedia.FolderPath;
                    mediaLibrary.ParentMediaId = parentProductDocumentMedia.Id;
                    mediaLibrary.MediaType = "File";
                    mediaLibrary.IsSystemFolder = false;

                    //Product image title will be set using product image code.
                    if (!string.IsNullOrEmpty(productDetail.ItemSpecFile))
                        productDocumentCode = productDetail.ItemSpecFile;
                    else
                        productDocumentCode = productDetail.ProductDetailCode;

                    //Product Image will b saved in brand folder, if brand folder exists.
                    if (isBrandFolderExists == true
                        && productDetail.Brand != null
                        && !string.IsNullOrEmpty(productDetail.Brand.BrandName)
                        && productDetail.Brand.BrandName.ToUpper() != "NOBRAND")
                    {
                        // No separator is added before the brand, so the parent's FolderPath is
                        // expected to end in "/". Example: "/All_Media/Product_Document/" plus
                        // "Acme" gives "/All_Media/Product_Document/Acme/", the same form
                        // MediaLibraryExists builds.
                        mediaLibrary.FolderPath = parentProductDocumentMedia.FolderPath +
                                                    productDetail.Brand.BrandName.Trim() + "/";
                        // The disk path is joined with a backslash, while the library FolderPath
                        // uses forward slashes. The two paths are kept separately.
                        filePath = DocumentMediaExists(productImagePath + "\\" + productDetail.Brand.BrandName.Trim(),
                                                filePath,
                                                productDocumentCode,
                                                mediaLibrary
                                           );
                    }


                    // This runs when the brand rules did not apply, or when the file was not found
                    // in the brand folder on disk. FolderPath is reset so the record does not
                    // claim the brand folder.
                    if (string.IsNullOrEmpty(filePath))
                    {
                        mediaLibrary.FolderPath = parentProductDocumentMedia.FolderPath;
                        filePath = DocumentMediaExists(productImagePath,
                                                filePath,
                                                productDocumentCode,
                                                mediaLibrary
                                            );
                    }


                    // The file is on disk in neither folder, so the product is left without a
                    // document and nothing is logged.
                    if (string.IsNullOrEmpty(filePath))
                    {
                        return;
                    }

                    //Save Image data in media library

                    // Check if it is master/slave
                    bool isMaster = false;
                    // Only a database configured as master creates library records. Other roles
                    // can only link to records that already exist.
                    if (!string.IsNullOrEmpty(GetMediaLibrarySlaveDB(systemConfigurationRepository).SlaveDBType) && GetMediaLibrarySlaveDB(systemConfigurationRepository).SlaveDBType.ToLower() == "master")
                        isMaster = true;


                    // The paths differ only when the file was found in the brand folder. The brand
                    // branch set FolderPath there and the fallback did not reset it.
                    if (parentProductDocumentMedia.FolderPath != mediaLibrary.FolderPath)
                    {
                        // Looks for the brand folder record directly under the parent document
                        // folder, matching it by name.
                        MediaLibrary manufacturerMedia = mediaLibrarysRepository.Query.Where(o => o.Name.ToLower().Trim() == productDetail.Brand.BrandName.Trim() && o.ParentMediaId == parentProductDocumentMedia.Id).FirstOrDefault();

                        if (manufacturerMedia == null)
                        {
                            // A non-master database cannot create the missing brand folder, so the
                            // product is left unlinked.
                            if (!isMaster)
                                return;

                            manufacturerMedia = new MediaLibrary();
                            manufacturerMedia.MediaType = "Folder";
                            manufacturerMedia.FileType = "Folder";
                            manufacturerMedia.Name = productDetail.Brand.BrandName.Trim();
                            // A folder record's FolderPath is the brand path itself, ending with
                            // the brand name and "/".
                            manufacturerMedia.FolderPath = mediaLibrary.FolderPath;
                            manufacturerMedia.IsSystemFolder = false;
                            manufacturerMedia.CreatedTime = DateTime.Now;
                            manufacturerMedia.ModifiedTime = DateTime.Now;
                            manufacturerMedia.ParentMediaId = parentProductDocumentMedia.Id;
                            mediaLibrarysRepository.Add(manufacturerMedia);
                            // Saving here gives the new folder its Id, which the next step copies
                            // into the file record as its parent.
                            mediaLibrarysRepository.SaveChanges();
                        }
                        // The file record becomes a child of the brand folder instead of the
                        // parent document folder.
                        mediaLibrary.ParentMediaId = manufacturerMedia.Id;
                    }

                    if (isMaster)
                    {

                        // An existing record with the same name, type, folder and parent is reused
                        // instead of adding a duplicate.
                        MediaLibrary productMedia = mediaLibrarysRepository.Query.Where(s => s.Name.ToLower() == mediaLibrary.Name.ToLower() && s.MediaType == mediaLibrary.MediaType && s.FolderPath == mediaLibrary.FolderPath && s.ParentMediaId == mediaLibrary.ParentMediaId).FirstOrDefault();

                        String imageExtension = Path.GetExtension(filePath);


                        // FileInfo reads size and extension from the disk file that was found, not
                        // from the file name in the product row.
                        FileInfo myFile = new FileInfo(filePath);

                        mediaLibrary.CreatedTime = DateTime.Now;
                        mediaLibrary.ModifiedTime = DateTime.Now;

                        //Convert file size in KiloBytes.
                        mediaLibrary.FileSize = GetFileSize(myFile.Length.ToString());
                        // Alt, title and caption all take the record name. The image method uses
                        // the product name for alt instead.
                        mediaLibrary.FileAlt = mediaLibrary.Name;
                        mediaLibrary.FileTitle = mediaLibrary.Name;
                        mediaLibrary.FileCaption = mediaLibrary.Name;
                        // Extension includes the dot, for example ".pdf". This is the FileType
                        // that later name comparisons strip from Name.
                        mediaLibrary.FileType = myFile.Extension;

                        if (productMedia == null)
                        {
                            // The record is added and saved before its Id is read, so
                            // productMediaid holds the generated key.
                            mediaLibrarysRepository.Add(mediaLibrary);
                            mediaLibrarysRepository.SaveChanges();
                            productMediaid = mediaLibrary.Id;
                        }
                        else
                        {
                            // The existing record's Id is used. The values filled in above go only
                            // to records added in the other branch.
                            productMediaid = productMedia.Id;
                            mediaLibrarysRepository.SaveChanges();
                        }
                    }
                    else
                    {
                        // Unlike the master lookup, this one ignores ParentMediaId and matches
                        // only on name, type and folder path.
                        MediaLibrary productMedia = mediaLibrarysRepository.Query.Where(s => s.Name.ToLower() == mediaLibrary.Name.ToLower() && s.MediaType == mediaLibrary.MediaType && s.FolderPath == mediaLibrary.FolderPath).FirstOrDefault();
                        if (productMedia != null)
                            productMediaid = productMedia.Id;
                    }

                    // Without a media id there is nothing to link, and the method ends here.
                    if (productMediaid > 0)
                    {
                        //Delete existing product image.
                        productDocument = productMediaRepository.Query.Where(p => p.ProductDetailId == productDetail.Id && p.ProductMediaType == (int)ProductDetailSection.ProductDocuments).FirstOrDefault();
                        // Only the first document link returned, in no set order, is checked and
                        // replaced here.
                        if (productDocument != null)
                        {
                            // The product already points at this record, so no delete and re-add
                            // is done.
                            if (productDocument.MediaId == productMediaid)
                                return;
                            // The old link is deleted and saved before the new one is added, so at
                            // most this one link is replaced.
                            productMediaRepository.Delete(productDocument);
                            productMediaRepository.SaveChanges();
                        }


                        
                        //Add new product image.
                        productDocument = new ProductMedia();
                        productDocument.ProductDetailId = productDetail.Id;
                        productDocument.MediaId = productMediaid;
                        productDocument.ProductMediaType = (int)ProductDetailSection.ProductDocuments;
                        // Sequence 1 makes this link the one that the OrderBy at the top picks on
                        // the next run.
                        productDocument.ProductMediasequence = 1;
                        productDocument.DateTimeStamp = DateTime.Now;
                        productMediaRepository.Add(productDocument);
                        productMediaRepository.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                // msgLog builds up an HTML report across products. The whole exception text,
                // including its stack trace, is embedded in it.
                msgLog = msgLog + "<b style='color: #b78a02;;'>Failed to save document for product : " + productDetail.ProductDetailCode.Trim() + " : " + ex + "</b><br>";
                // The same failure also goes to the log4net logger without the HTML markup.
                logger.Error("Failed to save document for product : " + productDetail.ProductDetailCode.Trim() + " : " + ex);
            }
        }

        /// <summary>
        /// Save the product's image information like brand wise path, folder id, media id
        /// </summary>
        /// <param name="parentProductImageMedia"></param>
        /// <param name="productDetail"></param>
        /// <param name="productMediaRepository"></param>
        /// <param name="mediaLibrarysRepository"></param>
        /// <param name="productDetailRepository"></param>
        /// <param name="systemConfigurationRepository"></param>
        /// <param name="productImagePath"></param>
        /// <param name="msgLog"></param>
        /// <param name="isBrandFolderExists"></param>
        /// <param name="importExcel"></param>
        private void SaveProductImagesInformation(MediaLibrary parentProductImageMedia, CommonClasses.ManagementProductDetail productDetail, IProductMediaRepository productMediaRepository, IMediaLibrarysRepository mediaLibrarysRepository, IProductDetailRepository productDetailRepository, ISystemConfigurationRepository systemConfigurationRepository, string productImagePath, ref string msgLog, bool isBrandFolderExists, bool importExcel)
        {
            // Same per-product error handling as for documents: failures are reported in the catch
            // block at the end.
            try
            {
                // The tracked product entity is loaded so that DefaultMediaId can be updated
                // alongside the links.
                ProductDetail product = productDetailRepository.Query.Where(s => s.Id == productDetail.Id).FirstOrDefault();

                // On Excel import, every media link of this product is removed, documents
                // included, and the default image is cleared. The branch below then always finds
                // no link and builds a fresh one.
                if (importExcel)
                {
                    //Deleye existing image information of product, If it is product import
                    productMediaRepository.Query.Where(m => m.ProductDetail.Id == productDetail.Id).ToList().ForEach(productMediaRepository.Delete);
                    // The deletions are saved before DefaultMediaId is cleared, and both are
                    // committed before the image name is checked. A row with no image therefore
                    // ends up with no images after import.
                    productMediaRepository.SaveChanges();
                    // Without a product entity there is no default image to clear.
                    if (product != null)
                    {
                        product.DefaultMediaId = null;
                        productDetailRepository.SaveChanges();
                    }
                }


                //***** Check if image is a valid product image ---  Start *************
                if (string.IsNullOrEmpty(productDetail.AltImage))
                    return;
                //***** Check if image is a valid product image ---  End *************



                //***** Check if product image exists / is different --- Start *************
                ProductMedia productMedias = productMediaRepository.Query.Where(m => m.ProductDetail.Id == productDetail.Id && m.ProductMediaType == (int)ProductDetailSection.Images)
                        .OrderBy(x => x.ProductMediasequence).FirstOrDefault();
                // An existing image link is re-pointed or refreshed here, never deleted, just as
                // for documents.
                if (productMedias != null)
                {
                    // A link without a loaded media record leaves the product unchanged.
                    MediaLibrary m = productMedias.MediaLibrary;
                    if (m != null)
                    {
                        // Name minus FileType is compared with AltImage. Example: "ab12.jpg" with
                        // ".jpg" becomes "ab12", which matches "AB12". A differing name triggers a
                        // lookup of another library entry, and an empty FileType counts as
                        // unchanged.
                        if (!string.IsNullOrEmpty(productMedias.MediaLibrary.FileType) && m.Name.Trim().ToLower().Replace(m.FileType, "") != productDetail.AltImage.Trim().ToLower())
                        {
                            //******* Check if another product image exists for the product --- Start **********
                            //******* Check if product image exists either as unknown or at its brand specific folder. --- Start ************
                            MediaLibrary mediaLibrary = MediaLibraryExists(parentProductImageMedia.FolderPath, productDetail.AltImage, productDetail.Brand != null ? productDetail.Brand.BrandName : null, isBrandFolderExists && productDetail.Brand != null, mediaLibrarysRepository);
                            // No entry with the new name means the old image stays linked and
                            // DefaultMediaId is left untouched.
                            if (mediaLibrary != null)
                            {
                                //***** Update media library DateTimeStamp -- Start ************
                                productMedias.MediaId = mediaLibrary.Id;
                                // The existing link is re-pointed, keeping its sequence.
                                productMedias.DateTimeStamp = DateTime.Now;
                                // The link is saved before the product's default image is changed.
                                // A failure between the two saves leaves them pointing at
                                // different records.
                                productMediaRepository.SaveChanges();

                                // DefaultMediaId holds the media library id, not the ProductMedia
                                // id, so it follows the re-pointed record.
                                if (product != null)
                                {
                                    product.DefaultMediaId = mediaLibrary.Id;
                                    productDetailRepository.SaveChanges();
                                }
                                //***** Update media library DateTimeStamp -- End ************


                                mediaLibrary.FileAlt = productDetail.ProductName;

                                //***** Update media library ModifiedTime -- Start ************
                                mediaLibrary.ModifiedTime = DateTime.Now;
                                // FileAlt and ModifiedTime are saved together on the re-used
                                // library entry.
                                mediaLibrarysRepository.SaveChanges();
                                //***** Update media library ModifiedTime -- End ************
                            }
                            //******* Check if product image exists either as unknown or at its brand specific folder. --- End ************
                        }
                        else
                        {
                            //***** Update media library fileAlt ************
                            m.FileAlt = productDetail.ProductName;

                            //***** Update media library ModifiedTime -- Start ************
                            m.ModifiedTime = DateTime.Now;
                            // Even when the file name is unchanged, the alt text follows the
                            // current product name.
                            mediaLibrarysRepository.SaveChanges();
                            //***** Update media library ModifiedTime -- End ************

                        }
                    }
                }
                else
                {
                    //***** check if product image exists / is different --- End *************
                    int productMediaid = 0;
                    // The disk path of the found image. It stays empty if the file exists in
                    // neither folder.
                    string filePath = "";
                    // The name searched on disk. AltImage was checked as non-empty above, so it is
                    // what is used.
                    string productImageCode = "";

                    // As with documents, Name is not assigned in this method, and the lookups
                    // below read whatever MediaExists leaves in this object.
                    MediaLibrary mediaLibrary = new MediaLibrary();
                    mediaLibrary.FolderPath = parentProductImageMedia.FolderPath;
                    mediaLibrary.ParentMediaId = parentProductImageMedia.Id;
                    mediaLibrary.MediaType = "File";
                    mediaLibrary.IsSystemFolder = false;

                    //Product image title will be set using product image code.
                    if (!string.IsNullOrEmpty(productDetail.AltImage))
                        productImageCode = productDetail.AltImage;
                    else
                        productImageCode = productDetail.ProductDetailCode;

                    //Product Image will b saved in brand folder, if brand folder exists.
                    if (isBrandFolderExists == true
                        && productDetail.Brand != null
                        && !string.IsNullOrEmpty(productDetail.Brand.BrandName)
                        && productDetail.Brand.BrandName.ToUpper() != "NOBRAND")
                    {
                        // Forms the brand library path. The parent FolderPath is expected to end
                        // in "/" so that it matches the form MediaLibraryExists compares against.
                        mediaLibrary.FolderPath = parentProductImageMedia.FolderPath +
                                                    productDetail.Brand.BrandName.Trim() + "/";
                        // Same two-step disk search as for documents, but using MediaExists for
                        // image files.
                        filePath = MediaExists(productImagePath + "\\" + productDetail.Brand.BrandName.Trim(),
                                                filePath,
                                                productImageCode,
                                                mediaLibrary
                                           );
                    }


                    // This is the fallback to the parent image folder when the brand rules fail or
                    // the file is missing from the brand folder.
                    if (string.IsNullOrEmpty(filePath))
                    {
                        mediaLibrary.FolderPath = parentProductImageMedia.FolderPath;
                        filePath = MediaExists(productImagePath,
                                                filePath,
                                                productImageCode,
                                                mediaLibrary
                                            );
                    }


                    // The image is in neither folder, so the product keeps no image and has no
                    // default image; nothing is logged.
                    if (string.IsNullOrEmpty(filePath))
                    {
                        return;
                    }

                    //Save Image data in media library

                    bool isMaster = false;
                    // The configured database role decides whether new folder and file records may
                    // be created.
                    if (!string.IsNullOrEmpty(GetMediaLibrarySlaveDB(systemConfigurationRepository).SlaveDBType) && GetMediaLibrarySlaveDB(systemConfigurationRepository).SlaveDBType.ToLower() == "master")
                        isMaster = true;

                    // A different path means the image came from the brand folder and needs a
                    // brand folder record as its parent.
                    if (parentProductImageMedia.FolderPath != mediaLibrary.FolderPath)
                    {
                        MediaLibrary manufacturerMedia = mediaLibrarysRepository.Query.Where(o => o.Name.ToLower().Trim() == productDetail.Brand.BrandName.Trim() && o.ParentMediaId == parentProductImageMedia.Id).FirstOrDefault();
                        // Without an existing brand folder, only a master database goes on to
                        // create one.
                        if (manufacturerMedia == null)
                        {
                            // A non-master database stops here, leaving the product without an
                            // image link.
                            if (!isMaster)
                                return;

                            manufacturerMedia = new MediaLibrary();
                            manufacturerMedia.MediaType = "Folder";
                            manufacturerMedia.FileType = "Folder";
                            // The folder name is the trimmed brand name, and FolderPath is the
                            // brand path itself.
                            manufacturerMedia.Name = productDetail.Brand.BrandName.Trim();
                            manufacturerMedia.FolderPath = mediaLibrary.FolderPath;
                            manufacturerMedia.IsSystemFolder = false;
                            manufacturerMedia.CreatedTime = DateTime.Now;
                            manufacturerMedia.ModifiedTime = DateTime.Now;
                            manufacturerMedia.ParentMediaId = parentProductImageMedia.Id;
                            mediaLibrarysRepository.Add(manufacturerMedia);
                            // Saving assigns the folder its Id before the file record takes it as
                            // its parent.
                            mediaLibrarysRepository.SaveChanges();
                        }
                        // The new image record sits under the brand folder.
                        mediaLibrary.ParentMediaId = manufacturerMedia.Id;
                    }

                    if (isMaster)
                    {

                        // Reuses a record with the same name, type, folder and parent instead of
                        // adding a duplicate.
                        MediaLibrary productMedia = mediaLibrarysRepository.Query.Where(s => s.Name.ToLower() == mediaLibrary.Name.ToLower() && s.MediaType == mediaLibrary.MediaType && s.FolderPath == mediaLibrary.FolderPath && s.ParentMediaId == mediaLibrary.ParentMediaId).FirstOrDefault();

                        String imageExtension = Path.GetExtension(filePath);

                        // Size and extension come from the file found on disk.
                        FileInfo myFile = new FileInfo(filePath);


                        // Loads the file as an image to read its dimensions. A file that cannot be
                        // read as an image throws here, and the outer catch reports it as a failed
                        // image.
                        Image productImage = Image.FromFile(filePath);

                        mediaLibrary.CreatedTime = DateTime.Now;
                        mediaLibrary.ModifiedTime = DateTime.Now;

                        //Convert file size in KiloBytes.
                        mediaLibrary.FileSize = GetFileSize(myFile.Length.ToString());
                        // The alt text uses the product name, while title and caption use the
                        // record name.
                        mediaLibrary.FileAlt = productDetail.ProductName;
                        mediaLibrary.FileTitle = mediaLibrary.Name;
                        mediaLibrary.FileCaption = mediaLibrary.Name;
                        // Pixel dimensions are stored only for records created on a master
                        // database.
                        mediaLibrary.ImageHeight = productImage.Height;
                        mediaLibrary.ImageWidth = productImage.Width;
                        // The extension includes its dot, which later name comparisons strip from
                        // Name.
                        mediaLibrary.FileType = myFile.Extension;

                        if (productMedia == null)
                        {
                            // The record is added and saved so the generated Id can be read into
                            // productMediaid.
                            mediaLibrarysRepository.Add(mediaLibrary);
                            mediaLibrarysRepository.SaveChanges();
                            productMediaid = mediaLibrary.Id;
                        }
                        else
                        {
                            // The existing record's Id is used. The values filled in above are
                            // applied only in the add branch.
                            productMediaid = productMedia.Id;
                            mediaLibrarysRepository.SaveChanges();
                        }
                    }
                    else
                    {
                        // The non-master lookup matches on name, type and folder but not on
                        // parent.
                        MediaLibrary productMedia = mediaLibrarysRepository.Query.Where(s => s.Name.ToLower() == mediaLibrary.Name.ToLower() && s.MediaType == mediaLibrary.MediaType && s.FolderPath == mediaLibrary.FolderPath).FirstOrDefault();
                        if (productMedia != null)
                            productMediaid = productMedia.Id;
                    }

                    // Zero means no record was found or created, so no link or default image is
                    // written.
                    if (productMediaid > 0)
                    {
                        //Delete existing product image.
                        productMedias = productMediaRepository.Query.Where(p => p.ProductDetailId == productDetail.Id && p.ProductMediaType == (int)ProductDetailSection.Images).FirstOrDefault();
                        // Only the first image link returned is compared and possibly replaced.
                        if (productMedias != null)
                        {
                            // Already linked to the same record: the method returns without
                            // touching DefaultMediaId.
                            if (productMedias.MediaId == productMediaid)
                                return;
                            // The old link is removed and saved before the replacement is added.
                            productMediaRepository.Delete(productMedias);
                            productMediaRepository.SaveChanges();
                        }



                        //Add new product image.
                        productMedias = new ProductMedia();
                        productMedias.ProductDetailId = productDetail.Id;
                        productMedias.MediaId = productMediaid;
                        productMedias.ProductMediaType = (int)ProductDetailSection.Images;
                        // Sequence 1 makes this the image that the top-of-method lookup picks on
                        // the next run.
                        productMedias.ProductMediasequence = 1;
                        productMedias.ProductMediaType = (int)ProductDetailSection.Images;
                        productMedias.DateTimeStamp = DateTime.Now;
                        productMediaRepository.Add(productMedias);
                        // Saving first ensures the link exists before the product's default image
                        // points at its media.
                        productMediaRepository.SaveChanges();

                        //Make this product image as default image.
                        if (product != null)
                        {
                            // The default image is the media library id that was just linked.
                            product.DefaultMediaId = productMedias.MediaId;
                            productDetailRepository.SaveChanges();
                        }
                    }
                    //***** check if product image exists / is different --- End *************
                }
            }
            catch (Exception ex)
            {
                // The failure is appended to the shared HTML report with the full exception text.
                msgLog = msgLog + "<b style='color: #b78a02;;'>Failed to save image for product : " + productDetail.ProductDetailCode.Trim() + " : " + ex + "</b><br>";
                // The same failure goes to the logger as plain text.
                logger.Error("Failed to save image for product : " + productDetail.ProductDetailCode.Trim() + " : " + ex);
            }
        }

        /// <summary>
        /// Check if product image exists either as unknown or at its brand specific folder
        /// </summary>
        /// <param name="parentProductFolderPath"></param>
        /// <param name="fileName"></param>
        /// <param name="brandName"></param>
        /// <param name="isBrandFolderExists"></param>
        /// <param name="mediaLibrarysRepository"></param>
        /// <returns></returns>
        private static MediaLibrary MediaLibraryExists(string parentProductFolderPath, string fileName, string brandName, bool isBrandFolderExists, IMediaLibrarysRepository mediaLibrarysRepository)
        {
            // Returns null when no file entry matches in either folder.
            MediaLibrary mediaLibrary = null;


            // Builds a deferred query over file entries whose name, after removing FileType,
            // equals fileName. Example: Name "ab12.jpg" with FileType ".jpg" matches fileName "
            // AB12 ". Entries missing FolderPath, FileType or MediaType are excluded.
            IQueryable<MediaLibrary> mediaLibraryList = mediaLibrarysRepository.Query.Where(x => !string.IsNullOrEmpty(x.FolderPath)
                                                                                                && !string.IsNullOrEmpty(x.FileType)
                                                                                                && !string.IsNullOrEmpty(x.MediaType)
                                                                                                && x.MediaType.ToLower() == "file"
                                                                                                && x.Name.ToLower().Trim().Replace(x.FileType, "") == fileName.Trim().ToLower());
            // The brand folder path is the parent path plus the lowered brand name plus "/".
            // Example: "/media/images/" and "Acme" give "/media/images/acme/". It is compared
            // case-insensitively with the trimmed FolderPath.
            if (isBrandFolderExists)
                mediaLibrary = mediaLibraryList.Where(x => x.FolderPath.ToLower().Trim() == parentProductFolderPath.ToLower().Trim() + brandName.Trim().ToLower() + "/").FirstOrDefault();
            // The brand folder is searched first. With no match there, or with an unsaved entry
            // (Id 0), the parent folder itself is searched.
            if (mediaLibrary == null || mediaLibrary.Id == 0)
                mediaLibrary = mediaLibraryList.Where(x => x.FolderPath.ToLower().Trim() == parentProductFolderPath.ToLower().Trim()).FirstOrDefault();
            // Callers treat a null result as "keep the current link", so a miss here changes
            // nothing.
            return mediaLibrary;
        }
    }
}
