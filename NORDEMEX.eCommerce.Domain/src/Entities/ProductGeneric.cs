/*
 * Parent record shared by product detail variants, with code, name, description, hyperlink,
 * timestamp and the list of details under it.
 */
using NORDEMEX.Common.Domain;
using System;
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class ProductGeneric : Entity
    {
        #region Constructors

        /// <summary>
        /// ProductDetails starts empty so a new generic can be enumerated or filled without a null
        /// check; ProductDetail.ProductGenericId points back here.
        /// </summary>
        public ProductGeneric()
        {
            ProductDetails = new List<ProductDetail>();
        }

        #endregion

        #region Public Properties

        public virtual string ProductGenericCode { get; set; }

        public virtual string ProductGenericName { get; set; }

        public virtual string ProductGenericDescription { get; set; }

        public virtual string ProductGenericHyperLink { get; set; }

        public virtual DateTime DateTimeStamp { get; set; }

        public virtual IList<ProductDetail> ProductDetails { get; set; }

        #endregion
    }
}
