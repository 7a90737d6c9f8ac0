/*
 * Describes a size by code, description and optional sort order, and lists the product details in
 * that size, starting with an empty list.
 */
using NORDEMEX.Common.Domain;
using System;
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class Size : Entity
    {
        public Size()
        {
            ProductDetails = new List<ProductDetail>();
        }

        public virtual string SizeCode { get; set; }
        public virtual string SizeDesc { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }
        public virtual int? SizeSortOrder { get; set; }
        public virtual IList<ProductDetail> ProductDetails { get; set; }
    }
}
