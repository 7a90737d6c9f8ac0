/*
 * Describes one media item with its folder path, file details, image size and timestamps, and
 * links it to the many other entities that may refer to it. The constructor gives every navigation
 * list except PromotionHeader an empty List, so new instances can be added to at once.
 * PromotionHeader stays null until it is assigned.
 */
using System;
using System.Collections.Generic;

using NORDEMEX.Common.Domain;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class MediaLibrary : Entity
    {

        public MediaLibrary()
        {
            this.Productmedia = new List<ProductMedia>();
            this.Brand = new List<Brand>();
            this.WebContent = new List<WebContent>();
            this.Group = new List<Group>();
            this.SubGroup = new List<SubGroup>();
            this.TypeofGood = new List<TypeofGood>();
            this.Languages = new List<Languages>();
            this.BlogNewsPost = new List<BlogNewsPost>();
            this.Colours = new List<Colour>();
            this.ProductDetails = new List<ProductDetail>();
            this.User = new List<User>();
            this.ProductBuildOptions = new List<ProductBuildOption>();
            // BrandFolder is a separate Brand list from Brand, so the same type is linked through
            // two distinct relations.
            this.BrandFolder = new List<Brand>();
            this.Reseller = new List<Reseller>();
        }
        

        public virtual string MediaType { get; set; }
        public virtual string FolderPath { get; set; }
        public virtual string Name { get; set; }
        public virtual string FileType { get; set; }
        /// <summary>
        /// ParentMediaId is nullable, so an item may have no parent item.
        /// </summary>
        public virtual int? ParentMediaId { get; set; }
        /// <summary>
        /// FileSize is held as a string rather than a number, so any size comparison needs parsing
        /// first.
        /// </summary>
        public virtual string FileSize { get; set; }
        public virtual string FileTitle { get; set; }
        public virtual string FileAlt { get; set; }
        public virtual string FileCaption { get; set; }
        public virtual int? ImageHeight { get; set; }
        public virtual int? ImageWidth { get; set; }
        public virtual DateTime? CreatedTime { get; set; }
        public virtual DateTime? ModifiedTime { get; set; }
        /// <summary>
        /// IsSystemFolder is a nullable bool, so code must handle null as well as true and false.
        /// </summary>
        public virtual bool? IsSystemFolder { get; set; }


        /// <summary>
        /// User and BrandFolder are declared as List while the other collections are IList, so only
        /// these two expose List-specific members.
        /// </summary>
        public virtual List<User> User { get; set; }
        public virtual List<Brand> BrandFolder { get; set; }
        public virtual IList<WebContent> WebContent { get; set; }
        public virtual IList<ProductMedia> Productmedia { get; set; }
        public virtual IList<Reseller> Reseller { get; set; }
        public virtual IList<Brand> Brand { get; set; }
        public virtual IList<Group> Group { get; set; }
        public virtual IList<SubGroup> SubGroup { get; set; }
        public virtual IList<TypeofGood> TypeofGood { get; set; }
        public virtual IList<PromotionHeader> PromotionHeader { get; set; }
        public virtual IList<Languages> Languages { get; set; }
        public virtual IList<BlogNewsPost> BlogNewsPost { get; set; }
        public virtual IList<Colour> Colours { get; set; }
        public virtual IList<ProductDetail> ProductDetails { get; set; }
        public virtual IList<ProductBuildOption> ProductBuildOptions { get; set; }

    }
}
