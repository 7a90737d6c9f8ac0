/*
 * Attaches a media library item or an embedded URL to a product detail, with an image type flag, a
 * media type and a sequence number for ordering.
 */
using NORDEMEX.Common.Domain;
using System;


namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class ProductMedia : Entity
    {
       
        #region Public Properties

        /// <summary>
        /// Unlike the other properties, ProductDetailId is not virtual, so a derived type cannot
        /// override it.
        /// </summary>
        public int? ProductDetailId { get; set; }

        public virtual int ProductImageTypeFlag { get; set; }

        public virtual int? ProductMediaType { get; set; }

        public virtual int? ProductMediasequence { get; set; }

        public virtual int? MediaId { get; set; }

        public virtual DateTime DateTimeStamp { get; set; }
        
        public virtual string EmbeddedUrl { get; set; }

        public virtual ProductDetail ProductDetail { get; set; }

        public virtual MediaLibrary MediaLibrary { get; set; }
        #endregion
    }
}
