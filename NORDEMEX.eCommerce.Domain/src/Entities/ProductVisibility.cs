/*
 * Links a customer type to a product detail with a timestamp. Both identifiers are nullable,
 * alongside the matching CustomerType and ProductDetail navigation properties.
 */
using System;

using NORDEMEX.Common.Domain;


namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class ProductVisibility : Entity
    {
        public virtual int? CustomerTypeId {get;set;}

        public virtual int? ProductDetailId {get;set;}

        public virtual DateTime? DateTimeStamp {get;set;}

        /// <summary>
        /// Associated ProductDetail
        /// </summary>
        public virtual ProductDetail ProductDetail { get; set; }


        /// <summary>
        /// Associated CustomerType
        /// </summary>
        public virtual CustomerType CustomerType { get; set; }

    }

}
