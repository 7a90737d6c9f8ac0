/*
 * Represents a colour with a name, colour code, optional pattern image and the products that use
 * it; the product list starts empty.
 */
namespace NORDEMEX.eCommerce.Domain.Entities
{
    using System;
    using System.Collections.Generic;

    using NORDEMEX.Common.Domain;

    public class Colour : Entity
    {
        public Colour()
        {
            ProductDetails = new List<ProductDetail>();
        }
        
        public virtual string ColourName { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }
        public virtual string ColorCode { get; set; }
        /// <summary>
        /// PatternImage is a nullable int id beside the MediaLibrary reference.
        /// </summary>
        public virtual int? PatternImage { get; set; }

        public virtual IList<ProductDetail> ProductDetails { get; set; }
        public virtual MediaLibrary MediaLibrary { get; set; }
    }
}
